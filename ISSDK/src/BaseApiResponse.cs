namespace ISSDK
{
    /// <summary>
    /// 接口响应基类
    /// </summary>
    public class BaseApiResponse
    {
    }
}
