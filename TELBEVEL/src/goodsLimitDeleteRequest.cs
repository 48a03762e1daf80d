using Newtonsoft.Json;
using TELBEVEL.Response;
using Renrafen.CommonUtil;
using System.Collections.Generic;
using System.Net;

namespace TELBEVEL
{
	public class goodsLimitDeleteRequest
	{
        private string _cookie;
        private string _mallId;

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
		public goodsLimitDeleteResponse goodsLimitDelete()
		{
			string value = "https://mms.pinduoduo.com/mangkhut/ajax/account/exist_opration/del";
			IDictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("mall_id", mall_id);
			HttpWebRequest webRequest = PostDateFunc.GetWebRequest(value, "POST");
			webRequest.Headers.Add("Cookie", cookie);
			webRequest.ProtocolVersion = HttpVersion.Version11;
			string text = PostDateFunc.PostDateUploadPic(webRequest, dictionary);
			if (string.IsNullOrEmpty(text))
			{
				return new goodsLimitDeleteResponse
				{
					Body = text
				};
			}
			try
			{
                goodsLimitDeleteResponse response = (goodsLimitDeleteResponse)JsonClassDic.JsonStringToEntity(text, typeof(goodsLimitDeleteResponse));
                if (response == null)
                {
                    return null;
                }
                response.Body = text;
                return response;
            }
			catch
			{
				return new goodsLimitDeleteResponse
				{
					Body = text
				};
			}
		}
		public goodsLimitDeleteRequest()
		{
		}
	}
}
