using TELBEVEL.Response.vas;

namespace TELBEVEL.Request.vas
{
    /// <summary>
    /// 服务市场订单（pdd.vas.order.search）
    /// </summary>
    public class PddVasOrderSearchRequest : PDDRequest<PddVasOrderSearchResponse>
    {
        public string MallId { get; set; }

        public string OrderStatus { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public override string GetApiName()
        {
            return "pdd.vas.order.search";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("mall_id", MallId);
            parameters.Add("order_status", OrderStatus);
            parameters.Add("page", Page);
            parameters.Add("page_size", PageSize);
        }
    }
}
