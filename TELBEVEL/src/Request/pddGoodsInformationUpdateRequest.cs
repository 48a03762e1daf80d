using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品信息更新（pdd.goods.information.update）
    /// </summary>
    public class pddGoodsInformationUpdateRequest : pddGoodsInfoRequest<pddGoodsInformationUpdateResponse>
    {
        public string goods_id { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.information.update";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("goods_id", goods_id);
            base.AddParameters(parameters);
        }
    }
}
