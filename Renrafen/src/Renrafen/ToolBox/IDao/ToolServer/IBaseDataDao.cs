using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// Most lookups take the sysId that the code, name or value belongs to; the Convert methods map
    /// that into another system or shared entity.
    /// </summary>
    interface IBaseDataDao : IDaoBase
    {
        IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode);

        string GetEnumItemName(int sysId, string enumCode, string enumValue);

        /// <summary>
        /// sysId is the source system of addressCode and otherSysId the target.
        /// </summary>
        Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode, bool isProvince, int otherSysId);

        IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode, int sysId, string enumItemValue, int otherSysId);

        IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentDistrictName);

        IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId);

        Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName);

        IList<Sys_shipCompany> GetShipCompanyList();

        Sys_shipCompany GetShipCompanyById(int shipCompanyId);

        Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId, int sysId);

        Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode);

        Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName);

        IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode);

        IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId);

        Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode);

        /// <summary>
        /// The Ezg lookups work on Sys_district and take no sysId, unlike the Sys_sysDistrict
        /// lookups.
        /// </summary>
        IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName);

        Sys_district GetDistrictByEzgCode(string ezgDistrictCode);

        Sys_sysDistrict GetDistrictByName(int sysId, string districtName);

        /// <summary>
        /// Returns every district with that name, while GetDistrictByName returns a single row.
        /// </summary>
        IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string districtName);

        /// <summary>
        /// One Ezg district code can yield several Sys_sysDistrict rows, hence the list.
        /// </summary>
        IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId);

        IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId);

        Sys_sysDistrict GetDistrictById(int districtId);

        DateTime GetLastUpdateTime(string tableName);

        void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime);


        /// <summary>
        /// Matches by the system's own ship company value, while ConvertShipCompanyBySysIdAndName
        /// matches by name.
        /// </summary>
        Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue);
    }
}
