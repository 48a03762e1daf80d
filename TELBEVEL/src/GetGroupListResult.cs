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
 /// Typed form of the group list reply. Here "local_group" binds to localGroup objects rather than
 /// strings.
 /// </summary>
 public class GetGroupListResult
 {
  private IList<localGroup> _localGroupList;
  [Newtonsoft.Json.JsonProperty("local_group")]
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
  /// total and server_time stay strings. Null means the key was missing, and any numeric use needs
  /// parsing first.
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

 }

}
