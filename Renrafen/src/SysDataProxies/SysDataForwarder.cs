using App.SysDataAccess;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System;
using System.Collections.Generic;

namespace SysDataProxies
{
    /// <summary>
    /// 地区功能管理类
    /// </summary>
    internal class SysDataForwarder : App.AddressData.IAddressService, IServiceBase
    {
        private ISysBaseDataDao sysBaseDataDao;

        public SysDataForwarder(ISysBaseDataDao dao)
        {
            sysBaseDataDao = dao;
        }

        /// <summary>
        /// 获取平台对应物流
        /// </summary>
        public IList<Sys_sysEnumItem> GetEnumItemByCode(int count, string itemCode)
        {
            return sysBaseDataDao.GetEnumItemByCode(count, itemCode);
        }

        /// <summary>
        /// 获取系统转换物流
        /// </summary>
        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string fromItemCode, int fromSysId, string itemCode, int toSysId)
        {
            return sysBaseDataDao.ConvertEnumItemToOtherSys(fromItemCode, fromSysId, itemCode, toSysId);
        }

        /// <summary>
        /// 获取平台对应地址
        /// </summary>
        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int id)
        {
            return sysBaseDataDao.GetSysShipCompanyInfo(id);
        }

        public Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string code)
        {
            return sysBaseDataDao.GetAddressBySysIdAndCode(sysId, code);
        }
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parent_code)
        {
            return sysBaseDataDao.GetAddressBySysIdAndParentCode(sysId, parent_code);
        }
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parent_id)
        {
            return sysBaseDataDao.GetAddressBySysIdAndParentId(sysId, parent_id);
        }
        public Sys_sysAddress GetAddressBySysIdAndName(int sysId, string name)
        {
            return sysBaseDataDao.GetAddressBySysIdAndName(sysId, name);
        }

        public string GetEnumItemName(int sysId, string itemCode, string value)
        {
            return sysBaseDataDao.GetEnumItemName(sysId, itemCode, value);
        }

        /// <summary>
        /// 获取系统转换地址
        /// </summary>
        public Sys_sysAddress ConvertAddressToOtherSys(int fromSysId, string code, bool isParent, int toSysId)
        {
            return sysBaseDataDao.ConvertAddressToOtherSys(fromSysId, code, isParent, toSysId);
        }

        /// <summary>
        /// 获取所有物流
        /// </summary>
        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            return sysBaseDataDao.GetShipCompanyList();
        }
       
        public Sys_shipCompany GetShipCompanyById(int id)
        {
            return sysBaseDataDao.GetShipCompanyById(id);
        }
        
        /// <summary>
        /// 获取转换物流
        /// </summary>
        public Sys_sysShipCompany ConvertShipCompanyBySysId(int fromSysId, int toSysId)
        {
            return sysBaseDataDao.ConvertShipCompanyBySysId(fromSysId, toSysId);
        }

        #region 行政地区
        public IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentName)
        {
            return sysBaseDataDao.GetDistrictByParentName(sysId, parentName);
        }

        public IList<Sys_district> GetDistrictByParentEzgName(string parentName)
        {
            return sysBaseDataDao.GetDistrictByParentEzgName(parentName);
        }

        public Sys_sysDistrict GetDistrictByName(int sysId, string name)
        {
            return sysBaseDataDao.GetDistrictByName(sysId, name);
        }

        public Sys_sysDistrict GetDistrictByCode(int sysId, string code)
        {
            return sysBaseDataDao.GetDistrictByCode(sysId, code);
        }

        public Sys_district GetDistrictByEzgCode(string code)
        {
            return sysBaseDataDao.GetDistrictByEzgCode(code);
        }

        /// <summary>
        /// 获取转换行政地区
        /// </summary>
        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string code, int toSysId)
        {
            return sysBaseDataDao.ConvertDistrictToSysId(code, toSysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId)
        {
            return sysBaseDataDao.GetDistrictByParentId(sysId, parentId);
        }

        public Sys_sysDistrict GetDistrictById(int id)
        {
            return sysBaseDataDao.GetDistrictById(id);
        }

        public DateTime GetLastUpdateTime(string code)
        {
            return sysBaseDataDao.GetLastUpdateTime(code);
        }

        public void UpdateLastUpdateTime(string code, DateTime updateTime)
        {
            sysBaseDataDao.UpdateLastUpdateTime(code, updateTime);
        }
        #endregion

        #region 获取物流接口
        /// <summary>
        /// 获取转换物流
        /// </summary>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int fromSysId, string shipName)
        {
            return sysBaseDataDao.ConvertShipCompanyBySysIdAndName(fromSysId, shipName);
        }
        /// <summary>
        /// 获取转换物流
        /// </summary>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int fromSysId, string shipCode)
        {
            return sysBaseDataDao.ConvertShipCompanyBySysIdAndValue(fromSysId, shipCode);
        }
        #endregion

        #region 拆分地址
        /// <summary>
        /// 按行政区域拆分地址
        /// </summary>
        public IList<Sys_sysDistrict> GetDistrictListByName(int sysId,string name)
        {
            return sysBaseDataDao.GetDistrictListByName(sysId, name);
        }
        #endregion
    }
}
