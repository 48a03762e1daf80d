using TELBEVEL.Response;

namespace TELBEVEL.Parser
{
    /// <summary>
    /// T is bound to PDDResponse, so every parse result shares that base type.
    /// </summary>
    public interface IPDDParser
    {
        /// <summary>
        /// 转化成Response输出
        /// </summary>

        T ParseToXml<T>(string responseResult) where T : PDDResponse;
        /// <summary>
        /// 转化成Response输出
        /// </summary>
        T ParseToJson<T>(string responseResult) where T : PDDResponse;
    }
}
