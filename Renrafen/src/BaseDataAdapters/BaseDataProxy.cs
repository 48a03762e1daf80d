using App.AddressData;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;

namespace BaseDataAdapters
{
    class BaseDataProxy : IBaseData
    {

        private IAddressService objToolBaseService = null;
        #region Constructor

        public BaseDataProxy(IAddressService toolBaseService)
        {
            objToolBaseService = toolBaseService;
        }

        #endregion

        #region Interface methods

        public IList<Sys_sysEnumItem> GetEnumItemByCode(int sysid, string itemCode)
        {
            return objToolBaseService.GetEnumItemByCode(sysid, itemCode);
        }

        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string itemCode, int enumid, string itemValue, int newsysid)
        {
            return objToolBaseService.ConvertEnumItemToOtherSys(itemCode, enumid, itemValue, newsysid);
        }

        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId)
        {
            return objToolBaseService.GetSysShipCompanyInfo(sysId);
        }

        public Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string code)
        {
            return objToolBaseService.GetAddressBySysIdAndCode(sysId, code);
        }

        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode)
        {
            return objToolBaseService.GetAddressBySysIdAndParentCode(sysId, parentCode);
        }

        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId)
        {
            return objToolBaseService.GetAddressBySysIdAndParentId(sysId, parentId);
        }
        public Sys_sysAddress GetAddressBySysIdAndName(int sysId, string name)
        {
            return objToolBaseService.GetAddressBySysIdAndName(sysId, name);
        }

        public string GetEnumItemName(int enumId, string code, string itemValue)
        {
            return objToolBaseService.GetEnumItemName(enumId, code, itemValue);
        }

        public Sys_sysAddress ConvertAddressToOtherSys(int oldSysId, string oldCode, bool isOldLastLevel, int newSysId)
        {
            return objToolBaseService.ConvertAddressToOtherSys(oldSysId, oldCode, isOldLastLevel, newSysId);
        }

        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            return objToolBaseService.GetShipCompanyList();
        }

        public Sys_shipCompany GetShipCompanyById(int id)
        {
            return objToolBaseService.GetShipCompanyById(id);
        }

        public Sys_sysShipCompany ConvertShipCompanyBySysId(int oldId, int newSysId)
        {
            return objToolBaseService.ConvertShipCompanyBySysId(oldId, newSysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentName)
        {
            return objToolBaseService.GetDistrictByParentName(sysId, parentName);
        }

        public Sys_sysDistrict GetDistrictByName(int sysId, string name)
        {
            return objToolBaseService.GetDistrictByName(sysId, name);
        }

        public IList<Sys_district> GetDistrictByParentEzgName(string parentName)
        {
            return objToolBaseService.GetDistrictByParentEzgName(parentName);
        }

        public Sys_sysDistrict GetDistrictByCode(int sysid, string code)
        {
            return objToolBaseService.GetDistrictByCode(sysid, code);
        }

        public Sys_district GetDistrictByEzgCode(string code)
        {
            return objToolBaseService.GetDistrictByEzgCode(code);
        }

        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string code, int newSysId)
        {
            return objToolBaseService.ConvertDistrictToSysId(code, newSysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId)
        {
            return objToolBaseService.GetDistrictByParentId(sysId, parentId);
        }

        public Sys_sysDistrict GetDistrictById(int id)
        {
            return objToolBaseService.GetDistrictById(id);
        }

        public IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string name)
        {
            return objToolBaseService.GetDistrictListByName(sysId, name);
        }

        public DateTime GetLastUpdateTime(string k)
        {
            return objToolBaseService.GetLastUpdateTime(k);
        }

        public void UpdateLastUpdateTime(string k, DateTime time)
        {
            objToolBaseService.UpdateLastUpdateTime(k, time);
        }

        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string name)
        {
            return objToolBaseService.ConvertShipCompanyBySysIdAndName(sysId, name);
        }

        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int oldSysId, string value)
        {
            return objToolBaseService.ConvertShipCompanyBySysIdAndValue(oldSysId, value);

        }

        #endregion

    }
}
