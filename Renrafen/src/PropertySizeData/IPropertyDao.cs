using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;
using System.Data;

namespace PropertySizeData
{
    internal interface IPropertyDao : IDaoBase
    {
        Sys_sizeGroupType GetSizeGroupTypeByTypeCode(string opCode, int id);
        IList<Sys_sizeGroup> GetSizeGroupListByTypeCode(string opCode, int id);

        Sys_sizeGroup GetSizeGroupByGroupOnlineID(string opCode, string groupOnlineID, int id);

        DataTable GetSizeDetailTableByTypeCode(string opCode, int id);
        Sys_sysSort GetSortById(int id);
        Sys_sysSort GetSortBySysIdAndKeys(int sysid, string keys);
        IList<Sys_sysSort> GetSortsByParentId(int sysid, int pid);
        IList<Sys_sysSort> ConvertSortToOtherSys(int sysIdFrom, int sysIdTo);
        Dictionary<int, string> GetUserSortOfShop(int sendFlag);
        DataTable GetSortDtBySysId(int id, string opCode);
        DataTable GetRelProperty(int sysId, int preSortId);
        DataTable GetPropertyDtWithHasChildProperty(int sortId);
        Sys_productDefaultValue GetProductDefaultValue(int shopId, string opCode);
        DataTable GetPropertyValueDtBySortId(int sortId);
        DataTable GetPropertyDtBySortId(int sortId);
        DataTable GetPropertyKeyNameDt();
        DataTable GetPropertyChildNameDt();
        DataTable GetPropertyValueChildNameDt();
        DataTable GetPropertyValueKeyNameDt();
        DataTable GetUserPropertyNameRelDt();
        Sys_sysProperty GetPropertyById(int id);
        Sys_sysPropertyValue GetPropertyValueById(int id);
        Sys_sysPropertyValue GetPropertyValueByPropertyIdAndValue(int propertyId, string proValue);
        int GetPropertyIdByProValue(string pdd, string proValue);
        int GetPropertyIdByProKeys(string pdd, string parentPro, string keyName);
        int GetPropertyIdByParentProValue(string pdd, string value, string keyName, string proValue);
        void InitialPropertyHtmlUpdateState();        
        Sys_sortHtml GetSortHtml(int shopId, int sortId);
        void InsertOrUpdateSortHtml(int shopId, int sortId);
        string GetPropertyServiceUrl();
        Sys_customProperty GetCustomProperty(int shopId, string opCode);

        IList<Sys_sysSort> GetSysSortListBySysId(int sysid, out IList<Sys_sysSort> totalSortList);

        IList<Sys_sysSort> GetChildSysSortListByParentPath(int sysId,string parentpath);
        void SaveUserPropertyNameRel(IList<Sys_userPropertyNameRel> list);
        int GetMaxUploadNumFromUserSortRel(int shopId, int sortId);
        IList<Sys_sysSort> GetSortsByEquelName(int sysId, string name);
        IList<Sys_sysSort> GetSortsByLikeName(int sysId, string name);
    }
}
