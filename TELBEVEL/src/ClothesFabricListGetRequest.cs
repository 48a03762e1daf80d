using System.Collections.Generic;
using System.Net;
using System.Web;

namespace TELBEVEL
{
	/// <summary>
	/// 服饰面料标准属性查询
	/// </summary>
	public class ClothesFabricListGetRequest
	{
		/// <summary>
		/// 用户名
		/// </summary>

		public string username { get; set; }

		/// <summary>
		/// 用户密码
		/// </summary>

		public string password { get; set; }

		/// <summary>
		/// 登录店铺后的cookie
		/// </summary>

		public string cookie { get; set; }

		/// <summary>
		/// 店铺id
		/// </summary>

		public string mall_id { get; set; }

		/// <summary>
		/// 创建响应实例
		/// </summary>


		public ClothesFabricListGetResponse ClothesFabricListGet()
		{

			var url = "https://mms.pinduoduo.com/earth/api/authentication/navInfo?mall_id=" + mall_id + "&pageUid=666968";
			IDictionary<string, string> parameters = new Dictionary<string, string>();

			HttpWebRequest request = PostDateFunc.GetWebRequest(url, "get");
			request.Headers.Add("Cookie", cookie);

			string result = PostDateFunc.PostDate(request, parameters);
			// An empty or null reply still gives a response object, with only Body set.
			if (string.IsNullOrEmpty(result))
			{
				return new ClothesFabricListGetResponse()
				{
					Body = result
				};
			}
			else
			{
				try
				{
					ClothesFabricListGetResponse bean = (ClothesFabricListGetResponse)JsonClassDic.JsonStringToEntity(result, typeof(ClothesFabricListGetResponse));
					if (bean == null)
					{
						// Unlike the empty and unparseable cases, a null parse result is returned
						// as null.
						return null;
					}
					bean.Body = result;
					return bean;
				}
				catch
				{
					// Malformed JSON does not throw to the caller; it yields a response holding
					// only the raw Body.
					return new ClothesFabricListGetResponse()
					{
						Body = result
					};
				}

			}



		}
	}

}
