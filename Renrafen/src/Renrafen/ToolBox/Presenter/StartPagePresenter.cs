using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IPresenter;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 起始页展示器
    /// </summary>
    class StartPagePresenter : IStartPagePresenter, IPresenterBase
    {
        #region 属性与字段
        /// <summary>
        /// 起始页服务
        /// </summary>
        IStartPageService _startPageService = null;
        /// <summary>
        /// 起始页视图
        /// </summary>
        IStartPageView _startPageView = null;
        /// <summary>
        /// 订购页面展示器
        /// </summary>
        IChargePresenter _chargePresenter = null;
        /// <summary>
        /// 获取网店平台弹框
        /// </summary>
        IShopSelectSysView _shopSelectSysView = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="startPageService">服务接口</param>
        /// <param name="startPageView">视图</param>
        /// <param name="shopSelectSysView"></param>
        public StartPagePresenter(IStartPageService startPageService, IStartPageView startPageView, IShopSelectSysView shopSelectSysView)
        {
            _startPageService = startPageService;
            _startPageView = startPageView;
            _startPageView.Presenter = this;
            _shopSelectSysView = shopSelectSysView;
            // Shop-state check results arrive asynchronously through this handler and are passed
            // on to the view.
            _startPageService.CheckFinished += new CheckFinished(_startPageService_CheckFinished);

        }

        /// <summary>
        /// 订购展示器
        /// </summary>
        private IChargePresenter ChargePresenter
        {
            get
            {
                // Resolved on first use, not in the constructor.
                if (_chargePresenter == null)
                {
                    _chargePresenter = ObjectGetter.GetPresenter<IChargePresenter>();
                }
                return _chargePresenter;
            }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 起始展示页面展示器
        /// </summary>
        public System.Windows.Forms.UserControl StartPageView
        {
            get
            {
                // Null if the view passed in is not a UserControl.
                return _startPageView as UserControl;
            }
        }

        #region 用户动作相关事件
        /// <summary>
        ///工具单击时;
        /// </summary>
        /// <param name="toolCode">工具Code</param>
        /// <param name="parms">工具参数</param>
        public void OnToolClick(string toolCode, string[] parms)
        {
            // Exact, case-sensitive match. Only these three codes are handled here; every other
            // code is passed to the main presenter.
            if (toolCode == "ADDSHOP")
            {
                AddNewShop();
            }
            else if (toolCode == "EDITSHOP")
            {
                int shopId = 0;
                // parms[0] is the shop id. A missing id, or one that converts to 0 or less, is
                // silently ignored.
                if (parms != null && parms.Length > 0)
                {
                    shopId = CommonUtil.DataConvert.ToInt(parms[0]);
                }
                if (shopId > 0)
                {
                    OnViewShop(shopId);
                }
            }
            else if (toolCode == "ORDERSHOP")
            {
                int shopId = 0;
                if (parms != null && parms.Length > 0)
                {
                    shopId = CommonUtil.DataConvert.ToInt(parms[0]);
                }
                if (shopId > 0)
                {
                    OnOrderShop(shopId);
                }
            }
            else
            {
                // The main presenter gets an empty tool name and only the code identifies the
                // tool.
                string toolName = string.Empty;
                Renrafen.ToolBox.IPresenter.IMainPresenter mainPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IMainPresenter>();
                mainPresenter.OpenTool(toolCode, toolName, parms);
            }



        }
        #endregion
        #region 起始展示页相关事件
        /// <summary>
        ///初始化视图;
        /// </summary>

        public void InitialStartPageView()
        {
            // 0 lists every shop and starts a state check for all of them.
            InitialShopView(0);

            //其他工具
            IList<ToolViewEntity> tools = _startPageService.GetOtherTools();
            _startPageView.DisplayOtherTools(tools);
            //新闻
            string url = CommonUtil.AppConfig.GetConfig("AppConfig", "Url", "notice");
            _startPageView.DisplayNews(url);

            //温馨提示
            IList<Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity> toolTips = this._startPageService.GetToolTips();
            _startPageView.DisplayToolTips(toolTips);
        }

        /// <summary>
        ///工具单击时;
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="toolName">工具名称</param>
        public void OnToolsClick(string toolCode, string toolName)
        {
            Renrafen.ToolBox.IPresenter.IMainPresenter mainPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IMainPresenter>();
            mainPresenter.OpenTool(toolCode, toolName, null);
        }


        #region 订单/上传/编辑等事件
        /// <summary>
        /// 订阅网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public void OnOrderShop(int shopId)
        {
            ChargePresenter.OnOpenOrderUrl(shopId);

        }


        /// <summary>
        ///刷新基础数据;
        /// </summary>
        /// <param name="shopId"></param>
        public void OnRefreshBaseData(int shopId)
        {
            Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshShopBaseData(shopId);

            // Redisplays the list but rechecks the state of this shop only.
            InitialShopView(shopId);
        }

        #region 添加网店
        /// <summary>
        /// 添加新网店
        /// </summary>
        /// <param name="sysIds">可选择的网店平台</param>
        /// <returns>true添加成功</returns>
        public bool AddNewShopBySys(int[] sysIds)
        {
            IList<CommonUtil.BeanWithImg> sysList = null;
            // A null or empty array offers every platform.
            if (sysIds == null || sysIds.Length <= 0)
            {
                sysList = _startPageService.GetSysList();
            }
            else
            {
                sysList = _startPageService.GetSysListBySys(sysIds);
            }

            // With no platform to choose from, no dialog is shown and false is returned.
            if (sysList.Count > 0)
            {
                return AddNewShop(sysList);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 添加新网店
        /// </summary>
        /// <returns></returns>
        private bool AddNewShop(IList<CommonUtil.BeanWithImg> listSys)
        {
            // The dialog returns the chosen platform id. A value of 0 or less means nothing was
            // chosen.
            int sysId = _shopSelectSysView.ShowViewUseDialog(listSys);

            if (sysId <= 0)
            {
                return false;
            }

            ShopPresenterTypeEnum PresenterType = GetShopPresenterType(sysId);
            if (PresenterType != ShopPresenterTypeEnum.None)
            {
                // The shop presenter is looked up by the enum member's name, so each member name
                // must match a registered presenter.
                IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(PresenterType.ToString());
                bool result = shopPresenter.AddNewPddShop();
                if (result)
                {
                    // After a successful add, the whole list is rebuilt and every shop is
                    // rechecked.
                    InitialShopView(0);
                }
                return result;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 添加网店
        /// </summary>
        /// <returns></returns>
        public bool AddNewShop()
        {
            IList<CommonUtil.BeanWithImg> sysList = _startPageService.GetSysList();

            if (sysList.Count > 0)
            {
                return AddNewShop(sysList);
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 查看网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public void OnViewShop(int shopId)
        {
            Sys_shop shopEntity = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
            // An unknown id does nothing.
            if (shopEntity == null)
            {
                return;
            }
            ShopPresenterTypeEnum PresenterType = GetShopPresenterType(shopEntity.Sysid);
            if (PresenterType == ShopPresenterTypeEnum.None)
            {
                return;
            }
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(PresenterType.ToString());
            bool result = shopPresenter.EditShop(shopEntity);
            if (result)
            {
                InitialShopView(shopId);
            }

        }

        /// <summary>
        /// 删除网店
        /// </summary>
        /// <param name="shopId"></param>
        public void OnDelShop(int shopId)
        {
            _startPageService.DelShop(shopId);
            // Refreshes with the deleted shop's id, so only that shop's state check is started.
            InitialShopView(shopId);
        }
        #endregion
        #endregion
        #endregion

        #region 私有方法

        /// <summary>
        /// 获取网店平台的展示器类型
        /// </summary>
        /// <param name="sysId">平台类型</param>
        /// <returns></returns>
        private ShopPresenterTypeEnum GetShopPresenterType(int sysId)
        {
            try
            {
                // Only these Sysid values have their own shop presenter. The cast relies on each
                // enum member's value being equal to its Sysid, so a new platform needs both a
                // member and an entry here.
                if (sysId == 1 || sysId == 2 || sysId == 5 || sysId == 7 || sysId == 8 || sysId == 11 || sysId == 9 || sysId == 12 || sysId == 18 || sysId == 15 || sysId == 10 || sysId == 22 || sysId == 21 || sysId == 20 || sysId == 13)
                {
                    return (ShopPresenterTypeEnum)sysId;
                }
                return ShopPresenterTypeEnum.None;
            }
            catch (Exception e)
            {
                // A failure is logged and treated as an unsupported platform.
                CommonUtil.Log.WriteLog(e);
                return ShopPresenterTypeEnum.None;
            }
        }

        /// <summary>
        /// needRefreshStateInfoShopId 0 checks every shop, and a positive id checks only that shop.
        /// Shops are grouped by SysId so that CheckShopState runs once per platform. For example,
        /// three shops on platform 1 and one on 9 give two calls.
        /// </summary>
        private void InitialShopView(int needRefreshStateInfoShopId)
        {
            System.Collections.Generic.Dictionary<int, IList<ShopViewEntity>> ht = new System.Collections.Generic.Dictionary<int, IList<ShopViewEntity>>();
            IList<ShopViewEntity> allShops = _startPageService.GetShops();
            if (allShops != null && allShops.Count > 0)
            {
                ShopServiceTypeEnum serviceType = ShopServiceTypeEnum.None;
                foreach (ShopViewEntity shop in allShops)
                {
                    serviceType = _startPageService.GetShopServiceType(shop.SysId);
                    // Platforms without a service type get no state check, but they are still
                    // passed to DisplayOrderInfo below.
                    if (serviceType == ShopServiceTypeEnum.None)
                    {
                        continue;
                    }
                    if (needRefreshStateInfoShopId > 0 && needRefreshStateInfoShopId != shop.ShopId)
                    {
                        continue;
                    }
                    int sysId = shop.SysId;
                    IList<ShopViewEntity> notOrderShopEntity = null;
                    if (!ht.ContainsKey(sysId))
                    {
                        notOrderShopEntity = new System.Collections.Generic.List<ShopViewEntity>();
                    }
                    else
                    {
                        notOrderShopEntity = ht[sysId];
                    }
                    notOrderShopEntity.Add(shop);
                    // Stores the list back so a newly created list is kept. Storing an existing
                    // list again has no effect.
                    ht[sysId] = notOrderShopEntity;
                }
            }

            // The view always receives the full, unfiltered list. It is shown before any check
            // starts, and results come later through CheckFinished.
            _startPageView.DisplayOrderInfo(allShops, needRefreshStateInfoShopId);

            //检测网店状态
            foreach (System.Collections.Generic.KeyValuePair<int, IList<ShopViewEntity>> item in ht)
            {
                _startPageService.CheckShopState(item.Value, item.Key);
            }

        }

        void _startPageService_CheckFinished(System.Collections.Generic.Dictionary<int, string> shopCheckInfo)
        {
            _startPageView.DisplayCheckInfo(shopCheckInfo);
        }

        #endregion
    }
}
