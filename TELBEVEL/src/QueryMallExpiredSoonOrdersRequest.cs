using Newtonsoft.Json;
using TELBEVEL.Response;
using Renrafen.CommonUtil;
using System.Net;

namespace TELBEVEL
{
	public class QueryMallExpiredSoonOrdersRequest
	{
        private string _cookie;

        public string cookie
        {
            get
            {
                return _cookie;
            }
            set
            {
                _cookie = value;
            }
        }
		public QueryMallExpiredSoonOrdersResponse GetQueryMallExpiredSoonOrders()
		{
			string value = "https://mms.pinduoduo.com/mms-gateway/shiji/chenglian/queryMallExpiredSoonOrders";
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(value));
			httpWebRequest.Timeout = 15000;
			httpWebRequest.Method = "GET";
			httpWebRequest.KeepAlive = true;
			httpWebRequest.Headers.Add("Cookie", cookie);
			string date = PostDateFunc.GetDate(httpWebRequest);
			try
			{
                QueryMallExpiredSoonOrdersResponse response = (QueryMallExpiredSoonOrdersResponse)JsonClassDic.JsonStringToEntity("{\"result\":" + date + "}", typeof(QueryMallExpiredSoonOrdersResponse));
                if (response == null)
                {
                    return null;
                }
                response.Body = date;
                return response;
            }
			catch
			{
				return new QueryMallExpiredSoonOrdersResponse
				{
					Body = date
				};
			}
		}
		public QueryMallExpiredSoonOrdersRequest()
		{
		}
	}
}
