namespace ISSDK
{
    /// <summary>
    /// 接口请求基类
    /// </summary>
    public class BaseApiRequest
    {
    }
}
