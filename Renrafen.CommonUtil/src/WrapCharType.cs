namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 连接值时，每个值前后包的字符
    /// </summary>
    public enum WrapCharType
    {
        None = 0,
        SingleQuotes = 1,
        DoubleQuotes = 2,
        Non = None,
        WithoutWrap = None,
        SingleQuote = SingleQuotes
    }
}
