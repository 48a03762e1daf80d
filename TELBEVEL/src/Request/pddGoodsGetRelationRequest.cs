using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品关联的外部商品（pdd.goods.get.relation）
    /// </summary>
    public class pddGoodsGetRelationRequest : PDDRequest<pddGoodsGetRelationResponse>
    {
        public string pdd_goods_id { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.get.relation";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("pdd_goods_id", pdd_goods_id);
        }
    }
}
