namespace ExitPrompt
{
    using App.StartupRun;
    using App.UseDialogHost;
    using Renrafen.ToolBox.Common;
    using UseDialogModels;
    using AlertSettingsService;

    internal class ExitPromptPresenter : IStartupPresenter, IPresenterBase
    {
        private IUseDialogHostView useDialogHostView;
        private IAlertSettingsService alertSettingsService;

        public ExitPromptPresenter(IUseDialogHostView view, IAlertSettingsService settingsService)
        {
            useDialogHostView = null;
            alertSettingsService = null;
            useDialogHostView = view;
            alertSettingsService = settingsService;
        }

        public int Start()
        {
            int selectedOperation = alertSettingsService.SelectOpeWhenExit;
            bool noRemind = alertSettingsService.NoRemindNextTimeWhenExit;
            if (noRemind)
            {
                return selectedOperation;
            }
            else
            {
                UseDialogModel model = new UseDialogModel
                {
                };
                model.SetNoRemindNextTimeWhenExit(false);
                model.SetSelectOpeWhenExit(selectedOperation);
                model = useDialogHostView.ShowUseDialog(model);
                if (model == null)
                {
                    return -1;
                }

                alertSettingsService.SelectOpeWhenExit = model.GetSelectOpeWhenExit();
                alertSettingsService.NoRemindNextTimeWhenExit = model.GetNoRemindNextTimeWhenExit();
                return model.GetSelectOpeWhenExit();
            }
        }
    }
}
