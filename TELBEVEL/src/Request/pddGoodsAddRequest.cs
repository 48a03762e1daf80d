using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品新增（pdd.goods.add）
    /// </summary>
    public class pddGoodsAddRequest : pddGoodsInfoRequest<pddGoodsAddResponse>
    {
        public string goods_properties { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.add";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            base.AddParameters(parameters);
            parameters.Add("goods_properties", goods_properties);
        }
    }
}
