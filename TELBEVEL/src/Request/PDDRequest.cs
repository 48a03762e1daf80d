using System.Collections.Generic;
using Newtonsoft.Json;
using TELBEVEL.Response;
using TELBEVEL.Util;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 开放平台请求：公共参数和签名，子类给出接口名和业务参数
    /// </summary>
    public abstract class PDDRequest<T> : IPDDRequest<T> where T : PDDResponse
    {
        public abstract string GetApiName();

        /// <summary>
        /// 业务参数
        /// </summary>
        protected abstract void AddParameters(PDDDictionary parameters);

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add(Base._access_token, token);
            parameters.Add(Base._type, GetApiName());
            parameters.Add(Base._data_type, Base._TimestampJson);
            parameters.Add(Base._client_id, appkey);
            parameters.Add(Base._timestamp, PDDUtil.GetTimestamp());
            AddParameters(parameters);
            parameters.Add(Base._sign, PDDUtil.Sign(parameters, appsecret));
            return parameters;
        }

        public string GetParamJson(string appkey, string appsecret, string token)
        {
            return JsonConvert.SerializeObject(GetParameters(appkey, appsecret, token));
        }
    }
}
