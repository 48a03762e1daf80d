using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Service.ToolServer
{
    /// <summary>
    /// 基础数据服务类(快速服务基础数据服务类)
    /// </summary>
    internal class BaseDataService : IBaseDataService, IServiceBase
    {
        #region 成员变量块
        /// <summary>
        /// 基础数据接口类
        /// </summary>
        private IBaseDataDao _baseDataDao = null;
        #endregion

        #region 构造函数块
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseDataDao">基础数据接口类</param>
        public BaseDataService(IBaseDataDao baseDataDao)
        {
            // Not checked for null, so a null DAO fails only at the first call. Every member
            // forwards to it unchanged, so empty, null or unknown arguments behave as the DAO
            // decides.
            _baseDataDao = baseDataDao;
        }
        #endregion

        #region 接口成员实现
        #region 枚举数据服务方法
        /// <summary>
        /// 根据系统ID及枚举的编码获取枚举项列表
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="enumCode">枚举编码</param>
        /// <returns>枚举项列表</returns>
        public IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode)
        {
            // Returned as given, with no caching here, so each call reaches the DAO.
            return _baseDataDao.GetEnumItemByCode(sysId, enumCode);
        }

        /// <summary>
        /// 将枚举项转换为另一个系统的枚举项
        /// </summary>
        /// <param name="enumCode">枚举编码</param>
        /// <param name="sysId">系统ID</param>
        /// <param name="enumItemValue">枚举项值</param>
        /// <param name="otherSysId">转换到的系统ID</param>
        /// <returns>枚举项列表</returns>
        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode, int sysId, string enumItemValue, int otherSysId)
        {
            // The enum code comes before sysId here, unlike GetEnumItemByCode. Arguments are
            // forwarded in this order.
            return _baseDataDao.ConvertEnumItemToOtherSys(enumCode, sysId, enumItemValue, otherSysId);
        }

        /// <summary>
        /// 根据系统ID取快递公司和其他系统快递公司的对应信息
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <returns>快递公司和其他系统快递公司的对应信息列表</returns>
        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId)
        {
            return _baseDataDao.GetSysShipCompanyInfo(sysId);
        }

        /// <summary>
        /// 根据系统ID及枚举项的值获取枚举项的名称
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="enumCode">枚举编码</param>
        /// <param name="enumValue">枚举的值</param>
        /// <returns>枚举项的名称</returns>
        public string GetEnumItemName(int sysId, string enumCode, string enumValue)
        {
            // The enum value is passed as a string, not as a number.
            return _baseDataDao.GetEnumItemName(sysId, enumCode, enumValue);
        }
        #endregion

        #region 地址相关服务方法
        #region 查询方法

        /// <summary>
        /// 根据系统ID和地址编码取对应的地址数据
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="addressCode">地址编码</param>
        /// <returns>根据系统ID和地址编码取对应的地址数据</returns>
        public Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode)
        {
            return _baseDataDao.GetAddressBySysIdAndCode(sysId, addressCode);
        }

        /// <summary>
        /// 根据父地址编码取子地址列表
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="parentCode">父地址编码</param>
        /// <returns>根据父地址编码取子地址列表</returns>
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode)
        {
            // Looks up children by parent code. GetAddressBySysIdAndParentId below does the same
            // by parent id.
            return _baseDataDao.GetAddressBySysIdAndParentCode(sysId, parentCode);
        }
        /// <summary>
        /// 根据父地址编码取子地址列表
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="parentId">父地址ID</param>
        /// <returns>根据父地址编码取子地址列表</returns>
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId)
        {
            return _baseDataDao.GetAddressBySysIdAndParentId(sysId, parentId);
        }


        /// <summary>
        /// 根据系统取地址数据
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="addressName">地址名称</param>
        /// <returns>本系统的地址数据</returns>
        public Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName)
        {
            return _baseDataDao.GetAddressBySysIdAndName(sysId, addressName);
        }
        #endregion


        /// <summary>
        /// 将省市县数据转换为另外一个系统的数据
        /// </summary>
        /// <param name="sysId">原系统ID</param>
        /// <param name="addressCode">省市县编码</param>
        /// <param name="isProvince">是否为省数据</param>
        /// <param name="otherSysId">转换到的系统ID</param>
        /// <returns>省市县数据</returns>
        public Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode, bool isProvince, int otherSysId)
        {
            // isProvince is forwarded as is. Its effect on the lookup belongs to the DAO.
            return _baseDataDao.ConvertAddressToOtherSys(sysId, addressCode, isProvince, otherSysId);
        }
        #endregion

        #region 物流公司相关服务方法

        /// <summary>
        /// 取物流公司列表
        /// </summary>
        /// <returns>物流公司列表</returns>
        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            return _baseDataDao.GetShipCompanyList();
        }

        /// <summary>
        /// 根据物流公司的ID快递公司的信息
        /// </summary>
        /// <param name="shipCompanyId">快递公司ID</param>
        /// <returns>快递公司的信息</returns>
        public Sys_shipCompany GetShipCompanyById(int shipCompanyId)
        {
            return _baseDataDao.GetShipCompanyById(shipCompanyId);
        }

        /// <summary>
        /// 将物流公司对象转换为指定系统的物流公司用
        /// </summary>
        /// <param name="shipCompanyId">物流公司编码</param>
        /// <param name="sysId">指定系统ID</param>
        /// <returns>物流公司对象</returns>
        public Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId, int sysId)
        {
            // Ship company id comes first and sysId second, unlike the two conversions below. This
            // one returns Sys_sysShipCompany.
            return _baseDataDao.ConvertShipCompanyBySysId(shipCompanyId, sysId);
        }

        /// <summary>
        /// 将物流公司对象转换为指定系统的物流公司用
        /// </summary>
        /// <param name="sysId">指定系统ID</param>
        /// <param name="shipCompanyName">物流公司名称</param>
        /// <returns>物流公司对象</returns>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName)
        {
            // Takes sysId first and returns Sys_shipCompany rather than Sys_sysShipCompany.
            return _baseDataDao.ConvertShipCompanyBySysIdAndName(sysId, shipCompanyName);
        }


        /// <summary>
        /// 将物流公司对象转换为指定系统的物流公司用
        /// </summary>
        /// <param name="sysId">指定系统ID</param>
        /// <param name="sysShipCompanyValue">物流公司对应系统的值</param>
        /// <returns>物流公司对象</returns>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue)
        {
            return _baseDataDao.ConvertShipCompanyBySysIdAndValue(sysId, sysShipCompanyValue);
        }

        #endregion

        #region 地区服务方法块

        /// <summary>
        /// 根据父地区名称及系统ID取直辖市的区县数据
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="parentDistrictName">父地区名称</param>
        /// <returns>地区数据列表</returns>
        public IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentDistrictName)
        {
            return _baseDataDao.GetDistrictByParentName(sysId, parentDistrictName);
        }

        /// <summary>
        /// 根据父地区ID及系统ID取地区数据列表
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="parentId">父地区ID</param>
        /// <returns>地区数据列表</returns>
        public IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId)
        {
            return _baseDataDao.GetDistrictByParentId(sysId, parentId);
        }

        /// <summary>
        /// 根据地区ID取地区数据
        /// </summary>
        /// <param name="districtId">地区ID</param>
        /// <returns>地区数据</returns>
        public Sys_sysDistrict GetDistrictById(int districtId)
        {
            return _baseDataDao.GetDistrictById(districtId);
        }

        /// <summary>
        /// 根据统一地区父级名称取地区数据
        /// </summary>
        /// <param name="ezgParentDistrictName">统一地区父级名称</param>
        /// <returns>地区数据列表</returns>
        public IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName)
        {
            // Takes no sysId, unlike the other district lookups.
            return _baseDataDao.GetDistrictByParentEzgName(ezgParentDistrictName);
        }

        /// <summary>
        /// 根据系统ID取本系OpenApi的地区数据
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="districtName">地区名称</param>
        /// <returns>本系OpenApi的地区数据</returns>
        public Sys_sysDistrict GetDistrictByName(int sysId, string districtName)
        {
            return _baseDataDao.GetDistrictByName(sysId, districtName);
        }

        /// <summary>
        /// 根据地区编码及系统id查本系统的地址数据
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="districtCode">统一地区编码</param>
        /// <returns>本系OpenApi的地区数据</returns>
        public Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode)
        {
            return _baseDataDao.GetDistrictByCode(sysId, districtCode);
        }

        /// <summary>
        /// 根据统一地区编码取统一地区数据
        /// </summary>
        /// <param name="ezgDistrictCode">统一地区编码</param>
        /// <returns>统一地区数据</returns>
        public Sys_district GetDistrictByEzgCode(string ezgDistrictCode)
        {
            // Takes no sysId, unlike GetDistrictByCode above.
            return _baseDataDao.GetDistrictByEzgCode(ezgDistrictCode);
        }

        /// <summary>
        /// 将统一地区编码转换为本地区系统的数据
        /// </summary>
        /// <param name="ezgDistrictCode">统一地区编码</param>
        /// <param name="sysId">本地区系统ID</param>
        /// <returns>本地区系统的数据</returns>
        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId)
        {
            // The unified code comes first and sysId second, the reverse of the other district
            // methods.
            return _baseDataDao.ConvertDistrictToSysId(ezgDistrictCode, sysId);
        }
        /// <summary>
        /// 根据地区名称取其他系统名称
        /// </summary>
        /// <param name="sysId">系统id</param>
        /// <param name="districtName">地区名称</param>
        public IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string districtName)
        {
            return _baseDataDao.GetDistrictListByName(sysId, districtName);
        }
        #endregion

        /// <summary>
        /// 获取上次更新时间
        /// </summary>
        /// <param name="tableName">表名称</param>
        public DateTime GetLastUpdateTime(string tableName)
        {
            return _baseDataDao.GetLastUpdateTime(tableName);
        }

        /// <summary>
        /// 更新上次更新时间
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="lastUpdateTime">最新更新时间</param>
        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            // Paired with GetLastUpdateTime; both are keyed by the same table name.
            _baseDataDao.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }
        #endregion
    }
}
