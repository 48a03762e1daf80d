using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品上下架（pdd.goods.sale.status.set）
    /// </summary>
    public class pddGoodsStatusSetRequest : PDDRequest<pddGoodsStatusSetResponse>
    {
        public string goods_id { get; set; }

        public string is_onsale { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.sale.status.set";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("goods_id", goods_id);
            parameters.Add("is_onsale", is_onsale);
        }
    }
}
