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
 /// One group-order entry from the "local_group" array. Every field is kept as the raw JSON string,
 /// and fields missing from the reply stay null.
 /// </summary>
 public class localGroup
 {
  private string _groupOrderId;
  [Newtonsoft.Json.JsonProperty("group_order_id")]
  public string group_order_id
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _groupOrderId;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _groupOrderId = value;
   }
  }

  private string _goodsId;
  [Newtonsoft.Json.JsonProperty("goods_id")]
  public string goods_id
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _goodsId;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _goodsId = value;
   }
  }

  private string _cityName;
  [Newtonsoft.Json.JsonProperty("city_name")]
  public string city_name
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _cityName;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _cityName = value;
   }
  }

  private string _nickname;
  [Newtonsoft.Json.JsonProperty("nickname")]
  public string nickname
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _nickname;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _nickname = value;
   }
  }

  private string _avatar;
  [Newtonsoft.Json.JsonProperty("avatar")]
  public string avatar
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _avatar;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _avatar = value;
   }
  }

  /// <summary>
  /// expire_time stays unparsed text. Convert it before comparing it with server_time or using it
  /// for ordering.
  /// </summary>
  private string _expireTime;
  [Newtonsoft.Json.JsonProperty("expire_time")]
  public string expire_time
  {
[MethodImpl(MethodImplOptions.NoInlining)]
   get
   {
    return _expireTime;
   }
[MethodImpl(MethodImplOptions.NoInlining)]
   set
   {
    _expireTime = value;
   }
  }

 }

}
