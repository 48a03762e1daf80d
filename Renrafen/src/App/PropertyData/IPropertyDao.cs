namespace App.PropertyData
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.Common;

    internal interface IPropertyDao : IDaoBase
    {
        void DeletePropertyAndValue(int sortId);
        void DeleteDataBySql(IList<string> sqlAry);
        Sys_downloadPropertyInfo GetDownloadPropertyInfo(int sortId, int count);
        void InsertOrUpdateCustomProperty(Sys_customProperty customProperty);
        void InsertOrUpdateProperty(Sys_sysProperty property);
        void InsertOrUpdatePropertyDefValue(Sys_productDefaultValue value);
        void InsertOrUpdatePropertyRel(Sys_prdPropertyRel rel);
        void InsertOrUpdatePropertyValue(Sys_sysPropertyValue value);
        void InsertOrUpdateSysSortLog(Sp_sysSortLog sortLog);
        void SaveDownloadPropertyInfo(Sys_downloadPropertyInfo info);
        string DominName { get; }
    }
}
