using System.Collections.Generic;
using Newtonsoft.Json;
using TELBEVEL.Common;
using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 创建商品推广单元（pdd.goods.cps.unit.create）
    /// </summary>
    public class pddGoodsCpsUnitCreateRequest : PDDRequest<pddGoodsCpsUnitCreateResponse>
    {
        public List<unitsEntity> unitsEntityList { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.cps.unit.create";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("units", JsonConvert.SerializeObject(unitsEntityList));
        }
    }
}
