using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 清理图片缓存：全部清理，或清理某时间之前的
    /// </summary>
    public class clearPicTipView : XtraForm
    {
        private RadioButton rdoAll = new RadioButton { Text = "清理全部缓存图片", Location = new Point(20, 20), AutoSize = true, Checked = true };
        private RadioButton rdoUploaded = new RadioButton { Text = "清理此时间之前的缓存图片", Location = new Point(20, 50), AutoSize = true };
        private DateTimePicker dtpTime = new DateTimePicker { Location = new Point(40, 78), Width = 200, Value = DateTime.Now.AddDays(-7) };

        public clearPicTipView()
        {
            Text = "清理图片缓存";
            ClientSize = new Size(340, 150);
            Controls.AddRange(new Control[] { rdoAll, rdoUploaded, dtpTime });
            DialogButtons.Add(this, 112);
        }

        /// <summary>
        /// All：全部；Uploaded：清理UpdateTime之前的
        /// </summary>
        public string Type
        {
            get { return rdoAll.Checked ? "All" : "Uploaded"; }
        }

        public DateTime UpdateTime
        {
            get { return dtpTime.Value; }
        }
    }
}
