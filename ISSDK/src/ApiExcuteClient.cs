using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IsMD5Crypt = Renrafen.CommonUtil.MD5Crypt;

namespace ISSDK
{
    /// <summary>
    /// Api调用客户端执行类
    /// </summary>
    public class ApiExcuteClient
    {
        private string _apiUrl = string.Empty;
        private string _appKey = "";
        private string _appSecret = "";

        public ApiExcuteClient(string apiUrl, string appKey, string appSecret)
        {
            _apiUrl = apiUrl;
            _appKey = appKey;
            _appSecret = appSecret;
        }

        /// <summary>
        /// 接口请求
        /// </summary>
        /// <param name="method"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public OpenResultDto Exqute(string method, BaseApiRequest request, HttpRquestMethodEnum httpMethod)
        {
            try
            {
                string ResponseBody = "";
                string _apiUrl0 = _apiUrl;
                ResponseBody = Excute(_apiUrl0, method, JsonConvert.SerializeObject(request), httpMethod);
                OpenResultDto model = JsonConvert.DeserializeObject<OpenResultDto>(ResponseBody);


                if (model != null)
                {
                    if (!string.IsNullOrEmpty(model.Result))
                    {
                        model.Result = IsBase64.FromBase64(model.Result);
                    }
                }
                else
                {
                    model = new OpenResultDto()
                    {
                        ErrorCode = "1000",
                        ErrorMessage = "接口调用失败，请稍后重试",
                        Result = "",
                        Success = false
                    };
                }
                return model;
            }
            catch (Exception e)
            {
                OpenResultDto result = new OpenResultDto()
                {
                    ErrorCode = "1001",
                    ErrorMessage = "接口调用出现意外错误," + e.Message,
                    Result = "",
                    Success = false
                };
                return result;
            }

        }

        private string Excute(string apiUrl, string method, string data, HttpRquestMethodEnum httpMethod, string referer = "")
        {
            try
            {
                string responseBody = "";
                string time = DateTime.Now.ToString("yyyyMMddHHmmss");

                data = IsBase64.ToBase64(data);

                string sign = GetSign(method, data, time);

                HttpWebRequest wr = null;
                if (httpMethod == HttpRquestMethodEnum.GET)
                {
                    string postDataStr = string.Format("AppKey={0}&Time={1}&Data={2}&Sign={3}&Method={4}", _appKey, time, HttpUtility.UrlEncode(data), sign, method);
                    wr = (HttpWebRequest)WebRequest.Create(Renrafen.CommonUtil.UrlUtil.SiteUrl(apiUrl + "?" + postDataStr));
                }
                else
                {
                    wr = (HttpWebRequest)WebRequest.Create(Renrafen.CommonUtil.UrlUtil.SiteUrl(apiUrl));
                }

                //Http方式
                wr.Method = httpMethod.ToString();
                wr.ServicePoint.Expect100Continue = false;
                wr.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                wr.Referer = referer;
                wr.ContentType = "application/json";

                if (httpMethod == HttpRquestMethodEnum.POST)
                {
                    //请求参数
                    string postData = JsonConvert.SerializeObject(new
                    {
                        AppKey = _appKey,
                        Time = time,
                        Data = data,
                        Sign = sign,
                        Method = method
                    });

                    byte[] buffer = Encoding.UTF8.GetBytes(postData);
                    wr.ContentLength = buffer.Length;
                    wr.Timeout = 600000;

                    Stream requestStream = wr.GetRequestStream();
                    requestStream.Write(buffer, 0, buffer.Length);
                    requestStream.Close();
                    requestStream.Dispose();
                }

                //接口调用结果
                HttpWebResponse hr = (HttpWebResponse)wr.GetResponse();
                StreamReader sr = new StreamReader(hr.GetResponseStream(), Encoding.UTF8);
                responseBody = sr.ReadToEnd();

                sr.Close();
                hr.Close();
                wr.Abort();
                return responseBody;//请求成功
            }
            catch (Exception)
            {
                return "";
            }
        }

        private string GetSign(string method, string data, string time)
        {
            Dictionary<string, string> eArr = new Dictionary<string, string>();
            eArr.Add("appkey".ToLower(), _appKey);
            eArr.Add("appsecret".ToLower(), _appSecret);
            eArr.Add("data".ToLower(), data);
            eArr.Add("method".ToLower(), method);
            eArr.Add("time".ToLower(), time);
            StringBuilder sb = new StringBuilder();
            foreach (var item in eArr)
            {
                string key = item.Key;
                string value = item.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    sb.Append(key).Append(value);
                }
            }
            return IsMD5Crypt.Encrypt(sb.ToString());
        }
    }
}
