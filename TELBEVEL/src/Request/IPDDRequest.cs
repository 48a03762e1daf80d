using System.Collections.Generic;
using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// T ties each request to the PDDResponse subtype it expects; GetParameters and GetParamJson
    /// take the same appkey, appsecret and token.
    /// </summary>
    public interface IPDDRequest<T> where T : PDDResponse
    {
        /// <summary>
        /// 得到提交方式
        /// </summary>
        string GetMethod();
        /// <summary>
        /// 得到参数
        /// </summary>
        IDictionary<string, string> GetParameters(string appkey, string appsecret, string token);
        /// <summary>
        /// Api方法名
        /// </summary>
        string GetApiName();
        /// <summary>
        /// 指定方式的参数转换成Json
        /// </summary>
        string GetParamJson(string appkey, string appsecret, string token);
    }
}
