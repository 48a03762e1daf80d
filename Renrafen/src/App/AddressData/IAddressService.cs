namespace App.AddressData
{
    using System;
    using System.Runtime.CompilerServices;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;

    internal interface IAddressService : IServiceBase
    {
        Sys_sysAddress ConvertAddressToOtherSys(int sourceSysId, string code, bool ifUlControlOrAll, int desSysId);
        IList<Sys_sysDistrict> ConvertDistrictToSysId(string srcSysCode, int desSysId);
        Sys_sysShipCompany ConvertShipCompanyBySysId(int sysId, int shipId);
        Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipName);
        Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string value);
        IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode, int srcSysId, string code, int desSysId);

        IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode);
        IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId);
        Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string code);
        Sys_sysAddress GetAddressBySysIdAndName(int sysId, string name);

        DateTime GetLastUpdateTime(string updateType);
        IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string name);
        IList<Sys_sysDistrict> GetDistrictByParentId(int parentId, int srcSysId);
        Sys_district GetDistrictByEzgCode(string ezgCode);
        Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode);
        IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string name);
        IList<Sys_district> GetDistrictByParentEzgName(string name);
        Sys_sysDistrict GetDistrictById(int id);
        Sys_sysDistrict GetDistrictByName(int sysId, string districtName);

        IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode);
        string GetEnumItemName(int sysId, string enumCode, string code);
        IList<Sys_shipCompany> GetShipCompanyList();
        Sys_shipCompany GetShipCompanyById(int shipId);
        IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId);

        void UpdateLastUpdateTime(string updateType, DateTime curTime);
    }
}
