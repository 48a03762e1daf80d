namespace ExitPrompt
{
    using App.StartupRun;
    using App.UseDialogHost;
    using Renrafen.ToolBox.Common;
    using u8wUghx8tlkYUdUK6lG;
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
                model.OaImv7BgNX(false);
                model.gKsmk5qnF8(selectedOperation);
                model = useDialogHostView.ShowUseDialog(model);
                if (model == null)
                {
                    return -1;
                }

                alertSettingsService.SelectOpeWhenExit = model.gHIm4aYu39();
                alertSettingsService.NoRemindNextTimeWhenExit = model.ATGmC3SpVA();
                return model.gHIm4aYu39();
            }
        }
    }
}
