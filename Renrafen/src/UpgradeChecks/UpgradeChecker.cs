using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using UpdateUtil;

namespace UpgradeChecks
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 拼多多助理主程序的升级检查：升级信息在程序目录的updateConfig.xml（UpdateUtil）
    /// </summary>
    internal class UpgradeChecker : UpgradeServices.IUpgradeService, IServiceBase
    {
        /// <summary>
        /// 是否需要升级
        /// </summary>
        /// <param name="forceUpgrade">是否必须升级</param>
        public bool NeedUpgrade(out bool forceUpgrade)
        {
            AppStartupInfo.Sequence = CurrentLoginUser.Sequence;
            return DownloadUpdateInfo.DownLoad(out forceUpgrade);
        }

        /// <summary>
        /// 升级：打开下载新版本的页面
        /// </summary>
        public void Upgrade()
        {
            string downloadUrl = AppConfig.GetConfig("UpdateHost", "DownloadUrl", "http://kucun.pdd321.com/");
            if (string.IsNullOrEmpty(downloadUrl))
                downloadUrl = "http://kucun.pdd321.com";
            UrlUtil.OpenUrlUseDefaultBrowser(downloadUrl);
        }

        /// <summary>
        /// 修复：重新安装新版本
        /// </summary>
        public void Repare()
        {
            this.Upgrade();
        }

        /// <summary>
        /// 拼多多助理的代码、名称与版本
        /// </summary>
        public string GetToolBoxCode(out string toolBoxName, out string version)
        {
            toolBoxName = "拼多多助理";
            version = UpdateConfig.CurVersioin;
            return ToolServer.MainCode;
        }
    }
}
