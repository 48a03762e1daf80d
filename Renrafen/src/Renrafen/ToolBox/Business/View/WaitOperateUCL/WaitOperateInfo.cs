using System.Windows.Forms;

namespace Renrafen.ToolBox.Business.View.WaitOperateUCL
{
    /// <summary>
    /// 待处理事项：显示一条提示，点击时交给对应的工具处理
    /// </summary>
    public class WaitOperateInfo : LinkLabel
    {
        private string toolCode;
        private string[] parms;

        public event ToolClickHandler ToolClick;

        public WaitOperateInfo()
        {
            AutoSize = true;
        }

        /// <summary>提示内容</summary>
        public string Tips { get; private set; }

        /// <param name="toolCode">处理该事项的工具代码</param>
        /// <param name="index">序号</param>
        /// <param name="tips">提示内容</param>
        /// <param name="rank">重要程度</param>
        /// <param name="parms">交给工具的参数</param>
        public void ShowOperateInfo(string toolCode, int index, string tips, int rank, string[] parms)
        {
            this.toolCode = toolCode;
            this.parms = parms;
            Tips = tips;
            Text = index + ". " + tips;
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (ToolClick != null)
            {
                ToolClick(toolCode, parms);
            }
        }
    }
}
