using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;

namespace TELBEVEL
{
	public class GetItemOnshopDetailRequest
	{
		public string goodSn { get; set; }
		public string cookie { get; set; }

		public GetItemOnshopDetailResponse GetItemOnshopDetail()
		{
			string url = UrlRoot.getitemonshopdetail;
			IDictionary<string, string> dic  = new Dictionary<string, string>();
			dic.Add(callback.cooooookie, goodSn);
			HttpWebRequest request = PostDateFunc.GetWebRequest(url, protocol.cp00);
			request.Headers.Add(Params._id, cookie);
			string ret = PostDateFunc.PostGetSellInfo(request, dic);

			if (string.IsNullOrEmpty(ret)){
				var ret_model=new GetItemOnshopDetailResponse();
				ret_model.Body = ret;
				return ret_model;
			}
			try
			{
				var ret_model = (GetItemOnshopDetailResponse)JsonClassDic.JsonStringToEntity(ret, typeof(GetItemOnshopDetailResponse));
				if (ret_model==null)return null;
				ret_model.Body = ret;
				return ret_model;
			}
			catch
			{
				var ret_error=new GetItemOnshopDetailResponse();
				ret_error.Body = ret;
				return ret_error;
			}
		}
	}

	public class CountryListGetRequest
	{
		public string mallId { get; set; }
		public string cookie { get; set; }

		public CountryListGetResponse CountryListGet()
		{
			string url = UrlRoot.countrylistget + mallId + "";
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.Timeout = 15000;
			request.Method = "GET";
			request.Headers.Add(Params._id, cookie);
			string ret = PostDateFunc.GetDateByUTF8(request);

			if (string.IsNullOrEmpty(ret)) {
				var ret_model = new CountryListGetResponse();
				ret_model.Body = ret;
				return ret_model;
			}
			try{
				var ret_model = (CountryListGetResponse)JsonClassDic.JsonStringToEntity("{\"countryList\": " + ret + ",\"status\": true}", typeof(CountryListGetResponse));
				if (ret_model==null)return null;
				ret_model.Body = ret;
				return ret_model;
			}
			catch
			{ 
				var ret_error=new CountryListGetResponse();
				ret_error.Body = ret;
				return ret_error;
			}
		}
	}
}
