namespace App.DbMaintenance
{
    using Core2.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface IDbMaintenancePresenter : IPresenterBase
    {
        void RepaireDbSchema();
        void UpdateDb();
    }
}
