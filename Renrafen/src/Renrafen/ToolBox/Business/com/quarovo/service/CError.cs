namespace Renrafen.ToolBox.Business.com.quarovo.service
{
    /// <summary>
    /// 速度服务器以此前缀返回出错信息（前缀之后为错误说明）
    /// </summary>
    public static class CError
    {
        public const string RhDefineErrorPrifix = "RhDefineError:";
    }
}
