using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品关联外部商品（pdd.goods.relation.add）
    /// </summary>
    public class GoodsRelationAddRequest : PDDRequest<GoodsRelationAddResponse>
    {
        public string GoodsId { get; set; }

        public string outer_goods_id { get; set; }

        public string source_type { get; set; }

        public string postage { get; set; }

        public string outer_high_goods_price { get; set; }

        public string outer_low_goods_price { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.relation.add";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("goods_id", GoodsId);
            parameters.Add("outer_goods_id", outer_goods_id);
            parameters.Add("source_type", source_type);
            parameters.Add("postage", postage);
            parameters.Add("outer_high_goods_price", outer_high_goods_price);
            parameters.Add("outer_low_goods_price", outer_low_goods_price);
        }
    }
}
