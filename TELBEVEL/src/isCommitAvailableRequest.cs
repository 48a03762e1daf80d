using System.Net;
using Newtonsoft.Json.Linq;
using System.IO;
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
 /// Asks whether an item can be committed, sending the caller's cookie with the request.
 /// </summary>
 public class isCommitAvailableRequest
 {
  private string _goodId;
  public string goodId
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _goodId;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _goodId = value;
   }
  }
  private string _cookie;
  public string cookie
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _cookie;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _cookie = value;
   }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public isCommitAvailableResponse CountryListGet()
  {
   // goodId is appended without URL encoding, so it must already be query-safe.
   string url = "http://192.168.126.131:18080/pdd-zhuli/api/pc/order/isCommitAvailable?goodId="+ goodId;
   HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
   // Timeout is in milliseconds: 15000 gives 15 seconds.
   httpWebRequest.Timeout = 15000;
   httpWebRequest.Method = "GET";
   httpWebRequest.Headers.Add("Cookie", cookie);
   string text = PostDateFunc.GetDateByUTF8(httpWebRequest);
   // An empty reply still returns an object, with only Body set.
   if (string.IsNullOrEmpty(text))
   {
    return new isCommitAvailableResponse { Body = text };
   }
   try
   {
    // Wrapping the reply as {"Result": ...} lets a bare JSON value bind to the Result member.
    isCommitAvailableResponse isCommitAvailableResponse = (isCommitAvailableResponse)JsonClassDic.JsonStringToEntity("{\"Result\":" + text + "}", typeof(isCommitAvailableResponse));
    if (isCommitAvailableResponse == null)
    {
     return null;
    }
    isCommitAvailableResponse.Body = text;
    return isCommitAvailableResponse;
   }
   catch
   {
    // Any parse failure is swallowed, and the raw reply is kept in Body.
    return new isCommitAvailableResponse { Body = text };
   }
  }
 }
}
