using System;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using App.UpdateTracking;

namespace BaseDataSync
{
    /// <summary>
    /// 基础数据获取：按表增量更新（同 BaseDataUpdater.updateSysBaseData，由 BaseDataSyncer 按表名取数据并写入）
    /// </summary>
    internal partial class BaseDataSyncWorker
    {
        private void WSUpdateBaseData<TGetUpdateRequest, TGetResp, TDTO, TEntity>(string tableName, int valBase, int valMax)
            where TEntity : BaseEntity
        {
            SysBaseDataTypeEnum dataType;
            if (Enum.TryParse(tableName, true, out dataType))
            {
                new BaseDataSync.BaseDataSyncer(ObjectGetter.GetDao<IUpdateTrackingDao>()).SyncType(dataType);
            }
            else
            {
                Log.WriteLog("Error To Update[" + tableName + "]!");
            }
            _taskCurValue = valBase + valMax;
            ProgressChangedNotify();
        }
    }
}
