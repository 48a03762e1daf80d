using System;
using System.Collections.Generic;
using System.Data;
using ConfigAccess;
using PropertySizeData;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace PropertySizeStore
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 类目、属性、尺码的读取（sys_sysSort、sys_sysProperty、sys_sysPropertyValue、sys_size*、sys_sortHtml、user_sort）
    /// </summary>
    class PropertySizeDao : AppConfigBase, IPropertyDao, IDaoBase
    {
        #region 尺码

        public Sys_sizeGroupType GetSizeGroupTypeByTypeCode(string opCode, int id)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sizeGroupType>("id={0}", new object[] { id });
        }

        public IList<Sys_sizeGroup> GetSizeGroupListByTypeCode(string opCode, int id)
        {
            return CreateSession().GetEntityListByWhere<Sys_sizeGroup>("id={0} order by id", new object[] { id });
        }

        public Sys_sizeGroup GetSizeGroupByGroupOnlineID(string opCode, string groupOnlineID, int id)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sizeGroup>("id={0}", new object[] { id });
        }

        public DataTable GetSizeDetailTableByTypeCode(string opCode, int id)
        {
            return CreateSession().GetDataTable<Sys_sizeDetail>("id={0} order by id", new object[] { id });
        }

        #endregion

        #region 类目

        public Sys_sysSort GetSortById(int id)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sysSort>("id={0}", new object[] { id });
        }

        public Sys_sysSort GetSortBySysIdAndKeys(int sysid, string keys)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sysSort>("sysid={0} and `keys`={1}", new object[] { sysid, keys });
        }

        public IList<Sys_sysSort> GetSortsByParentId(int sysid, int pid)
        {
            return CreateSession().GetEntityListByWhere<Sys_sysSort>("sysid={0} and parentid={1} order by id", new object[] { sysid, pid });
        }

        /// <summary>
        /// 目标平台下与该类目同名的类目
        /// </summary>
        public IList<Sys_sysSort> ConvertSortToOtherSys(int sysIdFrom, int sysIdTo)
        {
            return CreateSession().GetEntityListByWhere<Sys_sysSort>("sysid={0} and name=(select s.name from sys_sysSort s where s.id={1}) order by id", new object[] { sysIdTo, sysIdFrom });
        }

        /// <summary>
        /// 店铺已有的类目（user_sort）：类目ID、类目Key
        /// </summary>
        public Dictionary<int, string> GetUserSortOfShop(int sendFlag)
        {
            DataTable dt = CreateSession().GetDataTable("select sortid, sortkey from user_sort where shopid={0}", sendFlag);
            Dictionary<int, string> sorts = new Dictionary<int, string>();
            foreach (DataRow row in dt.Rows)
            {
                sorts[DataConvert.ToInt(row[0])] = DataConvert.ToString(row[1]);
            }
            return sorts;
        }

        public DataTable GetSortDtBySysId(int id, string opCode)
        {
            if (string.IsNullOrEmpty(opCode))
            {
                return CreateSession().GetDataTable<Sys_sysSort>("sysid={0} order by id", new object[] { id });
            }
            return CreateSession().GetDataTable<Sys_sysSort>("sysid={0} and name like {1} order by id", new object[] { id, "%" + opCode + "%" });
        }

        /// <summary>
        /// 平台下末级类目；totalSortList 为平台下全部类目
        /// </summary>
        public IList<Sys_sysSort> GetSysSortListBySysId(int sysid, out IList<Sys_sysSort> totalSortList)
        {
            totalSortList = CreateSession().GetEntityListByWhere<Sys_sysSort>("sysid={0} order by id", new object[] { sysid });
            Dictionary<int, bool> parents = new Dictionary<int, bool>();
            foreach (Sys_sysSort sort in totalSortList)
            {
                parents[sort.Parentid] = true;
            }
            IList<Sys_sysSort> leaves = new List<Sys_sysSort>();
            foreach (Sys_sysSort sort in totalSortList)
            {
                if (!parents.ContainsKey(sort.Id))
                {
                    leaves.Add(sort);
                }
            }
            return leaves;
        }

        public IList<Sys_sysSort> GetChildSysSortListByParentPath(int sysId, string parentpath)
        {
            return CreateSession().GetEntityListByWhere<Sys_sysSort>("sysid={0} and path like {1} order by id", new object[] { sysId, parentpath + "%" });
        }

        public int GetMaxUploadNumFromUserSortRel(int shopId, int sortId)
        {
            return CreateSession().ExecuteScalarToInt("select count(*) from user_sort where shopid={0} and sortid={1}", shopId, sortId);
        }

        public IList<Sys_sysSort> GetSortsByEquelName(int sysId, string name)
        {
            return CreateSession().GetEntityListByWhere<Sys_sysSort>("sysid={0} and name={1} order by id", new object[] { sysId, name });
        }

        public IList<Sys_sysSort> GetSortsByLikeName(int sysId, string name)
        {
            return CreateSession().GetEntityListByWhere<Sys_sysSort>("sysid={0} and name like {1} order by id", new object[] { sysId, "%" + name + "%" });
        }

        #endregion

        #region 属性

        public DataTable GetRelProperty(int sysId, int preSortId)
        {
            return CreateSession().GetDataTable<Sys_sysProperty>("sysid={0} and sortid={1} order by id", new object[] { sysId, preSortId });
        }

        public DataTable GetPropertyDtWithHasChildProperty(int sortId)
        {
            return CreateSession().GetDataTable<Sys_sysProperty>("sortid={0} order by levels, id", new object[] { sortId });
        }

        public DataTable GetPropertyDtBySortId(int sortId)
        {
            return CreateSession().GetDataTable<Sys_sysProperty>("sortid={0} order by id", new object[] { sortId });
        }

        public DataTable GetPropertyValueDtBySortId(int sortId)
        {
            return CreateSession().GetDataTable<Sys_sysPropertyValue>("sortid={0} and del=0 order by id", new object[] { sortId });
        }

        public DataTable GetPropertyKeyNameDt()
        {
            return CreateSession().GetDataTable<Sys_sysProperty>("1=1 order by id", null);
        }

        public DataTable GetPropertyChildNameDt()
        {
            return CreateSession().GetDataTable<Sys_sysProperty>("levels>1 order by id", null);
        }

        public DataTable GetPropertyValueKeyNameDt()
        {
            return CreateSession().GetDataTable<Sys_sysPropertyValue>("del=0 order by id", null);
        }

        public DataTable GetPropertyValueChildNameDt()
        {
            return CreateSession().GetDataTable<Sys_sysPropertyValue>("del=0 and propertyid in (select p.id from sys_sysProperty p where p.levels>1) order by id", null);
        }

        public DataTable GetUserPropertyNameRelDt()
        {
            return CreateSession().GetDataTable<Sys_userPropertyNameRel>("del=0 order by id", null);
        }

        public void SaveUserPropertyNameRel(IList<Sys_userPropertyNameRel> list)
        {
            if (list == null)
            {
                return;
            }
            foreach (Sys_userPropertyNameRel rel in list)
            {
                CreateSession().InsertOrUpdateByKey(rel);
            }
        }

        public Sys_sysProperty GetPropertyById(int id)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sysProperty>("id={0}", new object[] { id });
        }

        public Sys_sysPropertyValue GetPropertyValueById(int id)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sysPropertyValue>("id={0}", new object[] { id });
        }

        public Sys_sysPropertyValue GetPropertyValueByPropertyIdAndValue(int propertyId, string proValue)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sysPropertyValue>("propertyid={0} and value={1} and del=0", new object[] { propertyId, proValue });
        }

        /// <summary>
        /// 名为 pdd、有值 proValue 的属性
        /// </summary>
        public int GetPropertyIdByProValue(string pdd, string proValue)
        {
            return CreateSession().ExecuteScalarToInt("select p.id from sys_sysProperty p, sys_sysPropertyValue v where v.propertyid=p.id and p.name={0} and v.value={1} order by p.id limit 1", pdd, proValue);
        }

        /// <summary>
        /// 名为 pdd 的属性，所在类目中属性 parentPro 有值 keyName
        /// </summary>
        public int GetPropertyIdByProKeys(string pdd, string parentPro, string keyName)
        {
            return CreateSession().ExecuteScalarToInt("select p.id from sys_sysProperty p where p.name={0} and p.sortid in (select q.sortid from sys_sysProperty q, sys_sysPropertyValue v where v.propertyid=q.id and q.name={1} and v.value={2}) order by p.id limit 1", pdd, parentPro, keyName);
        }

        /// <summary>
        /// 名为 proValue、有值 keyName 的属性，所在类目中属性 pdd 有值 value
        /// </summary>
        public int GetPropertyIdByParentProValue(string pdd, string value, string keyName, string proValue)
        {
            return CreateSession().ExecuteScalarToInt("select p.id from sys_sysProperty p, sys_sysPropertyValue w where w.propertyid=p.id and p.name={0} and w.value={1} and p.sortid in (select q.sortid from sys_sysProperty q, sys_sysPropertyValue v where v.propertyid=q.id and q.name={2} and v.value={3}) order by p.id limit 1", proValue, keyName, pdd, value);
        }

        public Sys_productDefaultValue GetProductDefaultValue(int shopId, string opCode)
        {
            return CreateSession().GetFristEntityByWhere<Sys_productDefaultValue>("id={0}", new object[] { shopId });
        }

        public Sys_customProperty GetCustomProperty(int shopId, string opCode)
        {
            return CreateSession().GetFristEntityByWhere<Sys_customProperty>("id={0}", new object[] { shopId });
        }

        #endregion

        #region 类目属性页面

        public void InitialPropertyHtmlUpdateState()
        {
            CreateSession().ExecuteNonQuery("update sys_sortHtml set updatestate=0");
        }

        public Sys_sortHtml GetSortHtml(int shopId, int sortId)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sortHtml>("sortid={0}", new object[] { shopId });
        }

        public void InsertOrUpdateSortHtml(int shopId, int sortId)
        {
            Sys_sortHtml html = GetSortHtml(shopId, sortId) ?? new Sys_sortHtml();
            html.Sortid = shopId;
            html.Updatestate = 1;
            html.Modifytime = DateTime.Now;
            CreateSession().InsertOrUpdateByKey(html);
        }

        /// <summary>
        /// 属性页面服务地址（以 / 结尾）
        /// </summary>
        public string GetPropertyServiceUrl()
        {
            return AppConfig.GetConfig("Renrafen.SysConfig", "WebUrl", "PropertyServiceUrl");
        }

        #endregion
    }
}
