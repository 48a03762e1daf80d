namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// 日志用的文字
    /// </summary>
    public static class TxtStringDefine
    {
        public const string SystemExecption = "系统异常：";
    }
}
