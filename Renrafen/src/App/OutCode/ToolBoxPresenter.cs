using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using UpgradeServices;
using UseDialogMessage;

namespace App.OutCode
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    class ToolBoxPresenter : StartPresenter.IStartPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        IUpgradeService upgradeService;
        IUseDialogMessageView useDialogView;
        public ToolBoxPresenter(IUseDialogMessageView view, IUpgradeService service)
        {
            this.upgradeService = service;
            this.useDialogView = view;
        }
        public void Start()
        {
            string jdCms = AppConfig.GetConfig(Constant.MAP_JD_SYS_CONFIG, Constant.JD_CMS, "http://store.example/pddrmsx");
            if (string.IsNullOrEmpty(jdCms))
            {
                jdCms = "http://store.example/pddrmsx";
            }
            string sCodeId = null;
            string sCodeSKN = null;
            //得到推送码
            string CodeContent = upgradeService.GetToolBoxCode(out sCodeId, out sCodeSKN);
            useDialogView.ShowUseDialog(sCodeId, jdCms);
        }
    }
}
