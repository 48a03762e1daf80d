using System;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 批量抓取：上传的公共属性与抓取地址（每行一个）
    /// </summary>
    public class BatchSnatchView : CommonPropertyView
    {
        private TextBox txtUrls;
        public string sysName;

        public BatchSnatchView(IOrderListPresenter presenter, string sysName)
            : base("批量抓取")
        {
            _presenter = presenter;
            this.sysName = sysName;
            txtUrls = AddText("txtUrls", "抓取地址（每行一个）", "", true);
            AddButtons().Click += delegate { CommonProperty = NewCommonProperty(); };
            CommonProperty = new PDDCommonProperty();
        }

        public string CatchUrls
        {
            get { return txtUrls.Text; }
        }

        public PDDCommonProperty CommonProperty { get; set; }
    }
}
