namespace App.LoginService
{
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Renrafen.ToolBox.DbEntity;

    internal interface ILoginService : IServiceBase
    {
        IList<Sys_shop> GetShopListBySysId(int srcSysId);
        string GetWebSiteUrl();
        void InitialViewEntityUseLastUser(LoginModels.LoginViewEntity user);
        bool Login(LoginModels.LoginViewEntity user);
    }
}
