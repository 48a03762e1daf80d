using System;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Util;
using Alibaba.Api;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 淘宝接口使用的中间类，通过通过构造函数注入具本的接口，供上层调用，减少上层调用的依赖
    /// </summary>
    class APITaobao : IAPITaobao
    {
        IAPITaobaoWuliu _aPITaobaoWuliu = null;
        IAPITaobaoItem _aPITaobaoItem = null;
        IAPITaobaoPicture _aPITaobaoPicture = null;
        IAPITaobaoTrade _aPITaobaoTrade = null;
        IAPITaobaoProduct _aPITaobaoProduct = null;
        IAPITaobaoFenxiao _aPITaobaoFenxiao = null;
        IAPITaobaoTmc _aPITaobaoTmc = null;
        IAPITaobaoMa _aPITaobaoMa = null;
        IAPITaobaoWuliuNew _aPITaobaoWuliuNew = null;
        IAPITmallItemSizeMapping _aPITmallSizeMapping = null;

        /// <summary>
        /// The parameter order differs from the field order; Wuliu is the seventh argument, not the
        /// first. Keep this in mind when constructing by hand.
        /// </summary>
        public APITaobao(IAPITaobaoItem aPITaobaoItem, IAPITaobaoPicture aPITaobaoPicture, IAPITaobaoTrade aPITaobaoTrade, IAPITaobaoProduct aPITaobaoProduct, IAPITaobaoFenxiao aPITaobaoFenxiao, IAPITaobaoTmc aPITaobaoTmc, IAPITaobaoWuliu aPITaobaoWuliu, IAPITaobaoMa aPITaobaoMa, IAPITaobaoWuliuNew aPITaobaoWuliuNew, IAPITmallItemSizeMapping aPITmallSizeMapping)
        {
            _aPITaobaoWuliu = aPITaobaoWuliu;
            _aPITaobaoItem = aPITaobaoItem;
            _aPITaobaoPicture = aPITaobaoPicture;
            _aPITaobaoTrade = aPITaobaoTrade;
            _aPITaobaoProduct = aPITaobaoProduct;
            _aPITaobaoFenxiao = aPITaobaoFenxiao;
            _aPITaobaoTmc = aPITaobaoTmc;
            _aPITaobaoMa = aPITaobaoMa;
            _aPITaobaoWuliuNew = aPITaobaoWuliuNew;
            _aPITmallSizeMapping = aPITmallSizeMapping;
        }

        /// <summary>
        /// Every setter below replaces that sub-interface for all later calls made through this
        /// instance.
        /// </summary>
        public IAPITaobaoFenxiao Fenxiao
        {
            get { return _aPITaobaoFenxiao; }
            set { _aPITaobaoFenxiao = value; }
        }

        public IAPITaobaoItem Item
        {
            get { return _aPITaobaoItem; }
            set { _aPITaobaoItem = value; }
        }

        public IAPITaobaoPicture Picture
        {
            get { return _aPITaobaoPicture; }
            set { _aPITaobaoPicture = value; }
        }

        public IAPITaobaoTrade Trade
        {
            get { return _aPITaobaoTrade; }
            set { _aPITaobaoTrade = value; }
        }

        public IAPITaobaoWuliu Wuliu
        {
            get { return _aPITaobaoWuliu; }
            set { _aPITaobaoWuliu = value; }
        }
        public IAPITaobaoProduct Product
        {
            get { return _aPITaobaoProduct; }
            set { _aPITaobaoProduct = value; }
        }

        public IAPITaobaoTmc Tmc
        {
            get { return _aPITaobaoTmc; }
            set { _aPITaobaoTmc = value; }
        }

        public IAPITaobaoWuliuNew WuliuNew
        {
            get { return _aPITaobaoWuliuNew; }
            set { _aPITaobaoWuliuNew = value; }
        }
        public Renrafen.ToolBox.Tool.IAPITmallItemSizeMapping TmallItemSizeMapping
        {
            get { return _aPITmallSizeMapping; }
            set { _aPITmallSizeMapping = value; }
        }
        public Renrafen.ToolBox.Tool.IAPITaobaoMa Ma
        {
            get { return _aPITaobaoMa; }
            set { _aPITaobaoMa = value; }
        }

        /// <summary>
        /// 获取店铺信息
        /// </summary>
        public Top.Api.Response.ShopGetResponse GetShop(Top.Api.Request.ShopGetRequest request)
        {
            // Uses the client for shop id 0, so the request is not made as any caller's shop.
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(0);
            return topClient.ExecuteWithRetry<ShopGetResponse>(request);
        }

        /// <summary>
        /// 获得淘宝卖家信息
        /// </summary>
        public Top.Api.Response.UserSellerGetResponse UserSellerGet(Top.Api.Request.UserSellerGetRequest request, int shopId)
        {
            // Unlike GetShop and GetSellercatsList, this call uses the client for the given
            // shopId.
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry<UserSellerGetResponse>(request);
        }

        /// <summary>
        /// 通过买家昵称获取卖家自己定义的分类列表。
        /// </summary>
        public Top.Api.Response.SellercatsListGetResponse GetSellercatsList(string sellerNickName)
        {
            // Only Nick is set on the request. Any other fields keep the request type's defaults.
            SellercatsListGetRequest request = new SellercatsListGetRequest();
            request.Nick = sellerNickName;
            // Uses the shop id 0 client, like GetShop.
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(0);
            return topClient.ExecuteWithRetry<SellercatsListGetResponse>(request);
        }

        public DateTime TaobaoTime
        {
            // Recomputed on every read from the local clock, minus the Alibaba client's TIME_SPAN
            // offset. For example, if TIME_SPAN is 2 seconds and the local time is 12:00:05, this
            // returns 12:00:03. The result is local time, not UTC.
            get { return DateTime.Now - DefaultAlibabaClient.TIME_SPAN; }
        }
    }
}
