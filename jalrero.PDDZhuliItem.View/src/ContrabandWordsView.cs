using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 违禁词设置：每行一个词，以逗号连接保存在用户配置
    /// </summary>
    public class ContrabandWordsView : XtraForm
    {
        private TextBox txtWords = new TextBox { Location = new Point(12, 32), Size = new Size(316, 200), Multiline = true, ScrollBars = ScrollBars.Vertical };

        public ContrabandWordsView()
        {
            Text = "违禁词设置";
            ClientSize = new Size(340, 280);
            Controls.AddRange(new Control[] { new Label { Text = "商品标题中不允许出现的词，每行一个", Location = new Point(12, 10), AutoSize = true }, txtWords });
            DialogButtons.Add(this, 242).Click += new EventHandler(btnOk_Click);
            txtWords.Text = ToolServer.ConfigData.GetUserConfig("PddCheck", "ContrabandWords", "ContrabandWords", "").Replace(",", Environment.NewLine);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string words = string.Join(",", txtWords.Lines).Trim(',');
            ToolServer.ConfigData.SetUserConfig("PddCheck", "ContrabandWords", "ContrabandWords", words);
        }
    }
}
