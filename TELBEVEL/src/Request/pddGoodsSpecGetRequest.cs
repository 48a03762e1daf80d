using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 类目商品规格（pdd.goods.spec.get）
    /// </summary>
    public class pddGoodsSpecGetRequest : PDDRequest<pddGoodsSpecGetResponse>
    {
        public string cat_id { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.spec.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("cat_id", cat_id);
        }
    }
}
