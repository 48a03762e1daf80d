namespace App.SizeData
{
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface ISizeService : IServiceBase
    {
        Renrafen.ToolBox.DbEntity.Sys_sizeGroupType GetSizeGroupTypeByTypeCode(string typeCode, int sysId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sizeGroup> GetSizeGroupListByTypeCode(string typeCode, int sysId);
        Renrafen.ToolBox.DbEntity.Sys_sizeGroup GetSizeGroupByGroupOnlineID(string typeCode, string groupOnlineId, int sysId);
        Renrafen.ToolBox.DbEntity.Sys_sizeDetail GetSizeDetailBySizeValue(string groupOnlineId, string sizeValue, int sysId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sizeDetail> GetSizeDetailListByGroupOnlineID(string typeCode, string groupOnlineId, int sysId);
        System.Data.DataTable GetSizeDetailTableByTypeCode(string typeCode, int sysId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> ConvertSortToOtherSys(int sortId, int desSysId, string desSortCode);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> ConvertSortToOtherSysNew(int sortId, int desSysId, string desSortCode, int srcSysId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> TryConvertSortToOtherSys(int sortId, int desSysId, string desSortCode, out int matchType);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> ConvertSortToOtherSysBySortName(string sortName, string parentSortName, string desSortCode, int desSysId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> ConvertPropertyToOtherSort(int proId, System.Collections.Generic.IList<string> parentValues, int proSortId, int desSortId, string desPropertyCode);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> ConvertPropertyToOtherSortByProName(string proName, System.Collections.Generic.IList<string> parentValues, int proSortId, int desSortId, string desPropertyCode);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysPropertyValue> ConvertPropertyValueToOtherProperty(string proValue, int desProId, out Renrafen.ToolBox.DbEntity.Sys_productDefaultValue defaultValue);
        System.Data.DataTable GetPropertyDtBySortId(int sortId);
        System.Data.DataTable GetPropertyValueDtBySortId(int sortId);
        System.Data.DataTable GetPropertyDtWithHasChildProperty(int sortId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> GetBasicPropertyBySortId(int sortId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> GetBasicPropertyBySortIdOnlyTopLevel(int sortId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> GetSellPropertyBySortId(int sortId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> GetChildProperty(int sortId, string parentValue);
        Renrafen.ToolBox.DbEntity.Sys_customProperty GetCustomProperty(int sortId, string propertyValue);
        Renrafen.ToolBox.DbEntity.Sys_productDefaultValue GetDefaultValue(int propertyId, string unitValue);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysProperty> GetPropertyBySortId(int sortId);
        int GetPropertyIdByParentProValue(string sortCode, string currProValue, string parentProValue, string parentParentProValue);
        int GetPropertyIdByProValue(string proCode, string proValue);
        int GetPropertyIdByProKeys(string proValue, string sortKeys, string specialKeys);
        Renrafen.ToolBox.DbEntity.Sys_sysPropertyValue GetPropertyValueById(int id);
        Renrafen.ToolBox.DbEntity.Sys_sysPropertyValue GetPropertyValueByPropertyIdAndValue(int propertyId, string value);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysPropertyValue> GetPropertyValuesByPropertyId(int propertyId);
        Renrafen.ToolBox.DbEntity.Sys_sysSort GetSortById(int sortId);
        Renrafen.ToolBox.DbEntity.Sys_sysSort GetSortBySysIdAndKeys(int sysId, string keys);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetSortsByParentId(int parentId, int sysId);
        System.Data.DataTable GetSortDtBySysId(int sysId, string parentCode);
        string GetSortPropertyUrl(int sortId, int sysId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetSortsByEquelName(int fromSysId, string name);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetSortsByLikeName(int fromSysId, string name);
        Renrafen.ToolBox.DbEntity.Sys_sysProperty GetPropertyById(int id);
        void ReDownloadSortProperty(int sortId);
        void SaveUserPropertyNameRel(System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<string>> propertyNameRels);
    }
}
