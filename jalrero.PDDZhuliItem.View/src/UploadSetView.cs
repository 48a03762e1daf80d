using System.Drawing;
using DevExpress.XtraEditors;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 上传设置（其选项由上传的作业读取，随上传一起补上）
    /// </summary>
    public class UploadSetView : XtraForm
    {
        public UploadSetView()
        {
            Text = "上传设置";
            ClientSize = new Size(320, 100);
            DialogButtons.Add(this, 60);
        }
    }
}
