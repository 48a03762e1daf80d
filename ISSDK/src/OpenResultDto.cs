namespace ISSDK
{
    /// <summary>
    /// 接口调用结果
    /// </summary>
    public class OpenResultDto
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 返回内容（base64 编码，由 ApiExcuteClient 解码）
        /// </summary>
        public string Result { get; set; }
    }
}
