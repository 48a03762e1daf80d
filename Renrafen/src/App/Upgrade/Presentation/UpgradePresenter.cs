using System;

namespace App.Upgrade.Presentation
{
    internal class UpgradePresenter : StartablePresenter.IStartablePresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        global::UseDialog.IUseDialogView useDialogView;
        UpgradeServices.IUpgradeService upgradeService;

        public UpgradePresenter(UpgradeServices.IUpgradeService service, global::UseDialog.IUseDialogView view)
            :base()
        {
            useDialogView = null;
            upgradeService = null;
            upgradeService = service;
            useDialogView = view;
        }


        public bool Start()
        {
            try
            {
                bool isForced = false;
                bool needsUpgrade = false;

                UpgradeCheckResult r = Renrafen.ToolBox.Common.ExcuteUseProgessBar.
                    Excute(StringResources.StringTable.GetString(53160), new Renrafen.ToolBox.Common.ExcuteDelegate(CheckUpgrade), new object[0]) as UpgradeCheckResult;
                if (r != null) { isForced = r.IsForced; needsUpgrade = r.NeedsUpgrade; }
                if (!needsUpgrade) { return false; }

                if (isForced)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.StringTable.GetString(53176));
                    upgradeService.Upgrade();

                    return true;
                }

                bool accepted = useDialogView.ShowUseDialog();
                if (accepted) { upgradeService.Upgrade(); return true; }
                return false;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.GetString(53230), ex);
            }

            return false;
        }


        object CheckUpgrade(params object[] parms)
        {
            UpgradeCheckResult rslt = new UpgradeCheckResult();
            try
            {
                bool forced = false;
                rslt.NeedsUpgrade = upgradeService.NeedUpgrade(out forced);
                rslt.IsForced = forced;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.GetString(53256), ex);
            }

            return rslt;
        }


        class UpgradeCheckResult
        {
            public UpgradeCheckResult() : base() { }
            public bool NeedsUpgrade;
            public bool IsForced;
        }
    }
}
