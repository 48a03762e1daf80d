using System.Collections.Generic;

using Renrafen.DataUtil;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 串的表之间的依赖关系
    /// </summary>
    internal class ChildTableRelInfo
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="childTableName">子表</param>
        /// <param name="parentTableName">父表</param>
        public ChildTableRelInfo(string childTableName, string parentTableName)
        {
            // Names are stored unchecked and cannot change after construction.
            this.childTableName = childTableName;
            this.parentTableName = parentTableName;
        }

        private string childTableName;
        /// <summary>
        /// 子表
        /// </summary>
        public string ChildTableName
        {
            get
            {
                return childTableName;
            }
        }

        private string parentTableName;
        /// <summary>
        /// 父表
        /// </summary>
        public string ParentTableName
        {
            get
            {
                return parentTableName;
            }
        }

        /// <summary>
        /// Starts as an empty list, so a new instance never returns null here; the setter below can
        /// still replace it with null or a shared list.
        /// </summary>
        private IList<ForeignKey> listForeignKey = new List<ForeignKey>();
        /// <summary>
        /// 父表外键集合
        /// </summary>
        public IList<ForeignKey> RelForeignKeys
        {
            get
            {
                return listForeignKey;
            }
            set
            {
                listForeignKey = value;
            }
        }
    }
}
