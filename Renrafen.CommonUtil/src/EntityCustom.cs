using System;
using System.Collections.Generic;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 一条数据：表名与设置过值的字段（字段名不分大小写）
    /// </summary>
    public class EntityCustom
    {
        private readonly List<Field> fields = new List<Field>();
        private readonly Dictionary<string, Field> fieldDic = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        public EntityCustom()
        {
        }

        public EntityCustom(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 设置过值的字段，按设置的先后
        /// </summary>
        public IList<Field> Fields
        {
            get { return fields; }
        }

        public object this[string fieldName]
        {
            get
            {
                Field field;
                return fieldDic.TryGetValue(fieldName, out field) ? field.FieldValue : null;
            }
            set { SetValue(fieldName, value); }
        }

        public void SetValue(string fieldName, object value)
        {
            Field field;
            if (!fieldDic.TryGetValue(fieldName, out field))
            {
                field = new Field();
                field.FieldName = fieldName;
                fieldDic.Add(fieldName, field);
                fields.Add(field);
            }
            field.FieldValue = value;
        }

        public string GetString(string fieldName)
        {
            return DataConvert.ToString(this[fieldName]);
        }

        /// <summary>
        /// 字段值的字符串，没有值时返回 null
        /// </summary>
        public string GetStringNull(string fieldName)
        {
            object value = this[fieldName];
            return value == null ? null : DataConvert.ToString(value);
        }

        public int GetInt(string fieldName)
        {
            return DataConvert.ToInt(this[fieldName]);
        }

        public EntityCustom Clone()
        {
            EntityCustom entity = new EntityCustom(Name);
            for (int i = 0; i < fields.Count; i++)
            {
                entity.SetValue(fields[i].FieldName, fields[i].FieldValue);
            }
            return entity;
        }
    }
}
