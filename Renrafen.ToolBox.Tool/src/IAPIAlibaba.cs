using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 阿里巴巴api操作接口
    /// </summary>
    public interface IAPIAlibaba
    {
        /// <summary>
        /// 阿里巴巴商品API接口
        /// </summary>
        IAPIAlibabaItem Item { get; set; }

        /// <summary>
        /// 阿里巴巴订单API接口
        /// </summary>
        IAPIAlibabaOrder Order { get; set; }

        /// <summary>
        /// 获取offer详情
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        OfferGetResponse GetOffer(OfferGetRequest request);

        /// <summary>
        /// 获取公司信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shop"></param>
        /// <returns></returns>
        CompanyGetResponse GetCompany(CompanyGetRequest request, Sys_shop shop);
    }
}
