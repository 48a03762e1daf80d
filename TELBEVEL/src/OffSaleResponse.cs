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
 /// Reply to an off-sale call. Body holds the raw text and sits outside the JSON mapping, while the
 /// other members bind to snake_case keys.
 /// </summary>
 public class OffSaleResponse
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
  /// Result keeps the "result" key as text, whatever JSON it held.
  /// </summary>
  private string _result;
  [Newtonsoft.Json.JsonProperty("result")]
  public string Result
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _result;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _result = value;
   }
  }

  /// <summary>
  /// success is a string, not a bool, so compare its text. A missing key leaves it null.
  /// </summary>
  private string _success;
  [Newtonsoft.Json.JsonProperty("success")]
  public string success
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _success;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _success = value;
   }
  }

 }

}
