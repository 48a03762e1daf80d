using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品图片上传（pdd.goods.image.upload）
    /// </summary>
    public class pddGoodsPictureUploadRequest : PDDRequest<pddGoodsPictureUploadResponse>
    {
        public string image { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.image.upload";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("image", image);
        }
    }
}
