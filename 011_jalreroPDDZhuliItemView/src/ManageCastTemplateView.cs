using System.Drawing;
using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 运费模板管理（列表与刷新随批量修改的作业补上）
    /// </summary>
    public class ManageCastTemplateView : XtraForm
    {
        private IOrderListPresenter _presenter;

        public ManageCastTemplateView(IOrderListPresenter presenter)
        {
            _presenter = presenter;
            Text = "运费模板";
            ClientSize = new Size(320, 100);
            DialogButtons.Add(this, 60);
        }
    }
}
