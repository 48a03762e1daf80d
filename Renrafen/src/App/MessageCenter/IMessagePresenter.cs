namespace App.MessageCenter
{
    using System;
    using System.Runtime.CompilerServices;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;

    internal interface IMessagePresenter : IPresenterBase
    {
        void OnDelMsg(IList<Sys_msg> msgs);
        void OnReadMsg(Sys_msg msg);
        void OnViewHide();
        void Start(string curUser);

        event EventHandler ViewHided;
    }
}
