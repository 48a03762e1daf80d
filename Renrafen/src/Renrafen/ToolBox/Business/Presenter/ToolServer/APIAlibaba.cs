using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.DbEntity;
using Alibaba.Api;
using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer
{
    /// <summary>
    /// 阿里接口使用的中间类，通过通过构造函数注入具本的接口，供上层调用，减少上层调用的依赖
    /// </summary>
    class APIAlibaba : IAPIAlibaba
    {
        IAPIAlibabaItem _apiAlibabaItem = null;
        IAPIAlibabaOrder _apiAlibabaOrder = null;

        public APIAlibaba(IAPIAlibabaItem apiAlibabaItem, IAPIAlibabaOrder apiAlibabaOrder)
        {
            _apiAlibabaItem = apiAlibabaItem;
            _apiAlibabaOrder = apiAlibabaOrder;
        }

        /// <summary>
        /// Setting Item or Order replaces the injected implementation for all later calls on this
        /// instance.
        /// </summary>
        public IAPIAlibabaItem Item
        {
            get { return _apiAlibabaItem; }
            set { _apiAlibabaItem = value; }
        }

        public IAPIAlibabaOrder Order
        {
            get { return _apiAlibabaOrder; }
            set { _apiAlibabaOrder = value; }
        }

        /// <summary>
        /// 阿里的商品基本信息接口
        /// </summary>
        public OfferGetResponse GetOffer(OfferGetRequest request)
        {
            // Always passes shop id 0, so this call is not tied to any caller's shop. Use
            // Item.OfferGet directly to choose the shop.
            return _apiAlibabaItem.OfferGet(request, 0);
        }

        /// <summary>
        /// 获得阿里商家公司信息
        /// </summary>
        public CompanyGetResponse GetCompany(CompanyGetRequest request, Sys_shop shop)
        {
            // A new client is built on every call. The app key and secret come from the given
            // shop, so the shop must have them set.
            DefaultAlibabaClient client = new DefaultAlibabaClient(
                AlibabaAppInfo.RequestUrl,
                AlibabaAppInfo.GetAliAppKey(shop),
                AlibabaAppInfo.GetAliSeckey(shop),
                "YOUR_APP_SECRET"
            );
            return client.Execute(request, "");
        }
    }
}
