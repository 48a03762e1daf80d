namespace App.UpdateTracking
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.IDao;
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.DbEntity;

    internal interface IUpdateTrackingDao : IDaoBase
    {
        int GetLastUpdateId(SysBaseDataTypeEnum updateType);
        int GetLastUpdateId(string updateType);
        DateTime GetLastUpdateTime(SysBaseDataTypeEnum updateType);
        DateTime GetLastUpdateTime(string updateType);
        string GetLoginDomainName();
        void UpdateLastUpdateId(SysBaseDataTypeEnum updateType, int curId);
        void UpdateLastUpdateId(string updateType, int curId);
        void UpdateLastUpdateTime(SysBaseDataTypeEnum updateType, DateTime curTime);
        void UpdateLastUpdateTime(string updateType, DateTime curTime);

        void DeleteDataWhichHasDel<T>(string destTableName) where T : BaseEntity;
        void DeleteDataWhichHasDel(string destTableName, string updateIdsStr);
        void DeleteToolProductWhichHasDel();
        void DeleteToolSortWhichHasDel();
        void InsertList<T>(IList<T> entities) where T : BaseEntity;
        void InsertListQuickly<T>(List<T> datasTable, Type type, string destTableName) where T : BaseEntity;
        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;
        void UpdateToolProductSort(IList<Tool_productSort> entities, IList<string> updateIds);
        void UpdateToolRel(IList<Tool_rel> entities, IList<string> updateIds);
        void UpdateToolSys(IList<Tool_SysInfo> entities, IList<string> updateIds);
        void UpdateUserShop(IList<Sys_shop> entities);
        void UpdateUserPicDirectory(IList<Pic_directory> picDir);
        void SaveTool_pubScopUser(Renrafen.ApiClient.Upgrade.Tool_pubScopUser[] toolPubScopUser);

    }
}
