using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 店铺保税仓（pdd.mall.info.bonded.warehouse.get）
    /// </summary>
    public class pddMallInfoBondedWarehouseGetRequest : PDDRequest<pddMallInfoBondedWarehouseGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.mall.info.bonded.warehouse.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
        }
    }
}
