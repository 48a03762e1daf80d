using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Threading;
using Thread = System.Threading.Thread;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
namespace TELBEVEL
{
 /// <summary>
 /// Holds one group list reply. Body keeps the raw reply text and has no JsonProperty, while the
 /// other members bind to the snake_case keys of the JSON body.
 /// </summary>
 public class GetGroupListResponse
 {
  private string _body;
  public string Body
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _body;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _body = value;
   }
  }

  /// <summary>
  /// Binds "local_group" as plain strings. Json.NET fails the read if that key holds objects, which
  /// are read through GetGroupListResult instead.
  /// </summary>
  private IList<string> _localGroupStrList;
  [Newtonsoft.Json.JsonProperty("local_group")]
  public IList<string> local_groupStrList
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _localGroupStrList;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _localGroupStrList = value;
   }
  }

  private string _serverTime;
  [Newtonsoft.Json.JsonProperty("server_time")]
  public string server_time
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _serverTime;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _serverTime = value;
   }
  }

  /// <summary>
  /// total stays text. Parse it before counting, and expect null when the key is missing.
  /// </summary>
  private string _total;
  [Newtonsoft.Json.JsonProperty("total")]
  public string total
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _total;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _total = value;
   }
  }

  private string _errorCode;
  [Newtonsoft.Json.JsonProperty("error_code")]
  public string error_code
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _errorCode;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _errorCode = value;
   }
  }

  private string _errorMsg;
  [Newtonsoft.Json.JsonProperty("error_msg")]
  public string error_msg
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _errorMsg;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _errorMsg = value;
   }
  }

  /// <summary>
  /// Has no JsonProperty, so the "local_group" key never fills this list during deserialization.
  /// </summary>
  private IList<localGroup> _localGroupList;
  public IList<localGroup> local_groupList
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _localGroupList;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _localGroupList = value;
   }
  }

 }

}
