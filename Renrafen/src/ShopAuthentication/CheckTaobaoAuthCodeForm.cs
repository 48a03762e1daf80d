using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;

namespace ShopAuthentication
{
    /// <summary>
    /// 淘宝授权窗口：显示授权页，授权页跳回带授权结果的地址时取下授权码并验证卖家
    /// </summary>
    internal class CheckTaobaoAuthCodeForm : Form
    {
        private Sys_shop shop;

        public CheckTaobaoAuthCodeForm(MyWebBrowser browser, Sys_shop shop, string caption)
        {
            this.shop = shop;
            Text = string.IsNullOrEmpty(caption) ? "淘宝授权" : caption;
            Width = 1000;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;
            browser.Dock = DockStyle.Fill;
            browser.Navigated += OnNavigated;
            Controls.Add(browser);
        }

        /// <summary>授权页跳回的地址（带授权码和授权结果）</summary>
        public string AuthCode { get; private set; }

        public long UserId { get; private set; }

        public bool IsTMall { get; private set; }

        public int Level { get; private set; }

        private void OnNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            string url = e.Url == null ? null : e.Url.ToString();
            if (string.IsNullOrEmpty(url) || url.IndexOf("code=") < 0)
            {
                return;
            }
            string authCode, authState, userNick, expiresIn, refreshTokenValidPeriod;
            long userId;
            ShopSessionCache.ParseAuthCallback(url, out authCode, out authState, out userNick, out expiresIn, out refreshTokenValidPeriod, out userId);
            bool isTMall;
            int level;
            if (ShopSessionCache.ValidateSeller(shop.Sysid, authCode, userNick, out userId, out isTMall, out level))
            {
                AuthCode = url;
                UserId = userId;
                IsTMall = isTMall;
                Level = level;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
