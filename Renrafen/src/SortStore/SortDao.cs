using System.Collections.Generic;
using System.Data;
using ConfigAccess;
using SortDaos;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;

namespace SortStore
{
    /// <summary>
    /// 系统类目（sys_sysSort）的读取
    /// </summary>
    class SortDao : AppConfigBase, ISortDao, IDaoBase
    {
        #region ISortDao 成员

        /// <summary>
        /// 取平台下没有子类目的类目编号
        /// </summary>
        public IList<int> GetAllSortIdWhichHasNoChild(int sysId)
        {
            string sql = "select id from sys_sysSort where sysid={0} and id not in (select parentid from sys_sysSort where sysid={1} and parentid is not null)";
            DataTable dt = CreateSession().GetDataTable(sql, sysId, sysId);
            IList<int> ids = new List<int>();
            foreach (DataRow row in dt.Rows)
            {
                ids.Add(DataConvert.ToInt(row[0]));
            }
            return ids;
        }

        /// <summary>
        /// 取某类目下的子类目
        /// </summary>
        public IList<Sys_sysSort> GetSortList(int sysId, int parentId)
        {
            string sql = "sysid={0} and parentid={1} order by id";
            return CreateSession().GetEntityListByWhere<Sys_sysSort>(sql, new object[] { sysId, parentId });
        }

        /// <summary>
        /// 取某类目下店铺已授权的子类目（pdd_sort）
        /// </summary>
        public IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId)
        {
            string sql = "sysid={0} and parentid={1} and id in (select cat_id from pdd_sort where shopid={2}) order by id";
            return CreateSession().GetEntityListByWhere<Sys_sysSort>(sql, new object[] { sysId, parentId, shopId });
        }

        /// <summary>
        /// 按名称搜索类目
        /// </summary>
        public IList<Sys_sysSort> SearchSortList(int sysId, string keyword)
        {
            string sql = "sysid={0} and name like {1} order by id";
            return CreateSession().GetEntityListByWhere<Sys_sysSort>(sql, new object[] { sysId, "%" + keyword + "%" });
        }

        public Sys_sysSort GetSortById(int sortId)
        {
            return CreateSession().GetFristEntityByWhere<Sys_sysSort>("id={0}", new object[] { sortId });
        }

        #endregion
    }
}
