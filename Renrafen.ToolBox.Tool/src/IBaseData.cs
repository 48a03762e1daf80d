using System;
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// Lookup and mapping service for shared reference data: enum items, districts, addresses and
    /// shipping companies. Almost every lookup is scoped by sysId, so the same code or name can
    /// stand for different records in different systems. The Convert methods take a source system
    /// and a target system as separate arguments. Enum, district and sort conversions return lists,
    /// so one source value may map to several target entries, or to none. Lookups that return a
    /// single entity give back at most one match. The last two members read and write one timestamp
    /// per table name for the sync process.
    /// </summary>
    public interface IBaseData
    {
        #region 枚举变量类
        /// <summary>
        /// 按枚举类型代码获取枚举字典项列表
        /// </summary>
        IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode);

        /// <summary>
        /// 按枚举类型代码、和枚举字典项值获取枚举字典项文本
        /// </summary>
        string GetEnumItemName(int sysId, string enumCode, string enumValue);

        /// <summary>
        /// 将某一系统的地址信息转换为另一系统的地址信息
        /// </summary>
        /// <param name="sysId">待转换的源系统Id</param>
        /// <param name="addressCode">源系统的地址信息代码</param>
        /// <param name="isProvince">转换的地址为省份信息</param>
        /// <param name="otherSysId">转换的目标系统Id</param>
        /// <returns>目标系统的地址信息</returns>
        Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode, bool isProvince, int otherSysId);

        /// <summary>
        /// 将某一系统的枚举字典项转换为另一系统的枚举字典项
        /// </summary>
        /// <param name="enumItemValue">源系统枚举字典项值</param>
        /// <param name="otherSysId">目标系统Id</param>
        /// <returns>目标系统的枚举字典项</returns>
        IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode, int sysId, string enumItemValue, int otherSysId);
        #endregion

        #region 地址信息

        /// <summary>
        /// 获取淘宝地址信息列表
        /// </summary>
        /// <param name="parentId">父地区系统ID</param>
        IList<Sys_sysDistrict> GetDistrictByParentId(int sysId,int parentId);

        /// <summary>
        /// 按地址Id，获取地址信息
        /// </summary>
        Sys_sysDistrict GetDistrictById(int districtId);

        /// <summary>
        /// 获取淘宝地址信息列表
        /// </summary>
        /// <param name="parentDistrictName">父地址名称</param>
        IList<Sys_sysDistrict> GetDistrictByParentName(int sysId,string parentDistrictName);

        /// <summary>
        /// 按淘宝地址名称，获取地址信息
        /// </summary>
        Sys_sysDistrict GetDistrictByName(int sysId,string districtName);
        /// <summary>
        /// List counterpart of GetDistrictByName. Use it when one name may occur more than once
        /// within a sysId, because the single-result method can return only one of them.
        /// </summary>
        IList<Sys_sysDistrict> GetDistrictListByName(int sysId,string districtName);

        /// <summary>
        /// 按淘宝地址代码，获取地址信息
        /// </summary>
        Sys_sysDistrict GetDistrictByCode(int sysId,string districtCode);

        /// <summary>
        /// 获取E掌柜地址信息列表
        /// </summary>
        /// <param name="ezgParentDistrictName">父地址名称</param>
        IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName);

        /// <summary>
        /// 按E掌柜地址代码，获取地址信息
        /// </summary>
        Sys_district GetDistrictByEzgCode(string ezgDistrictCode);

        /// <summary>
        /// 将E掌柜的地址信息，转换对应sysId的地址列表
        /// </summary>
        IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId);
        #endregion

        #region 物流信息

        /// <summary>
        /// 获取系统物流公司信息
        /// </summary>
        IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId);

        /// <summary>
        /// E掌柜物流信息列表
        /// </summary>
        IList<Sys_shipCompany> GetShipCompanyList();

        /// <summary>
        /// 按E掌柜物流公司ID，获取物流公司
        /// </summary>
        Sys_shipCompany GetShipCompanyById(int shipCompanyId);


        /// <summary>
        /// 把E掌柜物流公司转换为具体SysId平台物流公司
        /// </summary>
        Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId,int sysId);

        /// <summary>
        /// 物流公司系统转换
        /// </summary>
        Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName);

        /// <summary>
        /// 物流公司系统转换
        /// </summary>
        /// <param name="sysShipCompanyValue">物流公司值</param>
        Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue);

        #endregion


        #region 收发货地址
        /// <summary>
        /// 按行政区划代码获取地址信息
        /// </summary>
        Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode);

        /// <summary>
        /// 按行政区划代码获取地址信息
        /// </summary>
        /// <param name="addressName">地址名称信息</param>
        Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName);

        /// <summary>
        /// 获取行政区划信息列表
        /// </summary>
        /// <param name="parentCode">父级行政区划代码</param>
        IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode);

        /// <summary>
        /// 获取行政区划信息列表
        /// </summary>
        /// <param name="parentId">父级行政区划Id</param>
        IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId);

        #endregion

        #region 同步进程需要的Api

        /// <summary>
        /// 获取数据库表最后更新时间
        /// </summary>
        DateTime GetLastUpdateTime(string tableName);

        /// <summary>
        /// 更新表最后更新时间
        /// </summary>
        void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime);
        #endregion

    }
}
