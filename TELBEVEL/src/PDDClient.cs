using System;
using System.Collections.Generic;
using TELBEVEL.Parser;
using TELBEVEL.Request;
using TELBEVEL.Response;

namespace TELBEVEL
{
    /// <summary>
    /// 开放平台客户端：签名后提交请求，解析返回
    /// </summary>
    public class PDDClient
    {
        private const int MaxRetryTimes = 3;

        private readonly string serverUrl;
        private readonly string appKey;
        private readonly string appSecret;
        private readonly string accessToken;
        private readonly IPDDParser parser = new PDDParser();

        public PDDClient(string serverUrl, string appKey, string appSecret, string accessToken, string signMethod)
            : this(serverUrl, appKey, appSecret, accessToken)
        {
        }

        public PDDClient(string serverUrl, string appKey, string appSecret, string accessToken)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
            this.accessToken = accessToken;
        }

        public T Execute<T>(IPDDRequest<T> request) where T : PDDResponse
        {
            return ExecuteInternal<T>(request, 0);
        }

        /// <summary>
        /// 提交请求；网络出错时重试，retryTimes为已重试的次数
        /// </summary>
        protected T ExecuteInternal<T>(IPDDRequest<T> request, int retryTimes) where T : PDDResponse
        {
            IDictionary<string, string> parameters = request.GetParameters(appKey, appSecret, accessToken);
            System.Net.HttpWebRequest webRequest = PostDateFunc.GetWebRequest(serverUrl, "POST");
            string body = PostDateFunc.PostDate(webRequest, parameters);
            if (string.IsNullOrEmpty(body))
            {
                return retryTimes < MaxRetryTimes ? ExecuteInternal<T>(request, retryTimes + 1) : null;
            }
            return parser.ParseToJson<T>(body);
        }
    }
}
