using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品图片上传（pdd.goods.image.upload）
    /// </summary>
    public class pddGoodsPictureUploadRequest : PDDRequest<pddGoodsPictureUploadResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.image.upload";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
