using Renrafen;
using Renrafen.CommonUtil;
using Renrafen.ToolBox;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using jalrero.PDDZhuliCreatVideo.Common;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using jalrero.PDDZhuliCreatVideo.IService;
using TELBEVEL;
using TELBEVEL.Request;
using TELBEVEL.Response;
using jalrero.PDDZhuliCreatVideo.View;
using CatchEntity = jalrero.PDDZhuliItem.DbEntity.CatchEntity;
using CatchSku = jalrero.PDDZhuliItem.DbEntity.CatchSku;
using CatchPDD = jalrero.PDDZhuliItem.Common.CatchPDD;
using CatchJD = jalrero.PDDZhuliItem.Common.CatchJD;
using GetPddItemFromUrlResponse = jalrero.PDDZhuliItem.DbEntity.GetPddItemFromUrlResponse;
using pddSku = jalrero.PDDZhuliItem.DbEntity.pddSku;

namespace jalrero.PDDZhuliCreatVideo.Presenter
{
    public class OrderListPresenter : IOrderListPresenter, IPresenterBase
    {
        private OrderListAndDetailView _orderListAndDetailView = null;
        private OrderListView _orderListView = null;
        private IOrderListService _orderListService;
        List<EventWaitHandle> _waits;
        private System.Windows.Forms.Timer _timer;
        private static object _lockObj = new object();
        private delegate void UpdateProgressBar(int currentIndex, string info);
        //保存
        private Dictionary<string, string> goodIdAndInfoDic;
        ProgressBarView _view = null;
        int _failNum = 0;
        private int totalNum;
        private int rowIndex;
        private int _successNum = 0;
        private int _uploadSuccessNum = 0;
        private UpdateProgressBar updateProgress = null;
        public void SetTextMessage(int currentIndex, string info)
        {
            _view.SetInfo(currentIndex, info);
        }

        private int shopid;
        /// <summary>
        /// 下载数据时管理进度条
        /// </summary>
        private int _threadCount;
        private long _itemRate;
        /// <summary>
        /// 正在运行的批量处理线程
        /// </summary>
        private Thread oThread;
        /// <summary>
        /// 全部商品列表
        /// </summary>
        private IList<Sp_pddItem> ItemList = new List<Sp_pddItem>();
        /// <summary>
        /// 拼多多商品列表
        /// </summary>
        private IList<string> ItemCommitidList = new List<string>();
        /// <summary>
        /// 上传入口
        /// </summary>
        private IUploadPresenter _uploadPresenter;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="orderListService"></param>
        public OrderListPresenter(IOrderListService orderListService)
        {
            this._orderListService = orderListService;
        }

        /// <summary>
        /// 视图
        /// </summary>
        private OrderListAndDetailView View
        {
            get
            {
                if (this._orderListAndDetailView == null)
                {
                    this._orderListAndDetailView = new OrderListAndDetailView();
                    this._orderListAndDetailView.OrderListPresenter = this;
                }

                _orderListView = _orderListAndDetailView.GetOrderListView();
                //初始化视图中的控制器
                _orderListView.OrderListPresenter = this;
                _orderListView.showView();
                return this._orderListAndDetailView;
            }
        }

        public void Dispose()
        {
            //释放资源
            if (_orderListAndDetailView != null)
            {
                _orderListAndDetailView.Parent = null;
                _orderListAndDetailView.Dispose();
                _orderListAndDetailView = null;
            }
            if (_timer != null)
            {
                _timer.Dispose();
            }
        }

        /// <summary>
        /// 关闭工具时停止正在运行的批量处理
        /// </summary>
        public void Stop()
        {
            if (oThread != null && oThread.IsAlive)
            {
                oThread.Abort();
            }
        }

        public void Start()
        {
            //删除已经删除的商品
            DeleteItem();

            this.View.ShowView();
            _timer = new System.Windows.Forms.Timer();
            _timer.Tick += _timer_Tick;
            _timer.Start();
            _orderListView.OrderListPresenter = this;
        }

        /// <summary>
        /// 删除从来没加载过的上传商品
        /// </summary>
        private void DeleteItem()
        {
            ExcuteUseProgessBar.Excute("删除已删除店铺商品", this.DeleteItem, null);
        }

        private object DeleteItem(params object[] parms)
        {
            _orderListService.DeleteItem();
            return true;
        }

        //定时器
        void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
        }

        /// <summary>
        /// 保存订单
        /// </summary>
        /// <param name="orderList"></param>
        public void SaveItem(IList<Sp_pddItem> pddItemList, int shopId)
        {
            _orderListService.SaveItem(pddItemList, shopId);
        }

        /// <summary>
        /// 根据Id获取采集的订单列表
        /// </summary>
        public IList<Sp_pddItem> GetItemsByShopId(int shopid)
        {
            return _orderListService.GetItemsByShopId(shopid);
        }

        public object ReflushItemsByShopId(params object[] parms)
        {
            shopid = DataConvert.ToInt(parms[0]);
            String[] itemStatusList = parms[1] as String[];
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopid);
            string userId = DataConvert.ToString(shop.UserId);
            ItemList = new List<Sp_pddItem>();
            ItemCommitidList = new List<string>();
            //判断输入条件
            GetGoodsRequest req = new GetGoodsRequest();
            bool pageNext = false;
            int pageIndex = 0;
            string title = string.Empty;
            foreach (string status in itemStatusList)
            {
                pageIndex = 1;
                pageNext = true;
                req.IsOnsale = status;
                while (pageNext)
                {
                    //显示打开窗体
                    title = "下载第" + pageIndex + "页";
                    if (status == "0")
                    {
                        title += "已下架商品";
                    }
                    else
                    {
                        title += "在售商品";
                    }
                    req.page = DataConvert.ToString(pageIndex);
                    pageNext = DataConvert.ToBoolean(ExcuteUseProgessBar.Excute(title, new ExcuteDelegate(ReflushItemsByPage), req, pageIndex, pageNext));
                    pageIndex++;
                }
            }
            _orderListService.SaveItem(ItemList, shopid);
            return _orderListService.GetItemsByShopId(shopid);
        }
        /// <summary>
        /// 刷新某一页
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object ReflushItemsByPage(params object[] parms)
        {
            GetGoodsRequest req = parms[0] as GetGoodsRequest;
            int pageIndex = DataConvert.ToInt(parms[1]);
            bool pageNext = DataConvert.ToBoolean(parms[2]);
            req.pageSize = "100";
            GetGoodsResponse response = ToolServer.Pdd.Item.GetGoods(req, shopid);
            if (response == null || response.Response == null || response.Response.Goods == null)
            {
                if (response == null || string.IsNullOrEmpty(response.Body))
                {
                    //造成请求过多提示 如果页面返回为空则尝试重新请求
                    System.Threading.Thread.Sleep(1000);
                    response = ToolServer.Pdd.Item.GetGoods(req, shopid);
                    if (response == null || response.Response == null || response.Response.Goods == null)
                    {
                        pageNext = false;
                    }
                }
                else
                {
                    pageNext = false;
                }
            }
            if (response != null && response.Response != null && response.Response.Goods != null)
            {
                if (((pageIndex - 1) * 100 + response.Response.Goods.Count) >= DataConvert.ToInt(response.Response.TotalCount))
                {
                    pageNext = false;
                }
                if (response.Response.Goods.Count == 0)
                {
                    pageNext = false;
                }
                else
                {
                    //创建线程下载
                    IntialThread();
                    int maxThread = 10;
                    foreach (GoodItem item in response.Response.Goods)
                    {
                        while (ThreadCount >= maxThread)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                        }

                        Thread os = new Thread(new ParameterizedThreadStart(DownIoadItem));
                        os.IsBackground = true;
                        AddThread();
                        os.Start(item);
                    }
                    System.Threading.Thread.Sleep(500);
                    //等待线程完成
                    while (ThreadCount > 0)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            return pageNext;
        }
        /// <summary>
        /// 下载某一件商品
        /// </summary>
        /// <param name="obj"></param>
        private void DownIoadItem(object obj)
        {
            try
            {
                GoodItem item = obj as GoodItem;
                Sp_pddItem itemEntity = new Sp_pddItem();
                itemEntity.commitId = item.GoodsId;
                itemEntity.Goods_name = item.GoodsName;
                itemEntity.ShopId = shopid;
                itemEntity.Is_onsale = DataConvert.ToInt(DataConvert.ToBoolean(item.Is_Onsale));
                pddGoodsDetailGetRequest req = new pddGoodsDetailGetRequest();
                req.GoodsId = item.GoodsId;
                pddGoodsDetailGetResponse response = ToolServer.Pdd.Item.pddGoodsDetailGet(req, shopid);
                if (response != null && response.Response != null)
                {
                    //更新外部编码
                    itemEntity.out_goods_sn = response.Response.outer_goods_id;
                    //更新最低价、最高价
                    decimal price = 0;
                    decimal maxPrice = 0;
                    foreach (TELBEVEL.Response.Sku sku in response.Response.sku_list)
                    {
                        if (price == 0 && maxPrice == 0)
                        {
                            price = DataConvert.ToDecimal(sku.multi_price);
                            maxPrice = DataConvert.ToDecimal(sku.multi_price);
                        }
                        if (DataConvert.ToDecimal(sku.multi_price) < price && DataConvert.ToDecimal(sku.multi_price) != 0)
                        {
                            price = DataConvert.ToDecimal(sku.multi_price);
                        }
                        if (DataConvert.ToDecimal(sku.multi_price) > maxPrice)
                        {
                            maxPrice = DataConvert.ToDecimal(sku.multi_price);
                        }
                    }
                    itemEntity.minTeamPrice = DataConvert.ToString(price / 100);
                    itemEntity.maxTeamPrice = DataConvert.ToString(maxPrice / 100);
                    //检查是否已经有视频了
                    itemEntity.VideoStatus = "100";
                    if (response.Response.carousel_videoList != null && response.Response.carousel_videoList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(response.Response.carousel_videoList[0].video_url))
                        {
                            itemEntity.Video = response.Response.carousel_videoList[0].video_url;
                            itemEntity.VideoStatus = "101";
                        }
                    }
                }
                {
                    //获取商品详情	
                    //查询商品和商家对接信息
                    pddGoodsGetRelationRequest goodsReq = new pddGoodsGetRelationRequest();
                    goodsReq.pdd_goods_id = "[" + item.GoodsId + "]";
                    {
                        pddGoodsGetRelationResponse goodsRes = ToolServer.Pdd.Item.pddGoodsGetRelation(goodsReq, shopid);
                        if (goodsRes != null && goodsRes.Response != null && goodsRes.Response.Count > 0 && goodsRes.Response[0].out_goods_platform == "0")
                        {
                            itemEntity.CatchUrl = "https://detail.taobao.com/item.htm?id=" + goodsRes.Response[0].out_goods_id;
                        }

                        lock (_lockObj)
                        {
                            if (!ItemCommitidList.Contains(itemEntity.commitId))
                            {
                                ItemCommitidList.Add(itemEntity.commitId);
                                ItemList.Add(itemEntity);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Log.WriteLog(ex);
            }
            finally
            {
                RemoveThread();
                System.Threading.Thread.CurrentThread.Abort();
            }
        }


        /// <summary>
        /// 初始化下载线程数量
        /// </summary>
        private void IntialThread()
        {
            lock (_lockObj)
            {
                _threadCount = 0;
            }
        }
        /// <summary>
        /// 进入一个线程
        /// </summary>
        private void AddThread()
        {
            lock (_lockObj)
            {
                _threadCount = _threadCount + 1;
            }
        }
        /// <summary>
        /// 线程数量
        /// </summary>
        private int ThreadCount
        {
            get
            {
                return _threadCount;
            }

        }
        /// <summary>
        /// 退出一个线程
        /// </summary>
        private void RemoveThread()
        {
            lock (_lockObj)
            {
                _threadCount = _threadCount - 1;
                if (_threadCount < 0)
                {
                    _threadCount = 0;
                }
            }
        }

        /// <summary>
        /// 时间戳转换为时间
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        private System.DateTime GetDateTime(string timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime); //把时间戳转成时间格式
            dtStart.Add(toNow);
            return dtStart.Add(toNow);
        }
        /// <summary>
        /// 商品上架
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object OnSale(params object[] parms)
        {
            IList<Sp_pddItem> selectGoodList = parms[0] as IList<Sp_pddItem>;
            goodIdAndInfoDic = new Dictionary<string, string>();
            foreach (Sp_pddItem item in selectGoodList)
            {
                OnSaleRequest req = new OnSaleRequest();
                req.goodsId = item.commitId;
                Sys_shop shop = ToolServer.ShopData.GetShopById(item.ShopId);
                if (shop != null)
                {
                    req.mall_id = Renrafen.CommonUtil.DataConvert.ToString(shop.UserId);
                    req.cookie = shop.Remark;
                }
                OnSaleResponse rep = req.OnSale();
                if (rep != null && !string.IsNullOrEmpty(rep.error_msg))
                {
                    if (rep.error_msg.IndexOf("频繁") >= 0 || rep.error_msg.IndexOf("太快") >= 0)
                    {
                        for (int i = 0; i < 50; i++)
                        {
                            System.Threading.Thread.Sleep(2200);
                            rep = req.OnSale();
                            if (rep != null && DataConvert.ToBoolean(rep.success))
                            {
                                break;
                            }
                        }
                    }
                }
                if (rep != null && DataConvert.ToBoolean(rep.success))
                {
                    item.Is_onsale = 1;
                    //更行数据库
                    _orderListService.UpdateItem(item);
                }
                else if (rep != null)
                {
                    goodIdAndInfoDic[item.commitId] = rep.error_msg;
                }
                else
                {
                    goodIdAndInfoDic[item.commitId] = "接口返回为空";
                }
            }
            return goodIdAndInfoDic;
        }

        public Sp_pddItem UpdateItem(Sp_pddItem item)
        {
            return _orderListService.UpdateItem(item);
        }

        /// <summary>
        /// 商品上架
        /// </summary>
        /// <param name="selectGoodList"></param>
        /// <returns></returns>
        public object OnSale(IList<Sp_pddItem> selectGoodList)
        {
            _view = new ProgressBarView(selectGoodList.Count);
            _view.Show();
            updateProgress = new UpdateProgressBar(SetTextMessage);
            rowIndex = 0;
            totalNum = selectGoodList.Count;
            //保存
            goodIdAndInfoDic = new Dictionary<string, string>();
            //创建线程下载
            oThread = new Thread(new ParameterizedThreadStart(OnSaleThread));
            oThread.IsBackground = true;
            oThread.Start(selectGoodList);
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);
            while (oThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            _view.Close();
            return goodIdAndInfoDic;
        }
        /// <summary>
        /// 分析中间抓取链接返回的价格
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public decimal GetPrice(string url, out decimal minPrice, out decimal postPrice)
        {
            postPrice = 0;
            minPrice = 0;
            decimal price = 0;
            try
            {
                if (url.IndexOf("taobao") >= 0 || url.IndexOf("tmall") >= 0)
                {
                    CatchTaobaoSDK.CatchItemInfo data = new CatchTaobaoSDK.CatchItemInfo();
                    int ret = 0;
                    string msg = string.Empty;
                    long NumIid = 0;
                    IList<CatchTaobaoSDK.JsonEntity.ItemTaobaoEntity> catchList = data.CatchTaobao(url, out ret, out msg, out NumIid);
                    for (int i = 0; i < 3; i++)
                    {
                        if (catchList != null && catchList.Count > 0)
                        {
                            break;
                        }
                        catchList = data.CatchTaobao(url, out ret, out msg, out NumIid);
                    }
                    if (catchList != null && catchList.Count > 0)
                    {
                        CatchTaobaoSDK.JsonEntity.ItemTaobaoEntity item = catchList[0];
                        for (int i = 0; i < 3; i++)
                        {
                            if (item.Data != null && item.Data.ItemInfoModel != null)
                            {
                                break;
                            }
                            catchList = data.CatchTaobao(url, out ret, out msg, out NumIid);
                            if (catchList != null && catchList.Count > 0)
                            {
                                item = catchList[0];
                            }
                        }
                        if (item.Data != null && item.Data.ItemInfoModel != null && item.Data.ItemInfoModel.PostFee != null)
                        {
                            postPrice = DataConvert.ToDecimal(item.Data.ItemInfoModel.PostFee.Trim());
                        }
                        if (item.Data.SkuModel.SkuProps != null && item.Data.SkuModel.SkuProps.Count > 0)
                        {
                            foreach (Top.Api.Domain.Sku sku in item.SkuList)
                            {
                                if (sku.Quantity != 0)
                                {
                                    if (price < DataConvert.ToDecimal(sku.Price))
                                    {
                                        price = DataConvert.ToDecimal(sku.Price);
                                    }
                                    if (minPrice == 0 || (minPrice > DataConvert.ToDecimal(sku.Price)))
                                    {
                                        minPrice = DataConvert.ToDecimal(sku.Price);
                                    }
                                }
                            }
                        }
                        else
                        {
                            minPrice = DataConvert.ToDecimal(msg);
                            price = DataConvert.ToDecimal(msg);
                        }
                    }
                }
                else if (url.IndexOf("pinduoduo") >= 0 || url.IndexOf("yangkeduo") >= 0)
                {
                    string goodid = "";
                    if (url.IndexOf("goods_id=") >= 0)
                    {
                        goodid = url.Substring(url.IndexOf("goods_id=") + 9);
                        if (goodid.IndexOf("&") >= 0)
                        {
                            goodid = goodid.Substring(0, goodid.IndexOf("&"));
                            goodid = goodid.Replace("%20", "");
                        }
                    }
                    else if (url.IndexOf("goods/") >= 0)
                    {
                        goodid = url.Substring(url.IndexOf("goods/") + 6);
                        if (goodid.IndexOf("/") >= 0)
                        {
                            goodid = goodid.Substring(0, goodid.IndexOf("/"));
                        }
                    }
                    if (DataConvert.ToLong(goodid) > 0)
                    {
                        {
                            ItemGetRequest req = new ItemGetRequest();
                            req.goodsId = goodid;
                            ItemGetResponse res = req.GetGood();
                            if (res != null && res.goodInfo != null)
                            {
                                foreach (TELBEVEL.Sku sku in res.goodInfo.skuList)
                                {
                                    if (price < DataConvert.ToDecimal(sku.group_price) / 100)
                                    {
                                        price = DataConvert.ToDecimal(sku.group_price) / 100;
                                    }
                                    if (minPrice == 0 || minPrice > DataConvert.ToDecimal(sku.group_price) / 100)
                                    {
                                        minPrice = DataConvert.ToDecimal(sku.group_price) / 100;
                                    }
                                }
                            }
                            else
                            {
                                CatchPDD catchPdd = new CatchPDD();
                                GetPddItemFromUrlResponse itemResponse = catchPdd.GetPDDEntity(goodid);
                                if (itemResponse != null && itemResponse.goodInfo != null)
                                {
                                    foreach (pddSku sku in itemResponse.goodInfo.skus)
                                    {
                                        if (price < DataConvert.ToDecimal(sku.group_price))
                                        {
                                            price = DataConvert.ToDecimal(sku.group_price);
                                        }
                                        if (minPrice == 0 || minPrice > DataConvert.ToDecimal(sku.group_price))
                                        {
                                            minPrice = DataConvert.ToDecimal(sku.group_price);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (url.IndexOf("weidian") >= 0)
                {
                    IList<Sys_shop> shopList = ToolServer.ShopData.GetShopsBySys(new int[] { 18 });
                    string goodid = "";
                    if (url.ToLower().IndexOf("itemid=") >= 0)
                    {
                        goodid = url.Substring(url.ToLower().IndexOf("itemid=") + 7);
                        if (goodid.IndexOf("&") >= 0)
                        {
                            goodid = goodid.Substring(0, goodid.IndexOf("&"));
                            goodid = goodid.Replace("%20", "");
                        }
                    }
                    foreach (Sys_shop shop in shopList)
                    {
                        {
                            CatchEntity item = GetVDEntity(goodid, shop);
                            if (item != null)
                            {
                                foreach (CatchSku sku in item.skuList)
                                {
                                    if (price < DataConvert.ToDecimal(sku.price))
                                    {
                                        price = DataConvert.ToDecimal(sku.price);
                                    }
                                    if (minPrice == 0 || minPrice > DataConvert.ToDecimal(sku.price))
                                    {
                                        minPrice = DataConvert.ToDecimal(sku.price);
                                    }
                                }
                                if (item.skuList == null || item.skuList.Count == 0)
                                {
                                    minPrice = item.price;
                                    price = item.price;
                                }
                                break;
                            }
                        }
                        if (minPrice != 0 || price != 0)
                        {
                            break;
                        }
                    }
                }
                else if (url.IndexOf("jd") >= 0)
                {
                    CatchJD catchJD = new CatchJD();
                    CatchEntity item = catchJD.GetJDEntity(url);
                    foreach (CatchSku sku in item.skuList)
                    {
                        if (price < DataConvert.ToDecimal(sku.price))
                        {
                            price = DataConvert.ToDecimal(sku.price);
                        }
                        if (minPrice == 0 || minPrice > DataConvert.ToDecimal(sku.price))
                        {
                            minPrice = DataConvert.ToDecimal(sku.price);
                        }
                    }
                }
                else if (url.IndexOf("vvic") >= 0)
                {
                    CatchVVIC catchVVIC = new CatchVVIC();
                    CatchEntity item = catchVVIC.GetVVICEntity(url);
                    foreach (CatchSku sku in item.skuList)
                    {
                        if (price < DataConvert.ToDecimal(sku.price))
                        {
                            price = DataConvert.ToDecimal(sku.price);
                        }
                        if (minPrice == 0 || minPrice > DataConvert.ToDecimal(sku.price))
                        {
                            minPrice = DataConvert.ToDecimal(sku.price);
                        }
                    }
                }
                else if (url.IndexOf("1688") >= 0)
                {
                    CatchAliSDK.CatchAliItemInfo data = new CatchAliSDK.CatchAliItemInfo();
                    string msg = string.Empty;
                    long NumIid = 0;
                    int ret = 0;
                    IList<CatchAliSDK.ItemAlibabaEntity> catchList = data.CatchAli(url, out ret, out msg, out NumIid);
                    if (catchList != null && catchList.Count > 0)
                    {
                        CatchAliSDK.ItemAlibabaEntity item = catchList[0];
                        if (item.freightCost != null)
                        {
                            foreach (var freightModel in item.freightCost)
                            {
                                if (postPrice == 0 || DataConvert.ToDecimal(freightModel.totalCost) > postPrice)
                                {
                                    postPrice = DataConvert.ToDecimal(freightModel.totalCost);
                                }
                            }
                        }
                        if (item.SkuProps != null)
                        {
                            foreach (string skuId in item.SkuMap.Keys)
                            {
                                if (price < DataConvert.ToDecimal(item.SkuMap[skuId].Price))
                                {
                                    price = DataConvert.ToDecimal(item.SkuMap[skuId].Price);
                                }
                                if (minPrice == 0 || (minPrice > DataConvert.ToDecimal(item.SkuMap[skuId].Price)))
                                {
                                    minPrice = DataConvert.ToDecimal(item.SkuMap[skuId].Price);
                                }
                            }
                        }
                        else
                        {
                            minPrice = DataConvert.ToDecimal(item.Price);
                            price = DataConvert.ToDecimal(item.Price);
                        }
                        if (minPrice == 0 && price == 0)
                        {
                            minPrice = DataConvert.ToDecimal(item.Price);
                            price = DataConvert.ToDecimal(item.Price);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Log.WriteLog(ex + url);
            }
            return price;
        }
        /// <summary>
        /// 上架线程
        /// </summary>
        /// <param name="obj"></param>
        private void OnSaleThread(object obj)
        {
        }
        /// <summary>
        /// 下架商品
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object OffSale(params object[] parms)
        {
            IList<Sp_pddItem> selectGoodList = parms[0] as IList<Sp_pddItem>;
            goodIdAndInfoDic = new Dictionary<string, string>();
            foreach (Sp_pddItem item in selectGoodList)
            {
                OffSaleRequest req = new OffSaleRequest();
                req.goodId = item.commitId;
                Sys_shop shop = ToolServer.ShopData.GetShopById(item.ShopId);
                if (shop != null)
                {
                    req.mall_id = Renrafen.CommonUtil.DataConvert.ToString(shop.UserId);
                    req.cookie = shop.Remark;
                }
                OffSaleResponse rep = req.OffSale();
                if (rep != null && !string.IsNullOrEmpty(rep.error_msg))
                {
                    if (rep.error_msg.IndexOf("频繁") >= 0 || rep.error_msg.IndexOf("太快") >= 0)
                    {
                        for (int i = 0; i < 50; i++)
                        {
                            System.Threading.Thread.Sleep(2200);
                            rep = req.OffSale();
                            if (rep != null && DataConvert.ToBoolean(rep.success))
                            {
                                break;
                            }
                        }
                    }
                }
                if (rep != null && DataConvert.ToBoolean(rep.success))
                {
                    item.Is_onsale = 0;
                    //更行数据库
                    _orderListService.UpdateItem(item);
                }
                else if (rep != null)
                {
                    if (!string.IsNullOrEmpty(rep.error_msg))
                    {
                        goodIdAndInfoDic[item.commitId] = rep.error_msg;
                    }
                    else
                    {
                        goodIdAndInfoDic[item.commitId] = rep.Body;
                    }
                }
                else
                {
                    goodIdAndInfoDic[item.commitId] = "接口返回为空";
                }
            }
            return goodIdAndInfoDic;
        }
        /// <summary>
        /// 设置店铺团长佣金比例
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public object SetMallCpsUnit(int shopId, long rate)
        {
            pddGoodsCpsMallUnitCreateRequest req = new pddGoodsCpsMallUnitCreateRequest();
            req.rate = DataConvert.ToString(rate);
            pddGoodsCpsMallUnitCreateResponse resp = ToolServer.Pdd.Item.pddGoodsCpsMallUnitCreate(req, shopId);
            if (resp != null && DataConvert.ToBoolean(resp.is_create_success))
            {
                return "";
            }
            else if (resp != null)
            {
                Log.WriteLog(resp.Body);
                return "开通失败，原因:" + resp.Body;
            }
            else
            {
                Log.WriteLog("pddGoodsCpsMallUnitCreateResponse为空");
                return "开通失败";
            }
        }
        /// <summary>
        /// 设置拼单佣金比例
        /// </summary>
        /// <param name="selectGoodList"></param>
        /// <param name="itemRate"></param>
        /// <returns></returns>
        public object SetGoodsCpsUnit(IList<Sp_pddItem> selectGoodList, long itemRate)
        {
            _view = new ProgressBarView(selectGoodList.Count);
            _view.Show();
            updateProgress = new UpdateProgressBar(SetTextMessage);
            rowIndex = 0;
            totalNum = selectGoodList.Count;
            _itemRate = itemRate;
            //保存
            goodIdAndInfoDic = new Dictionary<string, string>();
            //创建线程下载
            oThread = new Thread(new ParameterizedThreadStart(SetGoodsCpsUnitThread));
            oThread.IsBackground = true;
            oThread.Start(selectGoodList);
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);
            while (oThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            _view.Close();
            return goodIdAndInfoDic;
        }
        /// <summary>
        /// 设置拼单佣金比例
        /// </summary>
        /// <param name="obj"></param>
        private void SetGoodsCpsUnitThread(object obj)
        {
            IList<Sp_pddItem> selectGoodList = obj as IList<Sp_pddItem>;
            goodIdAndInfoDic = new Dictionary<string, string>();
            foreach (Sp_pddItem item in selectGoodList)
            {
                updateProgress(rowIndex, "共" + totalNum + "条,正在设置第" + (rowIndex + 1) + "条");
                if (string.IsNullOrEmpty(item.Rate))
                {
                    try
                    {
                        pddGoodsCpsUnitCreateRequest req = new pddGoodsCpsUnitCreateRequest();
                        req.unitsEntityList = new List<TELBEVEL.Common.unitsEntity>();
                        TELBEVEL.Common.unitsEntity reqItem = new TELBEVEL.Common.unitsEntity();
                        reqItem.rate = DataConvert.ToString(_itemRate);
                        reqItem.goods_id = item.commitId;
                        req.unitsEntityList.Add(reqItem);
                        pddGoodsCpsUnitCreateResponse resp = ToolServer.Pdd.Item.pddGoodsCpsUnitCreate(req, item.ShopId);
                        if (resp != null && resp.failed_vos != null && resp.failed_vos.Count == 0)
                        {
                            pddGoodsCpsUnitQueryRequest query = new pddGoodsCpsUnitQueryRequest();
                            query.goods_id = item.commitId;
                            pddGoodsCpsUnitQueryResponse queryresp = ToolServer.Pdd.Item.pddGoodsCpsUnitQuery(query, item.ShopId);
                            if (queryresp != null)
                            {
                                item.Rate = queryresp.rate;
                                item.Unit_id = queryresp.unit_id;
                                item.Rate_to_be = queryresp.rate_to_be;
                                item.cpsstatus = queryresp.status;
                                item.cpsstatus_to_be = queryresp.status_to_be;
                                if (queryresp.coupon_vo != null)
                                {
                                    item.coupon_id = queryresp.coupon_vo.coupon_id;
                                    item.Coupon_start_time = queryresp.coupon_vo.coupon_start_time;
                                    item.Coupon_end_time = queryresp.coupon_vo.coupon_end_time;
                                    item.Discount = queryresp.coupon_vo.discount;
                                    item.Init_quantity = queryresp.coupon_vo.init_quantity;
                                    item.Remain_quantity = queryresp.coupon_vo.remain_quantity;
                                }
                                _orderListService.UpdateItem(item);
                            }
                        }
                        else
                        {
                            //判断是否没开通全店推广
                            if (resp != null && resp.Body.IndexOf("未开通全店推广") >= 0)
                            {
                                Sys_shop shop = ToolServer.ShopData.GetShopById(item.ShopId);
                                MallUnitCreateView view = new MallUnitCreateView(shop.Name);
                                long rate = 0;
                                if (view.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    rate = view.Rate;
                                    //开通全店推广
                                    pddGoodsCpsMallUnitCreateRequest mallReq = new pddGoodsCpsMallUnitCreateRequest();
                                    mallReq.rate = DataConvert.ToString(rate);
                                    mallReq.erp_code = "ERP004";
                                    pddGoodsCpsMallUnitCreateResponse mallResp = ToolServer.Pdd.Item.pddGoodsCpsMallUnitCreate(mallReq, item.ShopId);
                                    if (mallResp != null && DataConvert.ToBoolean(mallResp.is_create_success))
                                    {
                                        //开通成功
                                        resp = ToolServer.Pdd.Item.pddGoodsCpsUnitCreate(req, item.ShopId);
                                    }
                                    else if (mallResp != null)
                                    {
                                        Log.WriteLog(mallResp.Body);
                                        DevExpress.XtraEditors.XtraMessageBox.Show("开通全店推广失败，原因:" + mallResp.Body);
                                        return;
                                    }
                                    else
                                    {
                                        Log.WriteLog("pddGoodsCpsMallUnitCreateResponse为空");
                                        DevExpress.XtraEditors.XtraMessageBox.Show("开通全店推广失败");
                                        return;
                                    }
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("未开通全店推广，设置取消");
                                    return;
                                }
                            }
                            if (resp != null && resp.failed_vos != null && resp.failed_vos.Count == 0)
                            {
                                //返回成功
                                pddGoodsCpsUnitQueryRequest query = new pddGoodsCpsUnitQueryRequest();
                                query.goods_id = item.commitId;
                                pddGoodsCpsUnitQueryResponse queryresp = ToolServer.Pdd.Item.pddGoodsCpsUnitQuery(query, item.ShopId);
                                if (queryresp != null)
                                {
                                    item.Rate = queryresp.rate;
                                    item.Unit_id = queryresp.unit_id;
                                    item.Rate_to_be = queryresp.rate_to_be;
                                    item.cpsstatus = queryresp.status;
                                    item.cpsstatus_to_be = queryresp.status_to_be;
                                    if (queryresp.coupon_vo != null)
                                    {
                                        item.coupon_id = queryresp.coupon_vo.coupon_id;
                                        item.Coupon_start_time = queryresp.coupon_vo.coupon_start_time;
                                        item.Coupon_end_time = queryresp.coupon_vo.coupon_end_time;
                                        item.Discount = queryresp.coupon_vo.discount;
                                        item.Init_quantity = queryresp.coupon_vo.init_quantity;
                                        item.Remain_quantity = queryresp.coupon_vo.remain_quantity;
                                    }
                                    _orderListService.UpdateItem(item);
                                }
                            }
                            else if (resp != null && resp.failed_vos != null && resp.failed_vos.Count > 0)
                            {
                                //设置某一项失败
                                foreach (failed_vos vos in resp.failed_vos)
                                {
                                    if (vos.goods_id == item.commitId)
                                    {
                                        goodIdAndInfoDic[item.commitId] = "错误:" + vos.reason;
                                        break;
                                    }
                                }
                            }
                            else if (resp != null && resp.errorResponse != null)
                            {
                                goodIdAndInfoDic[item.commitId] = "错误：" + resp.errorResponse.sub_msg + "," + resp.errorResponse.error_msg;
                            }
                            else if (resp != null)
                            {
                                goodIdAndInfoDic[item.commitId] = "错误：" + resp.Body;
                            }
                            else
                            {
                                goodIdAndInfoDic[item.commitId] = "错误：返回结果response为空";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(ex);
                        goodIdAndInfoDic[item.commitId] = "修改错误:" + ex.Message;
                    }
                }
                else
                {
                    try
                    {
                        pddGoodsCpsUnitChangeRequest req = new pddGoodsCpsUnitChangeRequest();
                        req.rate = DataConvert.ToString(_itemRate);
                        req.goods_id = item.commitId;
                        pddGoodsCpsUnitChangeResponse resp = ToolServer.Pdd.Item.pddGoodsCpsUnitChange(req, item.ShopId);
                        if (resp != null && DataConvert.ToBoolean(resp.is_change_success))
                        {
                            pddGoodsCpsUnitQueryRequest query = new pddGoodsCpsUnitQueryRequest();
                            query.goods_id = item.commitId;
                            pddGoodsCpsUnitQueryResponse queryresp = ToolServer.Pdd.Item.pddGoodsCpsUnitQuery(query, item.ShopId);
                            if (queryresp != null)
                            {
                                item.Rate = queryresp.rate;
                                item.Unit_id = queryresp.unit_id;
                                item.Rate_to_be = queryresp.rate_to_be;
                                item.cpsstatus = queryresp.status;
                                item.cpsstatus_to_be = queryresp.status_to_be;
                                if (queryresp.coupon_vo != null)
                                {
                                    item.coupon_id = queryresp.coupon_vo.coupon_id;
                                    item.Coupon_start_time = queryresp.coupon_vo.coupon_start_time;
                                    item.Coupon_end_time = queryresp.coupon_vo.coupon_end_time;
                                    item.Discount = queryresp.coupon_vo.discount;
                                    item.Init_quantity = queryresp.coupon_vo.init_quantity;
                                    item.Remain_quantity = queryresp.coupon_vo.remain_quantity;
                                }
                                _orderListService.UpdateItem(item);
                            }
                        }
                        else if (resp != null && resp.errorResponse != null)
                        {
                            goodIdAndInfoDic[item.commitId] = "错误：" + resp.errorResponse.sub_msg + "," + resp.errorResponse.error_msg;
                        }
                        else if (resp != null)
                        {
                            goodIdAndInfoDic[item.commitId] = "错误：" + resp.Body;
                        }
                        else
                        {
                            goodIdAndInfoDic[item.commitId] = "错误：返回结果response为空";
                        }
                    }
                    catch (Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(ex);
                        goodIdAndInfoDic[item.commitId] = "修改错误:" + ex.Message;
                    }
                }
                rowIndex++;
            }
        }
        /// <summary>
        /// 下架商品
        /// </summary>
        /// <param name="selectGoodList"></param>
        /// <returns></returns>
        public object OffSale(IList<Sp_pddItem> selectGoodList)
        {
            _view = new ProgressBarView(selectGoodList.Count);
            _view.Show();
            updateProgress = new UpdateProgressBar(SetTextMessage);
            rowIndex = 0;
            totalNum = selectGoodList.Count;
            //保存
            goodIdAndInfoDic = new Dictionary<string, string>();
            //创建线程下载
            oThread = new Thread(new ParameterizedThreadStart(OffSaleThread));
            oThread.IsBackground = true;
            oThread.Start(selectGoodList);
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);
            while (oThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            _view.Close();
            return goodIdAndInfoDic;
        }

        /// <summary>
        /// 下架线程
        /// </summary>
        /// <param name="obj"></param>
        private void OffSaleThread(object obj)
        {
            IList<Sp_pddItem> selectGoodList = obj as IList<Sp_pddItem>;
            goodIdAndInfoDic = new Dictionary<string, string>();
            foreach (Sp_pddItem item in selectGoodList)
            {
                updateProgress(rowIndex, "共" + totalNum + "条,正在下架第" + (rowIndex + 1) + "条");
                try
                {
                    pddGoodsStatusSetRequest req = new pddGoodsStatusSetRequest();
                    req.goods_id = item.commitId;
                    req.is_onsale = "0";//下架
                    pddGoodsStatusSetResponse rep = ToolServer.Pdd.Item.pddGoodsStatusSet(req, item.ShopId);
                    if (rep != null && rep.goods_sale_status_set_response != null && DataConvert.ToBoolean(rep.goods_sale_status_set_response.is_success))
                    {
                        item.Is_onsale = 0;
                        //更行数据库
                        _orderListService.UpdateItem(item);
                    }
                    else if (rep != null)
                    {
                        goodIdAndInfoDic[item.commitId] = "错误" + rep.Body;
                    }
                    else
                    {
                        goodIdAndInfoDic[item.commitId] = "错误：返回结果response为空";
                    }
                }
                catch (Exception ex)
                {
                    Renrafen.CommonUtil.Log.WriteLog(ex);
                    goodIdAndInfoDic[item.commitId] = "修改错误:" + ex.Message;
                }
                finally
                {
                    rowIndex++;
                }
            }
        }
        /// <summary>
        /// 抓取视频
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object CatchVideo(params object[] parms)
        {
            //选择的数据
            List<Sp_pddItem> seleceGoodList = parms[0] as List<Sp_pddItem>;
            string videoPath = ToolServer.ConfigData.GetUserConfig("CreateVideo", "CreateVideoPath", "CreateVideoPath", "");
            //未配置路径使用默认路径
            if (string.IsNullOrEmpty(videoPath))
            {
                videoPath = AppConfig.CurrentDomainDirectory + "videoPic";
            }
            if (!System.IO.Directory.Exists(videoPath))
            {
                System.IO.Directory.CreateDirectory(videoPath);
            }
            videoPath = videoPath + System.IO.Path.DirectorySeparatorChar;
            if (seleceGoodList != null)
            {
                foreach (Sp_pddItem item in seleceGoodList)
                {
                    if (item != null)
                    {
                        if (!string.IsNullOrEmpty(item.CatchUrl))
                        {
                            if (item.CatchUrl.ToLower().IndexOf("taobao") >= 0 || item.CatchUrl.ToLower().IndexOf("tmall") >= 0)
                            {
                                string safeName = SafeFileName(item.Goods_name);
                                string newFile = videoPath + safeName + item.commitId + System.IO.Path.DirectorySeparatorChar + safeName + item.commitId + ".mp4";
                                string newpicpath = videoPath + safeName + item.commitId;
                                if (!System.IO.Directory.Exists(newpicpath))
                                {
                                    System.IO.Directory.CreateDirectory(newpicpath);
                                }
                                else
                                {
                                    if (System.IO.File.Exists(newFile))
                                    {
                                        try
                                        {
                                            System.IO.File.Delete(newFile);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.WriteLog(ex);
                                        }
                                    }
                                }
                                try
                                {
                                    CreateVideoUtil.CreateVideoUtil.GetTBVideo(item.CatchUrl, newFile);
                                }
                                catch (Exception ex)
                                {
                                    Renrafen.CommonUtil.Log.WriteLog(ex);
                                }
                                for (int i = 0; i < 1; i++)
                                {
                                    System.Threading.Thread.Sleep(3000);
                                    if (!System.IO.File.Exists(newFile))
                                    {
                                        CreateVideoUtil.CreateVideoUtil.GetTBVideo(item.CatchUrl.Replace("item.taobao", "detail.tmall"), newFile);
                                    }
                                    if (System.IO.File.Exists(newFile))
                                    {
                                        break;
                                    }
                                }
                                if (System.IO.File.Exists(newFile))
                                {
                                    item.Video = newFile;
                                    item.ErrorMsg = "";
                                    UpdateItem(item);
                                    //上传视频
                                    TELBEVEL.Request.pddGoodsVideoUploadRequest req = new TELBEVEL.Request.pddGoodsVideoUploadRequest();
                                    req.VideoPath = item.Video;
                                    TELBEVEL.Response.pddGoodsVideoUploadResponse resp = ToolServer.Pdd.Item.pddGoodsVideoUpload(req, item.ShopId);
                                    if (resp != null)
                                    {
                                        if (resp.errorResponse != null && !string.IsNullOrEmpty(resp.errorResponse.error_msg))
                                        {
                                            Renrafen.CommonUtil.Log.WriteLog(resp.errorResponse.error_msg);
                                            item.ErrorMsg = resp.errorResponse.error_msg;
                                            UpdateItem(item);
                                        }
                                        else
                                        {
                                            item.ErrorMsg = "";
                                            item.FileId = resp.Response.id;
                                            item.Video = resp.Response.url;
                                            item.VideoStatus = "0";
                                            UpdateItem(item);
                                        }
                                    }
                                    else
                                    {
                                        Renrafen.CommonUtil.Log.WriteLog("视频上传失败，pddGoodsVideoUploadResponse为空");
                                        item.ErrorMsg = "视频上传失败，pddGoodsVideoUploadResponse为空";
                                        UpdateItem(item);
                                    }
                                }
                                else
                                {
                                    item.ErrorMsg = "抓取失败，请检查链接是否正确或链接是否有视频";
                                    UpdateItem(item);
                                }
                            }
                        }
                    }
                }
            }
            return seleceGoodList;
        }


        private static string SafeFileName(string name)
        {
            if (name == null)
            {
                return string.Empty;
            }
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// 上传产商品视频
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object UploadVideo(params object[] parms)
        {
            //选择的数据
            List<Sp_pddItem> seleceGoodList = parms[0] as List<Sp_pddItem>;
            foreach (Sp_pddItem item in seleceGoodList)
            {
                //校验视频是否存在

                if (!string.IsNullOrEmpty(item.Video) && System.IO.File.Exists(item.Video))
                {
                    //上传视频
                    TELBEVEL.Request.pddGoodsVideoUploadRequest req = new TELBEVEL.Request.pddGoodsVideoUploadRequest();
                    req.VideoPath = item.Video;
                    TELBEVEL.Response.pddGoodsVideoUploadResponse resp = ToolServer.Pdd.Item.pddGoodsVideoUpload(req, item.ShopId);
                    if (resp != null)
                    {
                        if (resp.errorResponse != null && !string.IsNullOrEmpty(resp.errorResponse.error_msg))
                        {
                            item.ErrorMsg = resp.errorResponse.error_msg;
                            UpdateItem(item);
                            continue;
                        }
                        else if (resp.Response != null && !string.IsNullOrEmpty(resp.Response.url))
                        {
                            //可以先存在拼多多获取商品详情请求
                            TELBEVEL.Request.pddGoodsDetailGetRequest detailReq = new TELBEVEL.Request.pddGoodsDetailGetRequest();
                            detailReq.GoodsId = item.commitId;
                            TELBEVEL.Response.pddGoodsDetailGetResponse detailRep = ToolServer.Pdd.Item.pddGoodsDetailGet(detailReq, item.ShopId);
                            if (detailRep == null || detailRep.Response == null)
                            {
                                item.ErrorMsg = "获取商品详情失败";
                                UpdateItem(item);
                                continue;
                            }
                            string carousel_gallery = "";
                            carousel_gallery += "[";
                            string detail_gallery = "";
                            detail_gallery += "[";
                            foreach (string pic in detailRep.Response.carousel_gallery_list)
                            {
                                carousel_gallery = carousel_gallery + "\"" + pic + "\"" + ",";
                            }
                            carousel_gallery = carousel_gallery.Trim(',');
                            carousel_gallery += "]";
                            foreach (string pic in detailRep.Response.detail_gallery_list)
                            {
                                detail_gallery = detail_gallery + "\"" + pic + "\"" + ",";
                            }
                            detail_gallery = detail_gallery.Trim(',');
                            detail_gallery += "]";
                            TELBEVEL.Request.pddGoodsInformationUpdateRequest updateReq = new TELBEVEL.Request.pddGoodsInformationUpdateRequest();
                            updateReq.goods_id = item.commitId;
                            updateReq.carousel_gallery = carousel_gallery;
                            updateReq.detail_gallery = detail_gallery;
                            updateReq.customer_num = "2";
                            updateReq.order_limit = "999999";
                            updateReq.buy_limit = "999999";
                            updateReq.carousel_video = "[{\"file_id\":" + resp.Response.id + ",\"video_url\":\"" + resp.Response.url + "\"}]";
                            TELBEVEL.Response.pddGoodsInformationUpdateResponse updateRep = ToolServer.Pdd.Item.pddGoodsInformationUpdate(updateReq, item.ShopId);
                            if (updateRep != null && updateRep.goods_update_response != null && DataConvert.ToBoolean(updateRep.goods_update_response.is_success))
                            {
                                //删除文件路径
                                string filePath = item.Video;
                                try
                                {
                                    System.IO.File.Delete(filePath);
                                }
                                catch (Exception)
                                {
                                }
                                item.ErrorMsg = "上传成功";
                                item.Video = resp.Response.url;
                                UpdateItem(item);
                            }
                            else if (updateRep != null && updateRep.errorResponse != null && !string.IsNullOrEmpty(updateRep.errorResponse.error_msg))
                            {
                                item.ErrorMsg = updateRep.errorResponse.error_msg;
                                UpdateItem(item);
                            }
                            else
                            {
                                item.ErrorMsg = "商品修改失败,未知原因";
                                UpdateItem(item);
                            }
                        }
                    }
                    else
                    {
                        item.ErrorMsg = "视频上传失败,未知原因";
                        UpdateItem(item);
                    }
                }
            }
            return seleceGoodList;
        }
        /// <summary>
        /// 生成视频
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object CreateVideo(params object[] parms)
        {
            List<Sp_pddItem> seleceGoodList = parms[0] as List<Sp_pddItem>;
            string bgm = DataConvert.ToString(parms[1]);
            CreateVideoUtil.CreateVideoEntity entity = new CreateVideoUtil.CreateVideoEntity();
            entity.bgm = bgm;
            entity.size = 400;
            string videoPath = ToolServer.ConfigData.GetUserConfig("CreateVideo", "CreateVideoPath", "CreateVideoPath", "");
            //未配置路径使用默认路径
            if (string.IsNullOrEmpty(videoPath))
            {
                videoPath = AppConfig.CurrentDomainDirectory + "videoPic";
            }
            if (!System.IO.Directory.Exists(videoPath))
            {
                System.IO.Directory.CreateDirectory(videoPath);
            }
            videoPath = videoPath + System.IO.Path.DirectorySeparatorChar;
            if (seleceGoodList != null)
            {
                foreach (Sp_pddItem item in seleceGoodList)
                {
                    entity.newPicPath = videoPath + item.commitId;
                    if (!System.IO.Directory.Exists(entity.newPicPath))
                    {
                        System.IO.Directory.CreateDirectory(entity.newPicPath);
                    }
                    string newFile = videoPath + item.commitId + System.IO.Path.DirectorySeparatorChar + item.commitId + ".mp4";
                    if (System.IO.File.Exists(newFile))
                    {
                        try
                        {
                            System.IO.File.Delete(newFile);
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(ex);
                        }
                    }
                    //获取商品详情，爬取主图
                    TELBEVEL.Request.pddGoodsDetailGetRequest detailReq = new TELBEVEL.Request.pddGoodsDetailGetRequest();
                    detailReq.GoodsId = item.commitId;
                    TELBEVEL.Response.pddGoodsDetailGetResponse detailRep = ToolServer.Pdd.Item.pddGoodsDetailGet(detailReq, item.ShopId);
                    if (detailRep != null && detailRep.Response != null)
                    {
                        try
                        {
                            entity.imagePahtList = detailRep.Response.carousel_gallery_list;
                            entity.videoPath = newFile;
                            CreateVideoUtil.CreateVideoUtil.CreathVideo(entity);
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(ex);
                        }
                        if (System.IO.File.Exists(newFile))
                        {
                            item.Video = newFile;
                            item.ErrorMsg = "";
                            UpdateItem(item);
                            //上传视频
                            TELBEVEL.Request.pddGoodsVideoUploadRequest req = new TELBEVEL.Request.pddGoodsVideoUploadRequest();
                            req.VideoPath = item.Video;
                            TELBEVEL.Response.pddGoodsVideoUploadResponse resp = ToolServer.Pdd.Item.pddGoodsVideoUpload(req, item.ShopId);
                            if (resp != null)
                            {
                                if (resp.errorResponse != null && !string.IsNullOrEmpty(resp.errorResponse.error_msg))
                                {
                                    Renrafen.CommonUtil.Log.WriteLog(resp.errorResponse.error_msg);
                                    item.ErrorMsg = resp.errorResponse.error_msg;
                                    UpdateItem(item);
                                }
                                else
                                {
                                    item.ErrorMsg = "";
                                    item.FileId = resp.Response.id;
                                    item.Video = resp.Response.url;
                                    item.VideoStatus = "0";
                                    UpdateItem(item);
                                }
                            }
                            else
                            {
                                Renrafen.CommonUtil.Log.WriteLog("视频上传失败，pddGoodsVideoUploadResponse为空");
                                item.ErrorMsg = "视频上传失败，pddGoodsVideoUploadResponse为空";
                                UpdateItem(item);
                            }
                        }
                        else
                        {
                            item.ErrorMsg = "生成失败，请重试";
                            UpdateItem(item);
                        }
                    }
                }
            }
            return seleceGoodList;
        }
        /// <summary>
        /// 视频绑定商品
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object UpdateItem(params object[] parms)
        {
            //选择的数据
            List<Sp_pddItem> seleceGoodList = parms[0] as List<Sp_pddItem>;
            foreach (Sp_pddItem item in seleceGoodList)
            {
                //是否可以绑定
                if (string.IsNullOrEmpty(item.VideoStatus) || item.VideoStatus == "100" || item.VideoStatus == "101" || item.VideoStatus == "-1" || item.VideoStatus == "3")
                {
                    item.ErrorMsg = "当前状态无法上传";
                    UpdateItem(item);
                    continue;
                }
                else
                {
                    //每次点击刷新视频状态
                    TELBEVEL.Request.pddGoodsFileInfoGetRequest req1 = new TELBEVEL.Request.pddGoodsFileInfoGetRequest();
                    req1.url_list = "[\"" + item.Video + "\"]";
                    TELBEVEL.Response.pddGoodsFileInfoGetResponse resp1 = ToolServer.Pdd.Item.pddGoodsFileInfoGet(req1, item.ShopId);
                    if (resp1 != null && resp1.Response != null && resp1.Response.list != null && resp1.Response.list.Count > 0 && !string.IsNullOrEmpty(resp1.Response.list[0].status))
                    {
                        item.VideoStatus = resp1.Response.list[0].status;
                        UpdateItem(item);
                    }
                    else
                    {
                        item.ErrorMsg = "视频状态刷新出错";
                        UpdateItem(item);
                        continue;
                    }
                    if (item.VideoStatus == "2")//检查视频状态
                    {
                        //检查视频是不是从这个产品上传的
                        TELBEVEL.Request.pddGoodsGetRelationRequest req2 = new TELBEVEL.Request.pddGoodsGetRelationRequest();
                        req2.pdd_goods_id = "[" + item.commitId + "]";
                        TELBEVEL.Response.pddGoodsGetRelationResponse resp2 = ToolServer.Pdd.Item.pddGoodsGetRelation(req2, item.ShopId);
                        if (resp2 != null && resp2.Response != null && resp2.Response.Count>0)
                        {
                            //上传
                            //可以先存在拼多多获取商品详情请求
                            TELBEVEL.Request.pddGoodsDetailGetRequest detailReq = new TELBEVEL.Request.pddGoodsDetailGetRequest();
                            detailReq.GoodsId = item.commitId;
                            TELBEVEL.Response.pddGoodsDetailGetResponse detailRep = ToolServer.Pdd.Item.pddGoodsDetailGet(detailReq, item.ShopId);
                            if (detailRep == null || detailRep.Response == null)
                            {
                                item.ErrorMsg = "获取商品详情失败";
                                UpdateItem(item);
                                continue;
                            }
                            string carousel_gallery = "";
                            carousel_gallery += "[";
                            string detail_gallery = "";
                            detail_gallery += "[";
                            foreach (string pic in detailRep.Response.carousel_gallery_list)
                            {
                                carousel_gallery = carousel_gallery + "\"" + pic + "\"" + ",";
                            }
                            carousel_gallery = carousel_gallery.Trim(',');
                            carousel_gallery += "]";
                            foreach (string pic in detailRep.Response.detail_gallery_list)
                            {
                                detail_gallery = detail_gallery + "\"" + pic + "\"" + ",";
                            }
                            detail_gallery = detail_gallery.Trim(',');
                            detail_gallery += "]";
                            TELBEVEL.Request.pddGoodsInformationUpdateRequest updateReq = new TELBEVEL.Request.pddGoodsInformationUpdateRequest();
                            updateReq.goods_id = item.commitId;
                            updateReq.carousel_gallery = carousel_gallery;
                            updateReq.detail_gallery = detail_gallery;
                            updateReq.customer_num = "2";
                            updateReq.order_limit = "999999";
                            updateReq.buy_limit = "999999";
                            updateReq.carousel_video = "[{\"file_id\":" + item.FileId + ",\"video_url\":\"" + item.Video + "\"}]";
                            TELBEVEL.Response.pddGoodsInformationUpdateResponse updateRep = ToolServer.Pdd.Item.pddGoodsInformationUpdate(updateReq, item.ShopId);


                            if (updateRep != null && updateRep.goods_update_response != null && DataConvert.ToBoolean(updateRep.goods_update_response.is_success))
                            {
                                item.VideoStatus = "101";
                                UpdateItem(item);
                            }
                            else if (updateRep != null && updateRep.errorResponse != null)
                            {
                                item.ErrorMsg = updateRep.errorResponse.error_msg;
                                UpdateItem(item);
                            }
                            else
                            {
                                item.ErrorMsg = "上传失败，updateResponse为空";
                                UpdateItem(item);
                            }
                        }
                        else
                        {
                            item.ErrorMsg = "当前商品不是通过官方api上传，请手动上传商品。";
                        }
                    }
                    else
                    {
                        item.ErrorMsg = "当前状态视频无法上传";
                        UpdateItem(item);
                        continue;
                    }
                }
            }
            return seleceGoodList;
        }
        /// <summary>
        /// 刷新视频状态
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object FlushItemVideoStatus(params object[] parms)
        {
            //选择的数据
            List<Sp_pddItem> selectGoodList = parms[0] as List<Sp_pddItem>;
            foreach (Sp_pddItem item in selectGoodList)
            {
                //是否可以绑定
                if (string.IsNullOrEmpty(item.VideoStatus) || item.VideoStatus == "100" || item.VideoStatus == "101" || item.VideoStatus == "-1" || item.VideoStatus == "3")
                {
                    item.ErrorMsg = "当前状态无需刷新";
                    UpdateItem(item);
                    continue;
                }
                else
                {
                    //每次点击刷新视频状态
                    TELBEVEL.Request.pddGoodsFileInfoGetRequest req1 = new TELBEVEL.Request.pddGoodsFileInfoGetRequest();
                    req1.url_list = "[\"" + item.Video + "\"]";
                    TELBEVEL.Response.pddGoodsFileInfoGetResponse resp1 = ToolServer.Pdd.Item.pddGoodsFileInfoGet(req1, item.ShopId);
                    if (resp1 != null && resp1.Response != null && resp1.Response.list != null && resp1.Response.list.Count > 0 && !string.IsNullOrEmpty(resp1.Response.list[0].status))
                    {
                        item.VideoStatus = resp1.Response.list[0].status;
                        UpdateItem(item);
                    }
                    else
                    {
                        item.ErrorMsg = "视频状态刷新出错";
                        UpdateItem(item);
                        continue;
                    }
                }
            }
            return selectGoodList;
        }
        /// <summary>
        /// 获取商品列表（带视频状态）
        /// </summary>
        /// <param name="shopid"></param>
        /// <param name="status"></param>
        /// <param name="goodsName"></param>
        /// <param name="videoStatus"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, string videoStatus)
        {
            return _orderListService.GetItemsByInfo(shopid, status, goodsName, videoStatus);
        }
        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="shopid"></param>
        /// <param name="status"></param>
        /// <param name="goodsName"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName)
        {
            return GetItemsByInfo(shopid, status, goodsName, "");
        }
        //批量删除商品
        public object DelGoods(params object[] parms)
        {
            IList<Sp_pddItem> selectGoodList = parms[0] as IList<Sp_pddItem>;
            string mall_id = Renrafen.CommonUtil.DataConvert.ToString(parms[1]);
            string creator = Renrafen.CommonUtil.DataConvert.ToString(parms[2]);
            string creator_id = Renrafen.CommonUtil.DataConvert.ToString(parms[3]);
            goodIdAndInfoDic = new Dictionary<string, string>();
            foreach (Sp_pddItem item in selectGoodList)
            {
                TELBEVEL.goodsLimitDeleteRequest req = new TELBEVEL.goodsLimitDeleteRequest();
                req.mall_id = mall_id;
                TELBEVEL.goodsLimitDeleteResponse result = jalrero.PDDZhuliItem.Common.PDDZhuliUtil.goodsLimitDelete(req, item.ShopId);
                if (result != null && !string.IsNullOrEmpty(result.Result))
                {
                    TELBEVEL.goodsDeleteRequest reqOK = new TELBEVEL.goodsDeleteRequest();
                    reqOK.creator = creator;
                    reqOK.creator_id = creator_id;
                    reqOK.goods_id = item.commitId;
                    reqOK.mall_id = mall_id;
                    TELBEVEL.goodsDeleteResponse resultOK = jalrero.PDDZhuliItem.Common.PDDZhuliUtil.goodsDelete(reqOK, item.ShopId);
                    if (resultOK != null && DataConvert.ToBoolean(resultOK.success))
                    {
                        item.Is_onsale = 2;
                        //更行数据库
                        _orderListService.UpdateItem(item);
                    }
                    else if (resultOK != null)
                    {
                        if (!string.IsNullOrEmpty(resultOK.error_msg))
                        {
                            goodIdAndInfoDic[item.commitId] = resultOK.error_msg;
                        }
                        else
                        {
                            goodIdAndInfoDic[item.commitId] = resultOK.Body;
                        }
                    }
                    else
                    {
                        goodIdAndInfoDic[item.commitId] = "接口返回为空";
                    }
                }
                else
                {
                    if (result == null)
                    {
                        goodIdAndInfoDic[item.commitId] = "批量删除失败goodsLimitDeleteResponse为空";
                    }
                    else
                    {
                        goodIdAndInfoDic[item.commitId] = "批量删除失败goodsLimitDeleteResponse:" + result.Body;
                    }
                }
            }
            return goodIdAndInfoDic;
        }
        //批量删除商品
        public object DelGoods(IList<Sp_pddItem> selectGoodList, string mall_id, string creator, string creator_id)
        {
            _view = new ProgressBarView(selectGoodList.Count);
            _view.Show();
            updateProgress = new UpdateProgressBar(SetTextMessage);
            rowIndex = 0;
            totalNum = selectGoodList.Count;
            //保存
            object[] parms = { selectGoodList, mall_id, creator, creator_id };
            goodIdAndInfoDic = new Dictionary<string, string>();
            //创建线程下载
            oThread = new Thread(new ParameterizedThreadStart(DelGoodsThread));
            oThread.IsBackground = true;
            oThread.Start(parms);
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);
            while (oThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            _view.Close();
            return goodIdAndInfoDic;
        }


        /// <summary>
        /// 删除商品多线程下载
        /// </summary>
        /// <param name="obj"></param>
        private void DelGoodsThread(object obj)
        {
            object[] parms = obj as object[];
            IList<Sp_pddItem> selectGoodList = parms[0] as IList<Sp_pddItem>;
            string mall_id = Renrafen.CommonUtil.DataConvert.ToString(parms[1]);
            string creator = Renrafen.CommonUtil.DataConvert.ToString(parms[2]);
            string creator_id = Renrafen.CommonUtil.DataConvert.ToString(parms[3]);
            goodIdAndInfoDic = new Dictionary<string, string>();
            goodIdAndInfoDic = new Dictionary<string, string>();
            foreach (Sp_pddItem item in selectGoodList)
            {
                updateProgress(rowIndex, "共" + totalNum + "条,正在下架第" + (rowIndex + 1) + "条");
                try
                {
                    TELBEVEL.goodsLimitDeleteRequest req = new TELBEVEL.goodsLimitDeleteRequest();
                    req.mall_id = mall_id;
                    TELBEVEL.goodsLimitDeleteResponse result = jalrero.PDDZhuliItem.Common.PDDZhuliUtil.goodsLimitDelete(req, item.ShopId);
                    if (result != null && !string.IsNullOrEmpty(result.Result))
                    {
                        TELBEVEL.goodsDeleteRequest reqOK = new TELBEVEL.goodsDeleteRequest();
                        reqOK.creator = creator;
                        reqOK.creator_id = creator_id;
                        reqOK.goods_id = item.commitId;
                        reqOK.mall_id = mall_id;
                        TELBEVEL.goodsDeleteResponse resultOK = jalrero.PDDZhuliItem.Common.PDDZhuliUtil.goodsDelete(reqOK, item.ShopId);
                        if (resultOK != null && DataConvert.ToBoolean(resultOK.success))
                        {
                            item.Is_onsale = 2;
                            //更行数据库
                            _orderListService.UpdateItem(item);
                        }
                        else if (resultOK != null)
                        {
                            if (!string.IsNullOrEmpty(resultOK.error_msg))
                            {
                                goodIdAndInfoDic[item.commitId] = resultOK.error_msg;
                            }
                            else
                            {
                                goodIdAndInfoDic[item.commitId] = resultOK.Body;
                            }
                        }
                        else
                        {
                            goodIdAndInfoDic[item.commitId] = "接口返回为空";
                        }
                    }
                    else
                    {
                        if (result == null)
                        {
                            goodIdAndInfoDic[item.commitId] = "批量删除失败goodsLimitDeleteResponse为空";
                        }
                        else
                        {
                            goodIdAndInfoDic[item.commitId] = "批量删除失败goodsLimitDeleteResponse:" + result.Body;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Renrafen.CommonUtil.Log.WriteLog(ex);
                    goodIdAndInfoDic[item.commitId] = "修改错误:" + ex.Message;
                }
                finally
                {
                    rowIndex++;
                }
            }
        }
        private IUploadPresenter UploadPresenter
        {
            get
            {
                if (_uploadPresenter == null)
                {
                    _uploadPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IUploadPresenter>();
                }

                return _uploadPresenter;
            }
            set
            {
                _uploadPresenter =value;
            }
        }
        /// <summary>
        /// 上传淘宝商品
        /// </summary>
        /// <param name="ItemIdList"></param>
        public void UploadItem(List<string> ItemIdList)
        {
            UploadPresenter.UploadItem(ItemIdList);
        }

        public Sp_pddItem GetItemById(string goodid)
        {
            return _orderListService.GetItemById(goodid);
        }

        public IList<Sp_pddItem> GetItemsByGoodsName(string goodsName)
        {
            return _orderListService.GetItemsByGoodsName(goodsName);
        }


        public CatchEntity GetVDEntity(string goodid, Sys_shop shop)
        {
            try
            {
                string numid = goodid;
                VdianSdk.Request.Product.VGetProductItemRequest reqItem = new VdianSdk.Request.Product.VGetProductItemRequest();
                reqItem.ItemId = numid;
                reqItem.ApiVersion = "1.0";
                VdianSdk.Response.Product.VGetProductItemResponse rspItem = ToolServer.VDian.Order.VGetProductItem(reqItem, DataConvert.ToInt(shop.Id));
                VdianSdk.Request.Product.VGetItemDetailRequest reqItemDetail = new VdianSdk.Request.Product.VGetItemDetailRequest();
                reqItemDetail.ItemId = numid;
                reqItemDetail.ApiVersion = "1.0";
                VdianSdk.Response.Product.VGetItemDetailResponse rspItemDetail = ToolServer.VDian.Order.VGetItemDetail(reqItemDetail, DataConvert.ToInt(shop.Id));
                string errorString = string.Empty;
                if (rspItem == null)
                {
                    errorString = "ItemGetResponse请求失败";
                    Log.WriteLog(errorString);
                    _failNum = _failNum + 1;
                    return null;
                }
                if (rspItem.IsError || rspItem.ProductItem == null)
                {
                    errorString = rspItem.Body;
                    if (!string.IsNullOrEmpty(rspItem.Body))
                    {
                        errorString = rspItem.Body;
                    }
                    errorString = errorString + "，NumIid为" + numid;
                    Log.WriteLog(errorString);
                    _failNum = _failNum + 1;
                    return null;
                }

                //将结果保存为工作束model
                CatchEntity catchItem = new CatchEntity();
                //商品标题
                catchItem.goodsName = rspItem.ProductItem.ItemName;
                string contentString = "";
                if (rspItemDetail != null && rspItemDetail.ProductItem != null && rspItemDetail.ProductItem.ProductItem != null)
                {
                    foreach (VdianSdk.Response.Product.Detail_content contenItem in rspItemDetail.ProductItem.ProductItem.detail_contents)
                    {
                        if (contenItem.type == "2")
                        {
                            contentString = contentString + "<img src=\"" + contenItem.url + "\" align=\"absmiddle\">";
                        }
                    }
                }
                catchItem.goodsContent = contentString;
                //图片
                IList<string> imgStringList = new List<string>();
                foreach (string item in rspItem.ProductItem.Images)
                {
                    imgStringList.Add(item);
                }

                catchItem.imgList = imgStringList;

                //线上key
                catchItem.onlinekey = numid;
                catchItem.price = DataConvert.ToDecimal(rspItem.ProductItem.Price);
                catchItem.outerId = rspItem.ProductItem.MerchantCode;

                IList<CatchSku> skuList = new List<CatchSku>();
                foreach (VdianSdk.Domain.Sku.VSku sku in rspItem.ProductItem.Skus)
                {
                    CatchSku catchSku = new CatchSku();
                    catchSku.num = DataConvert.ToInt(sku.Stock);
                    catchSku.price = DataConvert.ToDecimal(sku.Price);

                    catchSku.skuOuterId = sku.Id;

                    if (!string.IsNullOrEmpty(sku.Title))
                    {
                        if (sku.Title.Split(';').Length > 0)
                        {
                            if (sku.Title.Split(';').Length == 1)
                            {
                                catchSku.specs = "颜色:" + sku.Title.Trim().Trim(';').Trim();
                            }
                            else if (sku.Title.Split(';').Length >= 2)
                            {
                                catchSku.specs = "颜色:" + sku.Title.Split(';')[0].Trim().Trim(';').Trim() + ";尺码:" + sku.Title.Split(';')[1].Trim().Trim(';').Trim();
                            }
                        }

                    }
                    catchSku.specs = catchSku.specs.Trim(';');

                    //图片地址
                    catchSku.Img = sku.Img;



                    skuList.Add(catchSku);
                }
                catchItem.skuList = skuList;
                return catchItem;
            }
            catch (Exception ex)
            {

                Log.WriteLog(ex);
                return null;
            }
        }
    }
}
