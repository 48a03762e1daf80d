namespace ISSDK
{
    /// <summary>
    /// Http请求Method
    /// </summary>
    public enum HttpRquestMethodEnum
    {
        /// <summary>
        /// POST请求Method
        /// </summary>
        POST,

        /// <summary>
        /// GET请求Method
        /// </summary>
        GET,
    }
}
