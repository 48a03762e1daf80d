using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 导出选中商品的标题与抓取源链接到Excel
    /// </summary>
    public class ExportView : XtraForm
    {
        private Label lblCount = new Label { Location = new Point(20, 20), AutoSize = true };

        public IList<Sp_pddItem> ItemList { get; set; }

        public ExportView()
        {
            Text = "导出商品源链接";
            ClientSize = new Size(320, 100);
            Controls.Add(lblCount);
            Button ok = DialogButtons.Add(this, 60);
            ok.Text = "导出";
            ok.DialogResult = DialogResult.None;
            ok.Click += new EventHandler(btnExport_Click);
            Shown += delegate { lblCount.Text = "共" + ItemList.Count + "条商品"; };
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (ItemList == null || ItemList.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要导出的商品");
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel文件|*.xls", FileName = "商品源链接.xls" };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Export(dialog.FileName);
            XtraMessageBox.Show("导出成功！");
            DialogResult = DialogResult.OK;
        }

        public void Export(string fileName)
        {
            using (MemoryStream ms = ObjectToExcel.OrderToExcel(new List<Sp_pddItem>(ItemList), new string[] { "Goods_name", "CatchUrl" },
                new string[] { "商品标题", "抓取源链接" }, 60000, "商品源链接"))
            {
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }
    }
}
