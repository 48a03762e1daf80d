using Newtonsoft.Json;
using TELBEVEL.Response;
using Renrafen.CommonUtil;
using System;
using System.Net;

namespace TELBEVEL
{
	public class GetUploadSignRequest
	{
        private string _username;
        private string _password;
        private string _cookie;
        private string _mallId;

        public string username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }
        public string password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }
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
        public string mall_id
        {
            get
            {
                return _mallId;
            }
            set
            {
                _mallId = value;
            }
        }
		public GetUploadSignResponse GetUploadSign()
		{
			string text = "https://mms.pinduoduo.com/janus/api/business/image/signature";
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(text));
			httpWebRequest.Timeout = 15000;
			httpWebRequest.Method = "GET";
			httpWebRequest.KeepAlive = true;
			httpWebRequest.Headers.Add("Cookie", cookie);
			string text2 = PostDateFunc.GetDate(httpWebRequest);
			if (string.IsNullOrEmpty(text2))
			{
				text = text.Replace("api", "backup-api");
				httpWebRequest = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(text));
				httpWebRequest.Timeout = 2000;
				httpWebRequest.Method = "GET";
				httpWebRequest.Headers.Add("Cookie", cookie);
				text2 = PostDateFunc.GetDate(httpWebRequest);
				if (string.IsNullOrEmpty(text2))
				{
					return new GetUploadSignResponse
					{
						Body = text2
					};
				}
			}
			try
			{
                GetUploadSignResponse response = (GetUploadSignResponse)JsonClassDic.JsonStringToEntity("{\"result\":" + text2 + "}", typeof(GetUploadSignResponse));
                if (response == null)
                {
                    return null;
                }
                response.Body = text2;
                return response;
            }
			catch
			{
				return new GetUploadSignResponse
				{
					Body = text2
				};
			}
		}
		public GetUploadSignRequest()
		{
		}
	}
}
