using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    internal class AboutPresenter : IAboutPresenter
    {

        private IUpgradeToolBoxService _upgradeToolService = null;
        private IAboutView _aboutView = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public AboutPresenter(IAboutView aboutView,IUpgradeToolBoxService upgradeToolService)
        {
            _upgradeToolService = upgradeToolService;
            _aboutView = aboutView;
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            // Read from the "AppConfig" section; a missing or empty value falls back to the
            // built-in site address below.
            string webSiteDomain = CommonUtil.AppConfig.GetConfig("AppConfig", "Domain", "WebSite");
            if (string.IsNullOrEmpty(webSiteDomain))
            {
                webSiteDomain = "http://www.shopassist.example";
            }

            string currentVersion = null;
            string toolBoxCode=null;

            // Only currentVersion, filled through the out parameter, reaches the dialog.
            string versionDesc = _upgradeToolService.GetToolBoxCode(out currentVersion, out toolBoxCode);

            _aboutView.ShowUseDialog(currentVersion, webSiteDomain);
        }

    }
}
