using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IPresenter
{
    public interface IMsgRemindPresenter : IPresenterBase
    {

        void ShowMsg(IList<Sys_msg> msgList);

        void OnReadMsg(Sys_msg msg);


        /// <summary>
        /// Takes the message id as a string, whereas OnReadMsg takes the whole Sys_msg.
        /// </summary>
        void OnViewMsgDetail(string id);
    }
}
