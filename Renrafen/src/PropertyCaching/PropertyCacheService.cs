using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using System.IO;
using Renrafen.DataUtil;
using System.Data;
using Renrafen.ToolBox.Common;
using System.Threading;
using Renrafen.ApiClient.Request.Sort;
using Renrafen.ApiClient.Response.Sort;
using System.Collections;
using App.SizeData;
using PropertyService;
using PropertySizeData;
using PropertyResolution;
using SortMatching;
using StringResources;

namespace PropertyCaching {
    /// <summary>
    /// 属性相关业务
    /// </summary>
    internal class PropertyCacheService : ISizeService, IServiceBase {


        #region 变量定义

        /// <summary>
        /// 类目属性更新状态临时表
        /// </summary>
        private bool c_IsUpdateHtmlState = false;
        /// <summary>
        /// 类目属性表缓存
        /// </summary>
        private IList<CacheEntry> globalPropertyCache = null;
        private IList<CacheEntry> propertyValueCache = null;
        private IList<CacheEntry> propertyCache = null;
        private SortMatcher sortMatcher = null;
        /// <summary>
        /// 属性值名称关联
        /// </summary>
        private DataTable propertyValueKeyNameDt = null;
        /// <summary>
        /// 属性数据访问
        /// </summary>
        private IPropertyDao propertyDao = null;
        /// <summary>
        /// 属性相关共有业务处理
        /// </summary>
        private IPropertyService propertyService = null;
        /// <summary>
        /// 属性子级名称关联
        /// </summary>
        private DataTable propertyChildNameDt = null;
        /// <summary>
        /// 属性值子级名称关联
        /// </summary>
        private DataTable propertyValueChildNameDt = null;
        /// <summary>
        /// 属性名称关联
        /// </summary>
        private DataTable propertyKeyNameDt = null;
        /// <summary>
        /// 类目属性关联名称列表缓存(属性名称1，属性名称2组合)
        /// </summary>
        private Dictionary<string, IList<string>> propertyNameRelations = null;
        /// <summary>
        /// 尺码详情缓存
        /// </summary>
        private Dictionary<string, DataTable> sizeDetailCache = null;
        #endregion

    

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="propertyDao">属性数据访问</param>
        /// <param name="propertyService">属性相关共有业务处理</param>
        public PropertyCacheService(IPropertyDao propertyDao, IPropertyService propertyService)
        {
            this.c_IsUpdateHtmlState = false;
            this.globalPropertyCache = null;
            this.propertyValueCache = null;
            this.propertyCache = null;
            this.sortMatcher = null;
            this.propertyDao = null;
            this.propertyService = null;
            this.propertyChildNameDt = null;
            this.propertyValueChildNameDt = null;
            this.propertyKeyNameDt = null;
            this.propertyNameRelations = null;
            this.sizeDetailCache = null;

            this.propertyDao = propertyDao;
            this.propertyService = propertyService;

            this.propertyValueCache = new List<CacheEntry>();
            this.propertyCache = new List<CacheEntry>();
            this.sizeDetailCache = new Dictionary<string, DataTable>();
        }
        #endregion
        #region 公共方法



        #region 缓存

        /// <summary>
        /// 缓存插入之前，缓存最多50，当大于50则删除最近最少使用的
        /// </summary>
        private void SetCache(int key, DataTable table, IList<CacheEntry> cacheList)
        {
            if (cacheList == null) return;

            CacheEntry cache = GetCache(key, cacheList);
            if (cache != null)
            {
                cache.Table = table;
                cache.HitCount = 0;
                cache.LastAccessTime = DateTime.Now;
            }
            else
            {
                //缓存数据超过50个之后，删除最近最少使用的缓存
                if (cacheList.Count >= 50)
                {
                    RemoveLeastUsedCache(cacheList);
                }
                cache = new CacheEntry();
                cache.Key = key;
                cache.LastAccessTime = DateTime.Now;
                cache.HitCount = 0;
                cache.Table = table;
                cacheList.Add(cache);
            }
        }
        /// <summary>
        /// 根据类目ID获得缓存数据
        /// </summary>
        private CacheEntry GetCache(int key, IList<CacheEntry> cacheList)
        {
            if (cacheList == null) return null;
            for (int i = 0; i < cacheList.Count; i++)
            {
                CacheEntry oCache = cacheList[i];
                if (oCache == null) continue;
                if (oCache.Key == key)
                {
                    //每次从缓存中取浏览一次，加一次浏览记录
                    oCache.HitCount++;
                    oCache.LastAccessTime = DateTime.Now;
                    return oCache;
                }
            }
            return null;
        }
        /// <summary>
        /// 删除最近最少使用的缓存数据
        /// 删除最少浏览和最久未浏览的数据
        /// </summary>
        private void RemoveLeastUsedCache(IList<CacheEntry> cacheList)
        {
            if (cacheList == null) return;
            CacheEntry leastUsed = null;
            for (int i = 0; i < cacheList.Count; i++)
            {
                CacheEntry cache = cacheList[i];
                if (leastUsed == null)
                {
                    leastUsed = cache;
                    continue;
                }
                if (cache.HitCount < leastUsed.HitCount ||
                    cache.LastAccessTime < leastUsed.LastAccessTime)
                {
                    leastUsed = cache;
                }
            }
            if (leastUsed != null)
            {
                cacheList.Remove(leastUsed);
            }
        }

        /// <summary>
        /// 根据类目ID获得全局属性缓存表
        /// </summary>
        private DataTable GetGlobalPropertyCache(int sortId)
        {
            CacheEntry cObj = GetCache(sortId, globalPropertyCache);
            if (cObj == null) return null;
            return cObj.Table;
        }

        /// <summary>
        /// 设置全局属性缓存数据
        /// </summary>
        private void SetGlobalPropertyCache(int sortId, DataTable dt)
        {
            SetCache(sortId, dt, globalPropertyCache);
        }

        /// <summary>
        /// 根据类目ID获得属性缓存表
        /// </summary>
        private DataTable GetPropertyCache(int sortId)
        {
            CacheEntry cObj = GetCache(sortId, propertyCache);
            if (cObj == null) return null;
            return cObj.Table;
        }

        /// <summary>
        /// 设置属性缓存数据
        /// </summary>
        private void SetPropertyCache(int sortId, DataTable dt)
        {
            SetCache(sortId, dt, propertyCache);
        }

        /// <summary>
        /// 根据类目ID获得属性值缓存表
        /// </summary>
        private DataTable GetPropertyValueCache(int sortId)
        {
            CacheEntry cObj = GetCache(sortId, propertyValueCache);
            if (cObj == null) return null;
            return cObj.Table;
        }

        /// <summary>
        /// 设置属性值缓存数据
        /// </summary>
        private void SetPropertyValueCache(int sortId, DataTable dt)
        {
            SetCache(sortId, dt, propertyValueCache);
        }

        #endregion
        #region 类目属性

        /// <summary>
        /// 获取类目属性(属性包含属性层级关系)
        /// </summary>
        public DataTable GetPropertyDtWithHasChildProperty(int sortId)
        {
            DataTable dt = GetGlobalPropertyCache(sortId);
            if (dt == null)
            {
                //下载最新的属性数据
                propertyService.DownloadOrUpdateSysProperty(sortId);
                dt = propertyDao.GetPropertyDtWithHasChildProperty(sortId);
                SetGlobalPropertyCache(sortId, dt);
            }
            return dt;
        }

        /// <summary>
        /// 获得属性默认值(查询属性默认值表sys_productDefaultValue是否存在该类目的属性名称,
        /// 如果存在则返回，如果不存在则返回默认值)
        /// </summary>
        public Sys_productDefaultValue GetDefaultValue(int pid, string keys)
        {
            Sys_sysProperty property = propertyDao.GetPropertyById(pid);
            if (property == null) return null;
            return GetPropertyDefaultValue(property.Sortid, pid, keys);
        }

        /// <summary>
        /// 根据属性Id和关键字获得自定义属性(非导入产品时，属性值可以输入，这类属性为自定义属性)
        /// </summary>
        public Sys_customProperty GetCustomProperty(int pid, string keys)
        {
            return propertyDao.GetCustomProperty(pid, keys);
        }

        #endregion

        #region 类目
        /// <summary>
        /// 获得类目
        /// </summary>
        /// <param name="id">类目ID</param>
        public Sys_sysSort GetSortById(int id)
        {
            return propertyDao.GetSortById(id);
        }

        /// <summary>
        /// 根据平台ID和Keys获得类目
        /// </summary>
        /// <param name="sysId">平台ID</param>
        /// <param name="keys">类目Key</param>
        public Sys_sysSort GetSortBySysIdAndKeys(int sysId, string keys)
        {
            return propertyDao.GetSortBySysIdAndKeys(sysId, keys);
        }

        /// <summary>
        /// 根据父类目ID获得所有子类目
        /// </summary>
        public IList<Sys_sysSort> GetSortsByParentId(int sysId, int parentSortid)
        {
            return propertyDao.GetSortsByParentId(sysId, parentSortid);
        }
        /// <summary>
        /// 转换类目到其他平台
        /// </summary>
        /// <param name="sortId">类目ID</param>
        /// <param name="fromsysId">当前平台ID</param>
        /// <param name="target">目标平台ID</param>
        public IList<Sys_sysSort> ConvertSortToOtherSys(int sortId, int fromsysId, string target)
        {
            SortMatcher pz = GetSortMatcher();
            IList<Sys_sysSort> list = pz.ResolveSorts(sortId, fromsysId, target, 0);
            return list;
        }

        /// <summary>
        /// 转换类目到其他平台
        /// </summary>
        /// <param name="sortId">类目ID</param>
        /// <param name="fromsysId">当前平台ID</param>
        /// <param name="target">目标平台ID</param>
        /// <param name="shareProductId">共享库产品ID</param>
        public IList<Sys_sysSort> ConvertSortToOtherSysNew(int sortId, int fromsysId, string target, int shareProductId)
        {
            SortMatcher pz = GetSortMatcher();
            IList<Sys_sysSort> list = pz.ResolveSorts(sortId, fromsysId, target, shareProductId);
            return list;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获得类目属性列表
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public IList<Sys_sysProperty> GetPropertyBySortId(int sortId)
        {
            DataTable dt = GetPropertyDtBySortId(sortId);
            return Sys_sysProperty.TransDataTableToEntityList(dt);
        }

        /// <summary>
        /// 获得类目销售属性列表
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public IList<Sys_sysProperty> GetSellPropertyBySortId(int sortId)
        {
            DataTable dt = GetPropertyDtBySortId(sortId);
            if (dt == null || dt.Rows.Count <= 0) return new List<Sys_sysProperty>();
            DataRow[] drs = dt.Select(StringTable.s3p17td4mM(57312));
            if (drs.Length <= 0) return new List<Sys_sysProperty>();
            return Sys_sysProperty.TransDataRowsToEntityList(dt, drs);
        }

        /// <summary>
        /// 获得类目基本属性列表
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public IList<Sys_sysProperty> GetBasicPropertyBySortId(int sortId)
        {
            DataTable dt = GetPropertyDtBySortId(sortId);
            if (dt == null || dt.Rows.Count <= 0) return new List<Sys_sysProperty>();
            DataRow[] drs = dt.Select(StringTable.s3p17td4mM(57338));
            if (drs.Length <= 0) return new List<Sys_sysProperty>();
            return Sys_sysProperty.TransDataRowsToEntityList(dt, drs);
        }

        /// <summary>
        /// 获得类目顶级基本属性列表
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public IList<Sys_sysProperty> GetBasicPropertyBySortIdOnlyTopLevel(int sortId)
        {
            DataTable dt = GetPropertyDtBySortId(sortId);
            if (dt == null || dt.Rows.Count <= 0) return new List<Sys_sysProperty>();
            DataRow[] drs = dt.Select(StringTable.s3p17td4mM(57364));
            if (drs.Length <= 0) return new List<Sys_sysProperty>();
            return Sys_sysProperty.TransDataRowsToEntityList(dt, drs);
        }

        /// <summary>
        /// 获得属性及属性值对应的子属性列表
        /// </summary>
        /// <param name="pid">属性ID</param>
        /// <param name="value">属性值</param>
        public IList<Sys_sysProperty> GetChildProperty(int pid, string value)
        {
            Sys_sysProperty property = GetPropertyById(pid);
            if (property == null) return new List<Sys_sysProperty>();
            DataTable dt = GetPropertyDtBySortId(property.Sortid);
            if (dt == null || dt.Rows.Count <= 0) return new List<Sys_sysProperty>();
            DataRow[] drs = dt.Select(StringTable.s3p17td4mM(57420) + pid + StringTable.s3p17td4mM(7552) + value + StringTable.s3p17td4mM(7608));
            if (drs.Length <= 0) return new List<Sys_sysProperty>();
            return Sys_sysProperty.TransDataRowsToEntityList(dt, drs);
        }

        /// <summary>
        /// 根据属性名称转换属性到其他类目
        /// </summary>
        /// <param name="proName">属性名称</param>
        /// <param name="sourceSortId">源类目</param>
        /// <param name="targetSortId">目标类目</param>
        /// <returns></returns>
        public IList<Sys_sysProperty> ConvertPropertyToOtherSortByProName(string proName, IList<string> tbPropertyNameList, int sourceSortId, int targetSortId, string sourceSysId)
        {
            if (string.IsNullOrEmpty(proName))
            {
                return new List<Sys_sysProperty>();
            }
            DataTable dt = this.GetPropertyDtBySortId(sourceSortId);
            DataTable valueDt = this.GetPropertyValueDtBySortId(sourceSortId);

            PropertyValueResolver pz = this.CreatePropertyValueResolver();

            IList<Sys_sysProperty> list = pz.FindPropertiesByName(proName, tbPropertyNameList, sourceSortId, targetSortId, sourceSysId, dt, valueDt);
            //判断商品属性和非商品属性转换问题
            return FilterByCommodityProperty(proName, list);
        }
        /// <summary>
        /// 转换类目属性到其它类目
        /// </summary>
        public IList<Sys_sysProperty> ConvertPropertyToOtherSort(int propertyId, IList<string> tbPropertyNameList, int sortId, int targetSortId, string sourceSysId)
        {
            if (sortId <= 0 || propertyId <= 0) return new List<Sys_sysProperty>();
            Sys_sysProperty property = this.propertyDao.GetPropertyById(propertyId);
            if (property == null) return new List<Sys_sysProperty>();
            DataTable dt = this.GetPropertyDtBySortId(sortId);
            DataTable valueDt = this.GetPropertyValueDtBySortId(sortId);

            PropertyValueResolver pz = this.CreatePropertyValueResolver();

            IList<Sys_sysProperty> list = pz.GetPropertyResult(property, tbPropertyNameList, sortId, targetSortId, sourceSysId, dt, valueDt);
            //判断商品属性和非商品属性转换问题
            return FilterConvertedProperties(property, list);
        }
        /// <summary>
        /// 转换属性到其他类目之后，再根据属性是否为商品属性进行过滤
        /// </summary>
        private IList<Sys_sysProperty> FilterConvertedProperties(Sys_sysProperty oldProperty, IList<Sys_sysProperty> newList)
        {
            if (oldProperty == null) return newList;
            return FilterByCommodityProperty(oldProperty.Name, newList);
        }
        /// <summary>
        /// 商品属性和非商品属性匹配
        /// </summary>
        private IList<Sys_sysProperty> FilterByCommodityProperty(string oldPropertyName, IList<Sys_sysProperty> newList)
        {
            if (string.IsNullOrEmpty(oldPropertyName) || newList == null || newList.Count <= 0) return newList;

            bool old = IsNonCommodityProperty(oldPropertyName);
            bool current = false;
            for (int i = 0; i < newList.Count; i++)
            {
                current = IsNonCommodityProperty(newList[i].Name);
                if ((old && !current) || (!old && current))
                {
                    newList.RemoveAt(i);
                    i--;
                    continue;
                }
            }
            return newList;
        }
        /// <summary>
        /// 属性名称包含非商品属性标识时返回true
        /// </summary>
        private bool IsNonCommodityProperty(string proName)
        {
            if (string.IsNullOrEmpty(proName)) return false;
            if (proName.IndexOf("（非商品属性）") >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过属性ID获得属性信息
        /// </summary>
        public Sys_sysProperty GetPropertyById(int pid)
        {
            return propertyDao.GetPropertyById(pid);
        }

        /// <summary>
        /// 通过ProValue类目属性名称和类目属性值获属性的Id
        /// </summary>
        public int GetPropertyIdByProValue(string proName, string proValue)
        {
            return propertyDao.GetPropertyIdByProValue(proName, proValue);
        }

        /// <summary>
        /// 通过sortId和pro_keys1属性名称和pro_keys2获得类目属性表中的属性ID
        /// </summary>
        public int GetPropertyIdByProKeys(string proName1, string proName2, string proValue2)
        {
            return propertyDao.GetPropertyIdByProKeys(proName1, proName2, proValue2);
        }


        /// <summary>
        /// 获得父级属性ID
        /// (通过proName1,proValue1,proValue2和proName3，来匹配对应的proName2，从而获得proName2的属性ID)
        /// </summary>
        public int GetPropertyIdByParentProValue(string proName1, string proValue1, string proValue2, string proName3)
        {
            return propertyDao.GetPropertyIdByParentProValue(proName1, proValue1, proValue2, proName3);
        }

        /// <summary>
        /// 通过属性值ID获得属性值对象
        /// </summary>
        public Sys_sysPropertyValue GetPropertyValueById(int pvId)
        {
            return propertyDao.GetPropertyValueById(pvId);
        }

        /// <summary>
        /// 获得属性下的属性值表
        /// </summary>
        public IList<Sys_sysPropertyValue> GetPropertyValuesByPropertyId(int pid)
        {
            Sys_sysProperty property = propertyDao.GetPropertyById(pid);
            if (property == null) return new List<Sys_sysPropertyValue>();
            DataTable dt = GetPropertyValueDtBySortId(property.Sortid);
            DataRow[] drs = dt.Select("PropertyId=" + pid);
            return Sys_sysPropertyValue.TransDataRowsToEntityList(dt, drs);
        }

        /// <summary>
        /// 转换属性值到其他属性中
        /// </summary>
        public IList<Sys_sysPropertyValue> ConvertPropertyValueToOtherProperty(string sortName, int pid, out Sys_productDefaultValue defaultValue)
        {
            defaultValue = null;
            Sys_sysProperty property = propertyDao.GetPropertyById(pid);
            if (property == null) return new List<Sys_sysPropertyValue>();

            int sortSourceId = property.Sortid;
            DataTable dt = this.GetPropertyDtBySortId(sortSourceId);
            DataTable valueDt = this.GetPropertyValueDtBySortId(sortSourceId);

            PropertyValueResolver pz = this.CreatePropertyValueResolver();
            return pz.ResolvePropertyValues(sortName, property, dt, valueDt, out defaultValue);
        }

        #endregion

        #region 属性二

        /// <summary>
        /// 试图转换类目到其他平台(获得其他类目并获得该类目使用sortid)
        /// </summary>
        /// <param name="sortId">类目ID</param>
        /// <param name="fromsysId">当前平台ID</param>
        /// <param name="target">目标平台ID</param>
        /// <param name="SortId">平台类目使用sortid如果没有则返回0(如果存在，则该平台可使用)</param>
        public IList<Sys_sysSort> TryConvertSortToOtherSys(int sortId, int fromsysId, string target, out int SortId)
        {
            SortId = 0;
            SortMatcher pz = GetSortMatcher();
            IList<Sys_sysSort> list = pz.ResolveSorts(sortId, fromsysId, target, 0);
            if (list.Count > 0)
            {
                SortId = list[0].Id;
            }
            return list;
        }
        #endregion


        #region 属性接口
        /// <summary>
        /// 根据类目ID重新下载指定类目属性
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public void ReDownloadSortProperty(int sortId)
        {
            bool bo = propertyService.ReDownloadSortProperty(sortId);
            if (bo)
            {
                DataTable dt = propertyDao.GetPropertyDtBySortId(sortId);
                //先设置属性缓存数据，否则GetPropertyDtBySortId方法会从服里器端获取
                this.SetPropertyCache(sortId, dt);
            }
        }
        #endregion

        #region 属性转换业务类获得


        /// <summary>
        /// 获得类目匹配业务类对象
        /// </summary>
        private SortMatcher GetSortMatcher()
        {
            if (sortMatcher != null) return sortMatcher;
            sortMatcher = new SortMatcher(propertyDao);
            return sortMatcher;
        }

        /// <summary>
        /// 获得属性转换业务类对象
        /// </summary>
        private PropertyValueResolver CreatePropertyValueResolver()
        {
            DataTable propertyName = GetPropertyKeyNameDt();
            DataTable propertyChildName = GetPropertyChildNameDt();
            DataTable propertyValueName = GetPropertyValueKeyNameDt();
            DataTable propertyValueChildName = GetPropertyValueChildNameDt();
            Dictionary<string, IList<string>> relTable = GetPropertyNameRelations();

            PropertyValueResolver pc = new PropertyValueResolver(propertyName, propertyChildName, propertyValueName, propertyValueChildName, relTable, propertyService, propertyDao);
            return pc;
        }


        /// <summary>
        /// 获得类目属性制定默认值
        /// </summary>
        private Sys_productDefaultValue GetPropertyDefaultValue(int sortId, int pid, string keys)
        {
            Sys_productDefaultValue defaultValue = null;
            if (pid > 0 && !string.IsNullOrEmpty(keys))
            {
                //下载最新的属性数据
                propertyService.DownloadOrUpdatePropertyDefaultValue(sortId);

                defaultValue = propertyDao.GetProductDefaultValue(pid, keys);
            }
            return defaultValue;
        }
        #endregion

        #region 类目属性
        /// <summary>
        /// 获得属性值DataTable(属性值从默认、用户共享对应库、用户自有对应库获得)
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public DataTable GetPropertyValueDtBySortId(int sortId)
        {
            DataTable dt = GetPropertyValueCache(sortId);
            if (dt == null)
            {
                //下载最新属性数据
                propertyService.DownloadOrUpdateSysProperty(sortId);
                dt = propertyDao.GetPropertyValueDtBySortId(sortId);
                SetPropertyValueCache(sortId, dt);
            }
            return dt;
        }
        #endregion
        #region 属性配置表

        /// <summary>
        /// 先从缓存中获得属性配置对象,如果缓存中不存在则重新获得类目属性配置对象
        /// </summary>
        private DataTable GetPropertyKeyNameDt()
        {
            if (propertyKeyNameDt == null)
            {
                propertyKeyNameDt = propertyDao.GetPropertyKeyNameDt();
            }
            return propertyKeyNameDt;
        }

        /// <summary>
        /// 先从缓存中获得属性配置对象,如果缓存中不存在则重新获得类目属性配置对象
        /// </summary>
        private DataTable GetPropertyChildNameDt()
        {
            if (propertyChildNameDt == null)
            {
                propertyChildNameDt = propertyDao.GetPropertyChildNameDt();
            }
            return propertyChildNameDt;
        }

        /// <summary>
        /// 先从缓存中获得属性配置对象,如果缓存中不存在则重新获得类目属性配置对象
        /// </summary>
        private DataTable GetPropertyValueChildNameDt()
        {
            if (propertyValueChildNameDt == null)
            {
                propertyValueChildNameDt = propertyDao.GetPropertyValueChildNameDt();
            }
            return propertyValueChildNameDt;
        }

        /// <summary>
        /// 先从缓存中获得属性值配置对象,如果缓存中不存在则重新获得类目属性值配置对象
        /// </summary>
        private DataTable GetPropertyValueKeyNameDt()
        {
            if (propertyValueKeyNameDt == null)
            {
                propertyValueKeyNameDt = propertyDao.GetPropertyValueKeyNameDt();
            }
            return propertyValueKeyNameDt;
        }
        #endregion

        #region 属性业务类

        /// <summary>
        /// 获得属性DataTable(属性从默认、用户共享对应库、用户自有对应库获得)
        /// </summary>
        /// <param name="sortId">类目ID</param>
        public DataTable GetPropertyDtBySortId(int sortId)
        {
            DataTable dt = this.GetPropertyCache(sortId);
            if (dt == null)
            {
                //下载最新的属性数据
                propertyService.DownloadOrUpdateSysProperty(sortId);
                dt = propertyDao.GetPropertyDtBySortId(sortId);
                this.SetPropertyCache(sortId, dt);
            }
            return dt;
        }

        /// <summary>
        /// 转换不同平台类目
        /// </summary>
        /// <param name="oldSortName">旧的类目</param>
        /// <param name="targetsysId">目标平台ID</param>
        /// <param name="sysId">目标平台对应的用户的sysid</param>
        /// <param name="parentSortId">0为全局查找</param>
        public IList<Sys_sysSort> ConvertSortToOtherSysBySortName(string oldSortName, string targetsysId, string sysId, int parentSortId)
        {
            SortMatcher tc = GetSortMatcher();
            return tc.FindSorts(oldSortName, targetsysId, sysId, parentSortId);
        }

        /// <summary>
        /// 获得属性值通过属性ID和属性值
        /// </summary>
        public Sys_sysPropertyValue GetPropertyValueByPropertyIdAndValue(int propertyId, string propertyValue)
        {
            return propertyDao.GetPropertyValueByPropertyIdAndValue(propertyId, propertyValue);
        }

        /// <summary>
        /// 获得类目属性页面路径
        /// </summary>
        public string GetSortPropertyUrl(int sortId, int type)
        {
            if (!(sortId > 0)) return "property/templete/templete.html";

            if (!this.c_IsUpdateHtmlState)
            {
                this.c_IsUpdateHtmlState = true;
                //把类目属性表更新状态初始化
                this.propertyDao.InitialPropertyHtmlUpdateState();
            }

            string downUrl = null;
            string currentSortHtmlPath = this.GetSortPropertyHtmlPath(sortId, type);

            Sys_sortHtml html = this.propertyDao.GetSortHtml(sortId, type);
            if (html != null && html.Updatestate == 1 &&
                html.Modifytime >= DateTime.Today)
            {
                if (File.Exists(currentSortHtmlPath))
                {
                    downUrl = currentSortHtmlPath;
                }
            }

            if (string.IsNullOrEmpty(downUrl))
            {
                Sys_sysSort sort = this.propertyDao.GetSortById(sortId);
                if (sort != null)
                {
                    string destination = this.propertyDao.GetPropertyServiceUrl() + "php/property/GetSortProperty.php?sortid=" + sortId + "&type=" + type;
                    HttpFileDownloader.DownloadFile(destination, currentSortHtmlPath);

                    if (File.Exists(currentSortHtmlPath))
                    {
                        this.propertyDao.InsertOrUpdateSortHtml(sortId, type);
                        downUrl = currentSortHtmlPath;
                    }
                }
            }
            //先拷贝一个文件出来使用，不然每次下载之后服务器的文件不能删除，
            //会导致不能下载，假属性问题出现
            if (!string.IsNullOrEmpty(downUrl))
            {
                return this.GetCopiedHtmlPath(sortId, downUrl);
            }

            return Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "property/templete/templete.html";
        }

        /// <summary>
        /// 获得属性HTML路径
        /// </summary>
        private string GetSortPropertyHtmlPath(int sortId, int type)
        {
            string sortHtmlDir = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Property/SortHtml/";
            string currentSortHtmlPath = sortHtmlDir + sortId;
            if (type == 0)
            {
                currentSortHtmlPath += ".html";
            }
            else
            {
                currentSortHtmlPath += "_virtual.html";
            }
            return currentSortHtmlPath;
        }

        /// <summary>
        /// 获得拷贝后的HTML路径
        /// </summary>
        private string GetCopiedHtmlPath(int sortId, string downUrl)
        {
            string copyFileName = downUrl;
            try
            {
                FileInfo fi = new FileInfo(downUrl);
                String fileName = fi.Name;
                if (fileName.LastIndexOf(".html") > 0)
                {
                    fileName = fileName.Substring(0, fileName.LastIndexOf(".html"));
                }

                Random rd = new Random(10);
                fileName = fileName + System.DateTime.Now.ToString("yyyyMMddHHmmss") + rd.Next().ToString() + ".html";

                copyFileName = fi.DirectoryName + @"\" + fileName;
                File.Copy(downUrl, copyFileName, true);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            if (File.Exists(copyFileName))
            {
                return copyFileName;
            }
            return downUrl;
        }
        #endregion


        #region  获得类目属性关联关系用户属性名称关联关系


        /// <summary>
        /// 相互关联的类目属性名称设置
        /// </summary>
        private void AddPropertyNameRelation(string propertyName1, string propertyName2)
        {
            IList<string> list1 = null;
            if (propertyNameRelations.ContainsKey(propertyName1))
            {
                list1 = propertyNameRelations[propertyName1];
            }
            else
            {
                list1 = new List<string>();
                propertyNameRelations[propertyName1] = list1;
            }
            if (!list1.Contains(propertyName2))
            {
                list1.Add(propertyName2);
            }

            if (propertyName1 == propertyName2) return;

            IList<string> list2 = null;
            if (propertyNameRelations.ContainsKey(propertyName2))
            {
                list2 = propertyNameRelations[propertyName2];
            }
            else
            {
                list2 = new List<string>();
                propertyNameRelations[propertyName2] = list2;
            }
            if (!list2.Contains(propertyName1))
            {
                list2.Add(propertyName1);
            }
        }


        /// <summary>
        /// 同一sysid的情况下属性名称之间是通用的
        /// </summary>
        private void LoadPropertyNameRelations()
        {
            if (propertyNameRelations != null) return;

            propertyNameRelations = new Dictionary<string, IList<string>>();
            DataTable dt = propertyDao.GetUserPropertyNameRelDt();
            string propertyName1 = string.Empty;
            string propertyName2 = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                propertyName1 = Renrafen.CommonUtil.DataConvert.ToString(dt.Rows[i]["proname1"]);
                propertyName2 = Renrafen.CommonUtil.DataConvert.ToString(dt.Rows[i]["proname2"]);
                AddPropertyNameRelation(propertyName1, propertyName2);
            }
        }

        /// <summary>
        /// 获得类目属性关联名称列表
        /// </summary>
        private Dictionary<string, IList<string>> GetPropertyNameRelations()
        {
            LoadPropertyNameRelations();
            return propertyNameRelations;
        }
        #endregion

        #region 类目相关

        /// <summary>
        /// 根据指定平台ID获得该平台云通所有类目表
        /// </summary>
        /// <param name="sysId">类目对应的平台ID</param>
        /// <param name="keyWord">搜索关键字，如果为空字符串或null，则为查询该sysId下所有sortKeys数据</param>
        /// <returns>该平台云通所有类目表</returns>
        public DataTable GetSortDtBySysId(int sysId, string keyWord)
        {
            return propertyDao.GetSortDtBySysId(sysId, keyWord);
        }

        /// <summary>
        /// 保存用户属性名称关联
        /// </summary>
        public void SaveUserPropertyNameRel(Dictionary<string, IList<string>> dic)
        {
            if (dic == null || dic.Count <= 0) return;

            LoadPropertyNameRelations();
            IList<Sys_userPropertyNameRel> list = new List<Sys_userPropertyNameRel>();
            foreach (KeyValuePair<string, IList<string>> kv in dic)
            {
                if (string.IsNullOrEmpty(kv.Key) || kv.Value == null || kv.Value.Count <= 0)
                {
                    continue;
                }

                for (int i = 0; i < kv.Value.Count; i++)
                {
                    if (string.IsNullOrEmpty(kv.Value[i]))
                        continue;

                    Sys_userPropertyNameRel item = new Sys_userPropertyNameRel();
                    item.Checkstate = 0;
                    item.Del = 0;
                    item.Isupload = 0;
                    item.Modifytime = DateTime.Now;
                    item.Proname1 = kv.Key;
                    item.Proname2 = kv.Value[i];
                    item.Uploaduser = CurrentLoginUser.UserName;
                    list.Add(item);

                    AddPropertyNameRelation(item.Proname1, item.Proname2);
                }
            }
            if (list.Count > 0)
            {
                propertyDao.SaveUserPropertyNameRel(list);

                //将用户关联的属性名称上传至云端
                try
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(this.UploadUserPropertyNameRels));
                    thread.IsBackground = true;//让线程能够在程序关闭时强制退出线程
                    thread.Start(list);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 上传用户属性名称至服务器端
        /// </summary>
        private void UploadUserPropertyNameRels(object obj)
        {
            try
            {
                IList<Sys_userPropertyNameRel> list = obj as IList<Sys_userPropertyNameRel>;
                if (list == null || list.Count <= 0)
                {
                    return;
                }

                for (int i = 0; i < list.Count; i++)
                {
                    UploadUserPropertyNameRelResponse rsp = UploadUserPropertyNameRel(list[i].Proname1, list[i].Proname2);

                    if (rsp != null && !rsp.IsError)
                    {
                        //上传成功之后标识为已上传
                        list[i].Isupload = 1;
                    }
                    else
                    {
                        Log.WriteLog("上传用户属性名称出错，错误信息：" + rsp.ErrorMessage + rsp.ErrorCode);
                    }
                    list[i].Modifytime = DateTime.Now;
                }
                propertyDao.SaveUserPropertyNameRel(list);
            }
            catch (Exception ex)
            {
                Log.WriteLog("上传用户属性关联关系出错，错误信息：", ex);
            }
            finally
            {
                Thread.CurrentThread.Abort();
            }
        }

        private string appKey = "";
        /// <summary>
        /// 上传用户属性名称至服务器端
        /// </summary>
        private UploadUserPropertyNameRelResponse UploadUserPropertyNameRel(string propertyName1, string propertyName2)
        {
            if (string.IsNullOrEmpty(this.appKey))
            {
                appKey = Renrafen.CommonUtil.AppConfig.GetConfig(StringTable.s3p17td4mM(1380), StringTable.s3p17td4mM(8158), StringTable.s3p17td4mM(8174));
            }
            UploadUserPropertyNameRelRequest request = new UploadUserPropertyNameRelRequest(this.appKey);
            request.PropertyName1 = propertyName1;
            request.PropertyName2 = propertyName2;
            request.Sequence = Renrafen.ToolBox.Common.CurrentLoginUser.Sequence;
            return request.GetResponse();
        }
        #endregion

        #region 类目尺码相关
        /// <summary>
        /// 通过sysId和类目id获得尺码分组类型
        /// </summary>
        public Sys_sizeGroupType GetSizeGroupTypeByTypeCode(string sizeGroupTypeCode, int sysId)
        {
            return propertyDao.GetSizeGroupTypeByTypeCode(sizeGroupTypeCode, sysId);
        }

        /// <summary>
        /// 通过类目id获得尺码分组列表
        /// </summary>
        public IList<Sys_sizeGroup> GetSizeGroupListByTypeCode(string sizeGroupTypeCode, int sysId)
        {
            return propertyDao.GetSizeGroupListByTypeCode(sizeGroupTypeCode, sysId);
        }

        /// <summary>
        /// 根据类目ID和尺码组ID获得尺码组
        /// </summary>
        public Sys_sizeGroup GetSizeGroupByGroupOnlineID(string sizeGroupTypeCode, string groupOnlineID, int sysId)
        {
            return propertyDao.GetSizeGroupByGroupOnlineID(sizeGroupTypeCode, groupOnlineID, sysId);
        }

        /// <summary>
        /// 根据尺码值获得尺码详情
        /// </summary>
        public Sys_sizeDetail GetSizeDetailBySizeValue(string sizeValue, string sizeGroupTypeCode, int sysId)
        {
            DataTable dt = GetSizeDetailTableByTypeCode(sizeGroupTypeCode, sysId);
            if (dt == null || dt.Rows.Count <= 0 || dt.Columns.Count <= 0) return null;
            DataRow[] drs = dt.Select("sizeValue=" + DbUtil.OerateSpecialChar(sizeValue) + "");
            if (drs == null || drs.Length <= 0) return null;
            Sys_sizeDetail sdetail = new Sys_sizeDetail();
            foreach (DataColumn dc in dt.Columns)
            {
                sdetail.EntityCustom.SetValue(dc.ColumnName, drs[0][dc]);
            }
            return sdetail;
        }

        /// <summary>
        /// 通过GroupOnlineID获得尺码详情列表
        /// </summary>
        public IList<Sys_sizeDetail> GetSizeDetailListByGroupOnlineID(string sizeGroupTypeCode, string groupOnlineID, int sysId)
        {
            DataTable dt = GetSizeDetailTableByTypeCode(sizeGroupTypeCode, sysId);
            if (dt == null || dt.Rows.Count <= 0 || dt.Columns.Count <= 0) return null;
            DataRow[] drs = dt.Select("groupOnlineID=" + groupOnlineID + "");
            if (drs == null || drs.Length <= 0) return null;
            IList<Sys_sizeDetail> list = new List<Sys_sizeDetail>();
            Sys_sizeDetail sdetail = null;
            for (int i = 0; i < drs.Length; i++)
            {
                sdetail = new Sys_sizeDetail();
                foreach (DataColumn dc in dt.Columns)
                {
                    sdetail.EntityCustom.SetValue(dc.ColumnName, drs[i][dc]);
                }
                list.Add(sdetail);
            }
            return list;
        }

        /// <summary>
        /// 按需加载尺码详情
        /// </summary>
        public DataTable GetSizeDetailTableByTypeCode(string sizeGroupTypeCode, int sysId)
        {
            if (sizeDetailCache.ContainsKey(sizeGroupTypeCode))
            {
                return sizeDetailCache[sizeGroupTypeCode];
            }
            else
            {
                DataTable dt = propertyDao.GetSizeDetailTableByTypeCode(sizeGroupTypeCode, sysId);
                sizeDetailCache[sizeGroupTypeCode] = dt;
                return sizeDetailCache[sizeGroupTypeCode];
            }
        }
        #endregion
        #region 类目操作
        /// <summary>
        /// 根据类目名称查找类目
        /// </summary>
        /// <param name="pId">父类目ID</param>
        /// <param name="equelName">类目名称</param>
        /// <returns></returns>
        public IList<Sys_sysSort> GetSortsByEquelName(int pId, string equelName)
        {
            return propertyDao.GetSortsByEquelName(pId, equelName);
        }
        /// <summary>
        /// 根据类目名称模糊查找类目
        /// </summary>
        /// <param name="pId">父类目ID</param>
        /// <param name="likeName">类目名称</param>
        /// <returns></returns>
        public IList<Sys_sysSort> GetSortsByLikeName(int pId, string likeName)
        {
            return propertyDao.GetSortsByLikeName(pId, likeName);
        } 
        #endregion
        #endregion

        private class CacheEntry
        {
            /// <summary>
            /// 缓存关键字(类目ID)
            /// </summary>
            public int Key;
            /// <summary>
            /// 缓存数据对象
            /// </summary>
            public DataTable Table;
            /// <summary>
            /// 浏览时间
            /// </summary>
            public DateTime LastAccessTime;
            /// <summary>
            /// 浏览次数
            /// </summary>
            public int HitCount;
        }

    }
}
