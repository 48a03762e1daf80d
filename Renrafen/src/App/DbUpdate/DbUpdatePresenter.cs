using PDDZhuli.Common;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using App.DbMaintenance;
using DbRepairService;
using UpgradeServices;

namespace App.DbUpdate
{
    class DbUpdatePresenter : IDbMaintenancePresenter, IPresenterBase
    {
        private IDbRepairService Model;
        private IUpgradeService View;

        public DbUpdatePresenter(IDbRepairService m, IUpgradeService v)
        {
            Model = null;
            View = null;
            Model = m;
            View = v;
        }

        #region 平台版本数据库升级

        /// <summary>
        /// 平台版本数据库升级
        /// </summary>
        public void UpdateDb()
        {
            ExcuteUseProgessBar.Excute("正在为您升级软件，请耐心等待", UpdateDBExcute);
        }

        #endregion

        public void RepaireDbSchema()
        {
            Model.RepaireDbSchema();
        }

        private object UpdateDBExcute(params object[] parms)
        {
            string token = null;
            string customerCode = null;
            string result = View.GetToolBoxCode(out token, out customerCode);
            //customerCode是当前版本，不是数据库的旧版本；旧版本没有记录，从最早的版本升级（建表语句都是IF NOT EXISTS）
            Model.UpdateDb(token, null);
            Model.UpdateData(token, customerCode);

            return null;
        }
    }
}
