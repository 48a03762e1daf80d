using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 运费模板（pdd.goods.logistics.template.get）
    /// </summary>
    public class pddLogisticsTemplateGetRequest : PDDRequest<pddLogisticsTemplateGetResponse>
    {
        public int page { get; set; }

        public int page_size { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.logistics.template.get";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("page", page);
            parameters.Add("page_size", page_size);
        }
    }
}
