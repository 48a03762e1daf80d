using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using SortDaos;
using SortService;
using StringResources;

namespace Sort.Wrappers
{
    internal class SortService2 : ISortService, IServiceBase
    {
        #region 构造函数

        /// <summary>
        /// DI
        /// </summary>
        public SortService2(ISortDao dao)
        {
            _dao = dao;
            _leafSortIds = new Dictionary<int, IList<int>>();
        }

        #endregion

        #region 成员变量

        private ISortDao _dao = null;

        /// <summary>
        /// 按系统缓存的无子类目ID
        /// </summary>
        private Dictionary<int, IList<int>> _leafSortIds = null;

        #endregion

        #region 基础方法

        /// <summary>
        /// 查询类目并标记是否有子类目
        /// </summary>
        public IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int filterId)
        {
            if (!(filterId > 0))
            {
                return GetSortList(sysId, parentId);
            }

            IList<Sys_sysSort> sorts = _dao.GetSortListNew(sysId, parentId, filterId);
            IList<int> leafIds = GetLeafSortIds(sysId);
            for (int i = 0; i < sorts.Count; i++)
            {
                sorts[i].EntityCustom.SetValue(StringTable.GetString(13638), !leafIds.Contains(sorts[i].Id));
            }
            return sorts;
        }

        /// <summary>
        /// 查询类目并标记是否有子类目
        /// </summary>
        public IList<Sys_sysSort> GetSortList(int sysId, int parentId)
        {
            IList<Sys_sysSort> sorts = _dao.GetSortList(sysId, parentId);
            IList<int> leafIds = GetLeafSortIds(sysId);
            for (int i = 0; i < sorts.Count; i++)
            {
                sorts[i].EntityCustom.SetValue(StringTable.GetString(13638), !leafIds.Contains(sorts[i].Id));
            }
            return sorts;
        }

        public IList<Sys_sysSort> SearchSortList(int sysId, string keyword)
        {
            return _dao.SearchSortList(sysId, keyword);
        }

        public Sys_sysSort GetSortById(int id)
        {
            return _dao.GetSortById(id);
        }

        #endregion

        #region 内部类方法

        private IList<int> GetLeafSortIds(int sysId)
        {
            if (!_leafSortIds.ContainsKey(sysId))
            {
                _leafSortIds[sysId] = _dao.GetAllSortIdWhichHasNoChild(sysId);
            }
            return _leafSortIds[sysId];
        }

        #endregion
    }
}
