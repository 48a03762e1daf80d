using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using OrderPresenter;
using App.OrderCheck;
using ToolBox.Business.Orders;
using Views.Notice;


namespace OrderLinks
{
    internal class OrderPresenter2 : IOrderPresenter, IPresenterBase
    {
        private IOrderCheckService OrderService;
        private OrderDetailView m_OrderDetailView;
        private static IList<string> m_ActiveWorkIds = new List<string>();

        public OrderPresenter2(IOrderCheckService service)
        {
            OrderService = null;
            m_OrderDetailView = null;

            OrderService = service;
        }

        private OrderDetailView OView
        {
            get
            {
                if (m_OrderDetailView == null)
                {
                    m_OrderDetailView = new OrderDetailView();
                    m_OrderDetailView.SetNavigator(this);
                }
                return m_OrderDetailView;
            }
        }

        public void OnOpenOrderUrl(int shopId)
        {
            string url = this.GetOrderUrl(shopId);
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        public void ShowOrderView(NoticeView dplarg)
        {
            if (dplarg == null)
            {
                return;
            }
            this.OView.ShowOrder(dplarg);
            m_OrderDetailView = null;
        }

        public string GetOrderUrl(int shopId)
        {
            return this.OrderService.GetOrderUrl(shopId);
        }

        public bool NeedOrderHighVer(string workId, string orderSn,bool showmsg)
        {
            if (string.IsNullOrEmpty(workId))
            {
                return true;
            }
            workId = workId.ToUpper().Trim();
            if (m_ActiveWorkIds.Contains(workId))
            {
                return false;
            }
            string jsonrs = string.Empty;
            bool v = this.OrderService.NeedOrderHighVer(workId, out jsonrs);
            if (!v)
            {
                m_ActiveWorkIds.Add(workId);
                return false;
            }

            bool iswhitelist = this.OrderService.InWhiteList();
            if (iswhitelist)
            {
                m_ActiveWorkIds.Add(workId);
                return false;
            }

            if (showmsg)
            {
                NoticeView dplarg = new NoticeView();
                dplarg.SetSortOrder(0);
                dplarg.SetEnabled(true);
                dplarg.SetName(workId);
                dplarg.Title = "升级提醒";

                string vstr = string.Format("订单{0}信息已经丢到云端，需要升级米大师Pro才可查看！店铺订单信息丢到云端给卖家带来的好处，请花2分钟了解一下，点击查看：{1}。{2}点击升级大赚宝 {1} 并且丢弃云端订单数据。{2}{2}点击升级：{1}，如有疑问请联系客服了解。", orderSn, jsonrs, Environment.NewLine);
                dplarg.SetSubtitle(vstr);

                this.ShowOrderView(dplarg);
            }
            return true;
        }
    }
}
