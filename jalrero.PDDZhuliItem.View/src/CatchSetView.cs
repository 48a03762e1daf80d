using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 抓取设置：抓取商品的默认库存，图片缓存容量检测
    /// </summary>
    public class CatchSetView : XtraForm
    {
        private NumericUpDown txbJDNum = new NumericUpDown { Location = new Point(180, 18), Width = 100, Maximum = 999999 };
        private NumericUpDown txbImgLenght = new NumericUpDown { Location = new Point(180, 50), Width = 100, Maximum = 1024 };
        private CheckBox ckbNotCheckImg = new CheckBox { Text = "抓取前不检测图片缓存容量", Location = new Point(20, 84), AutoSize = true };

        public CatchSetView()
        {
            Text = "抓取设置";
            ClientSize = new Size(320, 160);
            Controls.AddRange(new Control[] {
                new Label { Text = "抓取商品默认库存", Location = new Point(20, 21), AutoSize = true }, txbJDNum,
                new Label { Text = "图片缓存上限(G)", Location = new Point(20, 53), AutoSize = true }, txbImgLenght, ckbNotCheckImg });
            DialogButtons.Add(this, 122).Click += new EventHandler(btnOk_Click);
            int jdNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "JDNum", "JDNum", ""));
            txbJDNum.Value = jdNum > 0 ? jdNum : 100;
            int imgLenght = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCheck", "txbImgLenght", "txbImgLenght", ""));
            txbImgLenght.Value = imgLenght > 0 ? imgLenght : 3;
            ckbNotCheckImg.Checked = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCheck", "ckbNotCheckImg", "ckbNotCheckImg", ""));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ToolServer.ConfigData.SetUserConfig("PddCatch", "JDNum", "JDNum", DataConvert.ToString(txbJDNum.Value));
            ToolServer.ConfigData.SetUserConfig("PddCheck", "txbImgLenght", "txbImgLenght", DataConvert.ToString(txbImgLenght.Value));
            ToolServer.ConfigData.SetUserConfig("PddCheck", "ckbNotCheckImg", "ckbNotCheckImg", DataConvert.ToString(ckbNotCheckImg.Checked));
        }
    }
}
