using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.DbEntity.ViewEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.IService;
using jalrero.PDDZhuliItem.View;

namespace jalrero.PDDZhuliItem.Presenter
{
    public partial class OrderListPresenter : IOrderListPresenter, IPresenterBase
    {
        private OrderListView _orderListView = null;
        private IOrderListService _orderListService;

        public OrderListPresenter(IOrderListService orderListService)
        {
            this._orderListService = orderListService;
        }

        /// <summary>
        /// 视图
        /// </summary>
        private OrderListView View
        {
            get
            {
                if (this._orderListView == null)
                {
                    this._orderListView = new OrderListView();
                    this._orderListView.OrderListPresenter = this;
                    this._orderListView.InitFrozenColumn();
                    this._orderListView.InitShop();
                }
                return this._orderListView;
            }
        }

        public void Start()
        {
            CommonData.ToolView.DisplayView(View);
            Search(0, 0, "");
        }

        /// <summary>
        /// 查询采集的商品，算出各商品SKU的单买价、拼团价区间，分页显示
        /// </summary>
        public void Search(int shopId, int state, string key)
        {
            IList<Sp_pddItem> items = _orderListService.GetItems(shopId, state, key);
            IDictionary<int, IList<decimal>> priceDic = View.GetMinAndMaxPriceDic(items);
            foreach (Sp_pddItem item in items)
            {
                IList<decimal> prices = priceDic[item.Id];
                item.minSinglePrice = DataConvert.ToString(prices[0]);
                item.maxSinglePrice = DataConvert.ToString(prices[1]);
                item.minTeamPrice = DataConvert.ToString(prices[2]);
                item.maxTeamPrice = DataConvert.ToString(prices[3]);
            }
            View.LoadOrderListAndPage(items);
        }

        public Sp_pddItem GetSpItem(int itemId)
        {
            Sp_pddItem item = _orderListService.GetSpItem(itemId);
            if (item != null)
            {
                //列表刷新一行（LoadDgvView）时，与查询时一样带上SKU的价格区间
                IList<decimal> prices = View.GetMinAndMaxPriceDic(new List<Sp_pddItem> { item })[item.Id];
                item.minSinglePrice = DataConvert.ToString(prices[0]);
                item.maxSinglePrice = DataConvert.ToString(prices[1]);
                item.minTeamPrice = DataConvert.ToString(prices[2]);
                item.maxTeamPrice = DataConvert.ToString(prices[3]);
            }
            return item;
        }

        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return _orderListService.getSkuByItemId(itemId);
        }

        public DialogResult OnStartPageSizeView()
        {
            using (PageSizeView view = new PageSizeView())
            {
                return view.ShowDialog();
            }
        }

        /// <summary>
        /// 清除所有已提交（已上传）的商品
        /// </summary>
        public void DeleteCommitItem()
        {
            _orderListService.DeleteCommitItem();
        }

        /// <summary>
        /// 删除选中的商品，连同其图片目录
        /// </summary>
        public void delItemListByIds(IList<int> itemIdList)
        {
            _orderListService.delItemListByIds(itemIdList);
        }

        // 抓取、复制店铺
        public int CatchPDDShopCopy(string fromShopId, PDDCommonProperty common) { return 0; }
        /// <summary>
        /// 抓取地址（每行一个）的商品，各按其网站抓取；返回不符合规范（不支持的网站）或抓取失败的条数
        /// </summary>
        public int CatchJDUrls(string catchUrls, PDDCommonProperty common)
        {
            List<KeyValuePair<string, PDDCommonProperty>> urls = new List<KeyValuePair<string, PDDCommonProperty>>();
            foreach (string line in catchUrls.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Trim().Length > 0)
                {
                    urls.Add(new KeyValuePair<string, PDDCommonProperty>(line.Trim(), common));
                }
            }
            return SaveCatchPresenter.SaveAll(urls, CatchUrl);
        }

        private bool CatchUrl(string url, PDDCommonProperty common)
        {
            if (url.IndexOf("taobao.com") >= 0 || url.IndexOf("tmall.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveTaobaoPresenter>().SaveItem(url, common);
            if (url.IndexOf("yangkeduo.com") >= 0 || url.IndexOf("pinduoduo.com") >= 0)
                return ObjectGetter.GetPresenter<ISavePDDPresenter>().SaveItem(url, common);
            if (url.IndexOf("1688.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveAliPresenter>().SaveItem(url, common);
            if (url.IndexOf("weidian.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveWDPresenter>().SaveItem(url, common);
            if (url.IndexOf("17zwd.com") >= 0)
                return ObjectGetter.GetPresenter<ISave17ZWDPresenter>().SaveItem(url, common);
            if (url.IndexOf("vvic.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveVVICPresenter>().SaveItem(url, common);
            if (url.IndexOf("wsy.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveWSYPresenter>().SaveItem(url, common);
            if (url.IndexOf("jd.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveJDPresenter>().SaveItem(url, common);
            if (url.IndexOf("kaola.com") >= 0)
                return ObjectGetter.GetPresenter<ISaveKLPresenter>().SaveItem(url, common);
            return false;
        }
        public int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon)
        {
            return ObjectGetter.GetPresenter<ICopyTBShopPresenter>().CopyTBShop(dicItemKeyAndCommon);
        }
        public int CopyVDianShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon)
        {
            return ObjectGetter.GetPresenter<ICopyVDianShopPresenter>().CopyVDianShop(dicItemKeyAndCommon);
        }
    }
}
