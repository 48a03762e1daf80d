using Renrafen.ToolBox.Common;
using ViewModels;

namespace AlertSettingsService
{
    internal interface IAlertSettingsService : IServiceBase
    {
        bool AlertBackWhenExit { get;set; }
        int AlertBackWhenExitInterval { get; set; }
        int SelectOpeWhenExit { get; set; }
        bool NoRemindNextTimeWhenExit { get; set; }
        ViewContext GetSetViewEntity();
        void SaveSetViewEntity(ViewContext entity);
    }
}
