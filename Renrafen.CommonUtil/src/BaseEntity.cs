using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据实体的基类：实体的值都存放在 EntityCustom 中
    /// </summary>
    public abstract class BaseEntity
    {
        public abstract EntityCustom EntityCustom { get; }

        /// <summary>
        /// 把实体列表中每个实体的指定字段用逗号连接成字符串（如拼 SQL 的 in 条件）
        /// </summary>
        public static string ConnectValuesWithChar<T>(IList<T> list, string fieldName, WrapCharType wrapCharType, bool trim) where T : BaseEntity
        {
            if (list == null)
            {
                return null;
            }
            IList<EntityCustom> entities = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                entities.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(entities, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 把数据表的行转成实体列表（列名即字段名）
        /// </summary>
        protected static IList<T> TransDataRows<T>(DataTable table, IEnumerable rows) where T : BaseEntity, new()
        {
            IList<T> list = new List<T>();
            if (table == null || rows == null)
            {
                return list;
            }
            foreach (DataRow row in rows)
            {
                T entity = new T();
                foreach (DataColumn column in table.Columns)
                {
                    entity.EntityCustom[column.ColumnName] = row[column] == DBNull.Value ? null : row[column];
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
