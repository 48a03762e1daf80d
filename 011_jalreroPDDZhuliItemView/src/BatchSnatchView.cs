using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 批量抓取：抓取地址（每行一个）与上传的公共属性（公共属性随抓取的作业补上）
    /// </summary>
    public class BatchSnatchView : XtraForm
    {
        private IOrderListPresenter _presenter;
        private TextBox txtUrls = new TextBox { Location = new Point(12, 12), Size = new Size(416, 200), Multiline = true, ScrollBars = ScrollBars.Vertical };
        public string sysName;

        public BatchSnatchView(IOrderListPresenter presenter, string sysName)
        {
            _presenter = presenter;
            this.sysName = sysName;
            Text = "批量抓取";
            ClientSize = new Size(440, 260);
            Controls.Add(txtUrls);
            DialogButtons.Add(this, 222);
            CommonProperty = new PDDCommonProperty();
        }

        public string CatchUrls
        {
            get { return txtUrls.Text; }
        }

        public PDDCommonProperty CommonProperty { get; set; }
    }
}
