using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ApiClient.Upgrade;
using Tool_SysInfo = Renrafen.ToolBox.DbEntity.Tool_SysInfo;
using Tool_productSort = Renrafen.ToolBox.DbEntity.Tool_productSort;
using Tool_rel = Renrafen.ToolBox.DbEntity.Tool_rel;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.IDao
{
    interface ISysBaseDataDao : IDaoBase
    {
        DateTime GetLastUpdateTime(SysBaseDataTypeEnum baseDataTypeEnum);

        void UpdateLastUpdateTime(SysBaseDataTypeEnum baseDataTypeEnum, DateTime lastUpdateTime);

        string GetLoginDomainName();

        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;

        void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity;

        void DeleteToolProductWhichHasDel();

        void DeleteToolSortWhichHasDel();

        void UpdateToolProductSort(IList<Tool_productSort> dbPrdSortList, IList<string> codeList);

        void UpdateToolRel(IList<Tool_rel> dbRelList, IList<string> codeList);

        void UpdateToolSys(IList<Tool_SysInfo> sysList, IList<string> codeList);

        void UpdateUserShop(IList<Sys_shop> shopList);

        void UpdateUserPicDirectory(IList<Pic_directory> directoryList);

        void SaveTool_pubScopUser(Tool_pubScopUser[] pubScopUsers);

    }
}
