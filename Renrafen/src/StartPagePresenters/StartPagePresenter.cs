using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Common;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using ShopServices;
using MainView;
using OrderPresenter;
using ImageUseDialog;
using App.MainFrame;
using ProductView;
using TextEntities;
using ShopPresenters;
using StartPagePresenters;

namespace StartPagePresenters
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    internal class StartPagePresenter : IStartPagePresenter, IPresenterBase
    {
        private IShopService m_OtherToolService;
        private IMainView m_ToolHomeView;
        private IOrderPresenter m_OrderPresenter;
        private IImageUseDialogView m_ImageUseDialogView;
            
        public StartPagePresenter(IShopService otherService, IMainView iview, IImageUseDialogView dialogView)
        {
            m_OtherToolService = null;
            m_ToolHomeView = null;
            m_OrderPresenter = null;
            m_ImageUseDialogView = null;

            m_OtherToolService = otherService;
            m_ToolHomeView = iview;
            m_ToolHomeView.Presenter = this;
            m_ImageUseDialogView = dialogView;

            m_OtherToolService.CheckFinished += new CheckFinished(OnCheckFinished);
        }

        private IOrderPresenter OrderPresenter
        {
            get
            {
                if (m_OrderPresenter == null)
                {
                    m_OrderPresenter = ObjectGetter.GetPresenter<IOrderPresenter>();
                }
                return m_OrderPresenter;
            }
        }

        public System.Windows.Forms.UserControl StartPageView
        {
            get 
            {
                return m_ToolHomeView as System.Windows.Forms.UserControl;
            }
        }

        public void OnToolClick(string toolName, string[] vArgs)
        {
            if (toolName == "PDD_ADD_NEW_SHOP")
            {
                this.AddNewShop();
            }
            else if (toolName == "PDD_VIEW_SHOP")
            {
                int shopId = 0;
                if (vArgs != null && vArgs.Length > 0)
                {
                    shopId = DataConvert.ToInt(vArgs[0]);
                }
                if (shopId > 0)
                {
                    this.OnViewShop(shopId);
                }
            }
            else if (toolName == "PDD_VIEW_SHOP_ORDER")
            {
                int shopId = 0;
                if (vArgs != null && vArgs.Length > 0)
                {
                    shopId = DataConvert.ToInt(vArgs[0]);
                }
                if (shopId > 0)
                {
                    this.OnOrderShop(shopId);
                }
            }
            else
            {
                string strNameSpace = string.Empty;

                IMainFramePresenter tp = ObjectGetter.GetPresenter<IMainFramePresenter>();
                tp.OpenTool(toolName, strNameSpace, vArgs);
            }
        }
        
        public void InitialStartPageView()
        {
            this.DisplayShopInfo(0);
            
            IList<ProductViewModel> ls = m_OtherToolService.GetOtherTools();
            m_ToolHomeView.DisplayOtherTools(ls);

            string strNews = AppConfig.GetConfig("ARTICLE", "GXGG1", string.Empty);
            m_ToolHomeView.DisplayNews(strNews);

            IList<DocumentEntity> ltips = m_OtherToolService.GetToolTips();
            m_ToolHomeView.DisplayToolTips(ltips);
        }

        public void OnToolsClick(string toolname, string namespacename)
        {
            IMainFramePresenter tp = ObjectGetter.GetPresenter<IMainFramePresenter>();
            tp.OpenTool(toolname, namespacename, null);
        }

        public void OnOrderShop(int shopId)
        {
            this.OrderPresenter.OnOpenOrderUrl(shopId);
        }

        public void OnRefreshBaseData(int shopId)
        {
            Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshShopBaseData(shopId);
            this.DisplayShopInfo(shopId);
        }

        /// <summary>
        /// 按指定平台店铺添加
        /// </summary>
        /// <returns></returns>
        public bool AddNewShopBySys(int[] syss)
        {
            IList<BeanWithImg> ls = null;
            if (syss == null || syss.Length <= 0)
            {
                ls = m_OtherToolService.GetSysList();
            }
            else
            {
                ls = m_OtherToolService.GetSysListBySys(syss);
            }
            if (ls.Count > 0)
            {
                return this.AddNewShop(ls);
            }
            else
            {
                return false;
            }
        }

        private bool AddNewShop(IList<BeanWithImg> viewdatas)
        {
            int sysid = m_ImageUseDialogView.ShowViewUseDialog(viewdatas);
            if (sysid <= 0)
            {
                return false;
            }
            else
            {
                ShopPresenterTypeEnum spppname = GetPresenterName(sysid);
                if (spppname == ShopPresenterTypeEnum.None)
                {
                    return false;
                }
                IShopPresenter rsp = ObjectGetter.GetPresenterByName<IShopPresenter>(spppname.ToString());
                bool v = rsp.AddNewPddShop();
                if (v)
                {
                    this.DisplayShopInfo(0);
                }
                return v;
            }
        }

        public bool AddNewShop()
        {
            IList<BeanWithImg> viewdatas = m_OtherToolService.GetSysList();
            if (viewdatas.Count > 0)
            {
                return this.AddNewShop(viewdatas);
            }
            else
            {
                return false;
            }
        }

        public void OnViewShop(int id)
        {
            Sys_shop shop = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(id);
            if (shop == null)
            {
                return;
            }
            ShopPresenterTypeEnum spppname = GetPresenterName(shop.Sysid);
            if (spppname == ShopPresenterTypeEnum.None)
            {
                return;
            }
            IShopPresenter rsp = ObjectGetter.GetPresenterByName<IShopPresenter>(spppname.ToString());
            bool v = rsp.EditShop(shop);
            if (v)
            {
                this.DisplayShopInfo(id);
            }
        }
        public void OnDelShop(int id)
        {
            m_OtherToolService.DelShop(id);
            this.DisplayShopInfo(id);
        }

        private ShopPresenterTypeEnum GetPresenterName(int sysid)
        {
            try
            {
                switch (sysid)
                {
                    case 1:
                    case 2:
                    case 5:
                    case 7:
                    case 8:
                    case 11:
                    case 9:
                    case 12:
                    case 18:
                    case 15:
                    case 10:
                    case 22:
                    case 21:
                    case 20:
                    case 13:
                        return (ShopPresenterTypeEnum)sysid;
                }
                return ShopPresenterTypeEnum.None;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return ShopPresenterTypeEnum.None;
            }
        }

        private void DisplayShopInfo(int shopid)
        {
            Dictionary<int, IList<ShopViewEntity>> dic = new Dictionary<int, IList<ShopViewEntity>>();
            IList<ShopViewEntity> ls = m_OtherToolService.GetShops();
            if (ls != null && ls.Count > 0)
            {
                ShopServiceTypeEnum sst = ShopServiceTypeEnum.None;
                int sysid;
                IList<ShopViewEntity> lls;
                foreach (ShopViewEntity item in ls)
                {
                    sst = m_OtherToolService.GetShopServiceType(item.SysId);
                    if (sst == ShopServiceTypeEnum.None)
                    {
                        continue;
                    }
                    if (shopid > 0)
                    {
                        if (shopid != item.ShopId)
                        {
                            continue;
                        }
                    }
                    sysid = item.SysId;
                    lls = null;
                    if (!dic.ContainsKey(sysid))
                    {
                        lls = new List<ShopViewEntity>();
                    }
                    else
                    {
                        lls = dic[sysid];
                    }
                    lls.Add(item);
                    dic[sysid] = lls;
                }
            }
            m_ToolHomeView.DisplayOrderInfo(ls, shopid);

            foreach (KeyValuePair<int, IList<ShopViewEntity>> item in dic)
            {
                m_OtherToolService.CheckShopState(item.Value, item.Key);
            }
            
        }

        #region Event
        private void OnCheckFinished(Dictionary<int, string> dic)
        {
            m_ToolHomeView.DisplayCheckInfo(dic); 
        }
        #endregion
    }
}
