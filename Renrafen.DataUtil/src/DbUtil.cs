using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 数据实体（BaseEntity）与数据库表对象（DbEntity）之间的转换
    /// </summary>
    public static class DbUtil
    {
        /// <summary>
        /// 得到实体类型对应表的空DbEntity
        /// </summary>
        internal static DbEntity GetDbEntity<T>(IDbHelper dbHelper) where T : BaseEntity
        {
            return new DbEntity(Activator.CreateInstance<T>().EntityCustom.Name, dbHelper);
        }

        /// <summary>
        /// 把实体中设置过值的字段转为DbEntity，表中没有的字段略过
        /// </summary>
        internal static DbEntity TransToDbEntity(BaseEntity entity, IDbHelper dbHelper)
        {
            EntityCustom custom = entity.EntityCustom;
            DbEntity ent = new DbEntity(custom.Name, dbHelper);
            foreach (Field field in custom.Fields)
            {
                if (ent.GetFieldInAll(field.FieldName) != null)
                    ent.SetValue(field.FieldName, field.FieldValue, true);
            }
            return ent;
        }

        internal static T TransToEntity<T>(DbEntity ent) where T : BaseEntity
        {
            if (ent == null)
                return null;
            return TransToEntity<T>(ent, Activator.CreateInstance<T>());
        }

        /// <summary>
        /// 把DbEntity的字段值写回实体
        /// </summary>
        internal static T TransToEntity<T>(DbEntity ent, T entity) where T : BaseEntity
        {
            if (ent == null)
                return null;
            foreach (Field field in ent.Fields)
            {
                entity.EntityCustom.SetValue(field.FieldName, field.FieldValue);
            }
            return entity;
        }

        internal static IList<T> TransEntityList<T>(IList<DbEntity> list) where T : BaseEntity
        {
            IList<T> result = new List<T>();
            if (list == null)
                return result;
            foreach (DbEntity ent in list)
            {
                result.Add(TransToEntity<T>(ent));
            }
            return result;
        }

        /// <summary>
        /// 转义字符串中的单引号，用于拼接的查询条件
        /// </summary>
        public static string OerateSpecialChar(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
