using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// Decides whether a function needs a higher paid version and shows the upgrade dialog.
    /// Function codes that passed once are remembered in a static list.
    /// </summary>
    class ChargePresenter : IPresenter.IChargePresenter, IPresenterBase
    {
        #region 字段与属性

        /// <summary>
        /// 所有不需要支付订购的工具 这里定义一个集合类用于工具检查是否需要订购时，
        /// 只会在检查一遍是否要订阅，判断一次信息后，再次打开工具不会去判断是否要订阅
        /// </summary>
        static IList<string> _noNeedOrderHighVerFun = new List<string>();
 

        /// <summary>
        /// 服务接口
        /// </summary>
        IChargeService _service = null;
        /// <summary>
        /// 订购窗口
        /// </summary>
        ChargeView _chargeView = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChargePresenter(IChargeService service)
        {
            _service = service;
        }

        /// <summary>
        ///订购页面;
        /// </summary>
        private ChargeView View
        {
            get
            {
                // The view is created lazily and linked back to this presenter.
                if (_chargeView == null)
                {
                    _chargeView = new ChargeView();
                    _chargeView.Presenter = this;
                }
                return _chargeView;
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 显示订阅页面
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public void OnOpenOrderUrl(int shopId)
        {
            string url = GetOrderUrl(shopId);
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        ///显示订单窗口;
        /// </summary>
        /// <param name="chargeViewEntity"></param>
        public void ShowOrderView(ChargeViewEntity chargeViewEntity)
        {
            if (chargeViewEntity == null)
            {
                return;
            }
            View.ShowUseDialog(chargeViewEntity);
            // Cleared after the modal dialog returns, so the next call builds a fresh window.
            _chargeView = null;

        }


        /// <summary>
        ///查询订购连接;
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public string GetOrderUrl(int shopId)
        {
            return _service.GetOrderUrl(shopId);


        }

        /// <summary>
        ///检查功能是否需要配置和商家高级版
        /// </summary>
        ///  <param name="funCode">功能code</param>
        ///  <param name="funName">功能名称</param>
        /// <param name="showOrderWindow">true时，如果需要高级版，则弹出升级提示窗口</param> 
        ///  <returns></returns>
        public bool NeedOrderHighVer(string funCode, string funName, bool showOrderWindow)
        {
            // An empty or null code counts as needing the higher version. It is never added to the
            // cache.
            if (string.IsNullOrEmpty(funCode))
            {
                return true;
            }

            // Normalised before lookup, so "abc " and "ABC" share one cache entry.
            funCode = funCode.ToUpper().Trim();
            // The static list is shared by all instances and only grows. A code that passed once
            // is not checked again for the rest of the process.
            if (_noNeedOrderHighVerFun.Contains(funCode))
            {
                return false;
            }

            string needVerName = string.Empty;
            bool result = _service.NeedOrderHighVer(funCode, out needVerName);
            if (!result)
            {
                _noNeedOrderHighVerFun.Add(funCode);
                return false;
            }
            //在白名单中直接返回false 不弹出升级窗口
            bool inWhiteList = _service.InWhiteList();
            // A white-listed user is cached the same way as a function that needs no upgrade.
            if (inWhiteList)
            {
                _noNeedOrderHighVerFun.Add(funCode);
                return false;
            }
          
            // Returns true whether or not the dialog is shown. A failing code is not cached, so it
            // is checked again on the next call.
            if (showOrderWindow)
            {
                ChargeViewEntity chargeEntity = new ChargeViewEntity();
                // ShopId 0 because the requirement is about any configured shop, not a specific
                // one.
                chargeEntity.ShopId = 0;
                chargeEntity.NeedPay = true;
                chargeEntity.FunCode = funCode;
                chargeEntity.Title = "升级订购提示";
                StringBuilder chargeInfo = new StringBuilder();
                chargeInfo.Append("功能<");
                chargeInfo.Append(funName);
                chargeInfo.Append(">需要至少一个已配置网店订购了【");
                chargeInfo.Append(needVerName);
                chargeInfo.Append("】后才能使用。");
                chargeInfo.Append(Environment.NewLine);
                chargeInfo.Append("请先升级订购【");
                chargeInfo.Append(needVerName);
                chargeInfo.Append("】，再使用该功能！");
                chargeInfo.Append(Environment.NewLine);
                chargeInfo.Append(Environment.NewLine);
                chargeInfo.Append("若您已将某网店升级为【");
                chargeInfo.Append(needVerName);
                chargeInfo.Append("】，请在起始页下方的网店配置中【刷新】该网店，再单击打开本功能");
                chargeEntity.ChargeInfo = chargeInfo.ToString();
                ShowOrderView(chargeEntity);
            }
            return true;

        }

        #endregion
    }
}
