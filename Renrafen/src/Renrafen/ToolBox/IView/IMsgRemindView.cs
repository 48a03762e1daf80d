using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IView
{
    public interface IMsgRemindView : IViewBase
    {
        void ShowMsg(IList<Sys_msg> msgList);

        /// <summary>
        /// Settable, so the view holds its presenter through this property.
        /// </summary>
        IMsgRemindPresenter Presenter
        { get; set; }
    }
}
