using System.Drawing;
using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 复制拼多多店铺（其选项随复制店铺的作业补上）
    /// </summary>
    public class CopyShopView : XtraForm
    {
        public IOrderListPresenter _presenter;

        public CopyShopView()
        {
            Text = "复制店铺";
            ClientSize = new Size(320, 100);
            DialogButtons.Add(this, 60);
        }

        public void InitShop()
        {
        }

        public string FromShopId { get; set; }

        public PDDCommonProperty CommonProperty { get; set; }
    }
}
