using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品新增（pdd.goods.add）
    /// </summary>
    public class pddGoodsAddRequest : PDDRequest<pddGoodsAddResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.add";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
