namespace ISSDK.Response
{
    /// <summary>
    /// 上传商品返回数据
    /// </summary>
    public class ItemUploadResponse : BaseApiResponse
    {

    }
}
