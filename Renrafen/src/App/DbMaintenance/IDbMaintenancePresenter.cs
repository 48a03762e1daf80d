namespace App.DbMaintenance
{
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface IDbMaintenancePresenter : IPresenterBase
    {
        void RepaireDbSchema();
        void UpdateDb();
    }
}
