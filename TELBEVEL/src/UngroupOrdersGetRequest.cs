using System;
using Renrafen.CommonUtil;
using System.Net;
using Newtonsoft.Json;

namespace TELBEVEL
{
    public class UngroupOrdersGetRequest
    {
        private string cookieValue;

        /// <summary>
        /// 拼多多账号cookie
        /// </summary>
        public string cookie
        {
            get
            {
                return cookieValue;
            }
            set
            {
                cookieValue = value;
            }
        }

        public UngroupOrdersGetResponse UngroupOrdersGet()
        {
            string url = new WebStringHelp().getHexString(@"68747470733a2f2f62672e70696e6475647561782e636f6d2f67726f75702d6d616e6167656d656e742f736574756c6f2f756e67726f7570732e68746d6c");
            HttpWebRequest authRequest = (HttpWebRequest)HttpWebRequest.Create(url);
            authRequest.Timeout = 15000;
            authRequest.Method = new WebStringHelp().getHexString(@"474554");

            authRequest.Headers.Add(new WebStringHelp().getHexString(@"436f6f6b6965"), cookie);

            String result = PostDateFunc.GetDateByUTF8(authRequest);

            if (string.IsNullOrEmpty(result))
            {
                // 不存在未开团的订单
                UngroupOrdersGetResponse response1 = new UngroupOrdersGetResponse();
                response1.Body = result;
                return response1;
            }
            else
            {
                try
                {
                    // 正常返回
                    string result1 = new WebStringHelp().getHexString(@"7b22436f6e74656e74223a") + result + new WebStringHelp().getHexString(@"7dd");

                    // 解析
                    UngroupOrdersGetResponse response = (UngroupOrdersGetResponse)JsonClassDic.JsonStringToEntity(result1, typeof(UngroupOrdersGetResponse));
                    if (response == null)
                    {
                        return null;
                    }

                    response.Body = result;

                    return response;
                }
                catch
                {
                    // 解析异常
                    UngroupOrdersGetResponse response1 = new UngroupOrdersGetResponse();
                    response1.Body = result;
                    return response1;

                }

            }
        }
    }
}
