using System.Windows.Forms;

namespace CatchTaobaoSDK
{
    /// <summary>
    /// 淘宝登录展示窗口（登录是淘宝的服务，这里不重建，只留窗口）
    /// </summary>
    public class TBLoginForm : Form
    {
        public TBLoginForm()
        {
            Text = "淘宝登录";
            Width = 800;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
