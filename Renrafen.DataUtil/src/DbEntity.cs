using System;
using System.Text;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;

using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{

    /// <summary>
    /// 对应于一个数据库表的实体，包含对数据库中记录进行增删改查的方法
    /// </summary>
    internal class DbEntity : System.Collections.IEnumerable
    {
        #region 变量

        /// <summary>
        /// 数据表的所有字段集合
        /// </summary>
        private Dictionary<string, Field> allFieldDic = null;

        /// <summary>
        /// 记录已经给字段赋值的字段字典，key对应数据张中的一个字段名，value对应于一个字段对象
        /// </summary>
        private Dictionary<string, Field> hasSetValueFieldDic = null;

        /// <summary>
        /// 与数据表实体对象对应的数据表名称
        /// </summary>
        private string tableName = null;

        /// <summary>
        /// 数据库执行对象
        /// </summary>
        private IDbHelper dbHelper = null;

        /// <summary>
        /// 自增字段，对应于数据库表中的自增字段，没有则为Null
        /// </summary>
        private Field autoField = null;

        /// <summary>
        /// 数据表所有关键字段的名称集合
        /// </summary>
        private IList<string> keys = null;

        /// <summary>
        /// 是否允许自增字段自动增长，默认true
        /// </summary>
        private bool allowAutoIncrease = true;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化数据库表的对象
        /// </summary>
        /// <param name="tableName">实体类对应的数据库表名称</param>
        /// <param name="dbHelper">数据库执行对象</param>
        internal DbEntity(string tableName, IDbHelper dbHelper)
        {
            Initial(tableName, dbHelper);
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 初始化实体对象相关信息
        /// </summary>
        /// <param name="tableName">实体类对应的数据库表名称</param>
        /// <param name="dbHelper">数据库执行对象</param>
        private void Initial(string tableName, IDbHelper dbHelper)
        {
            //判断是否传入数据库执行对象，不判断可能会报错
            if (dbHelper != null)
            {
                this.dbHelper = dbHelper;
            }
            else
            {
                this.dbHelper = DbHelperFactory.GetDbHelper();
            }

            //判断传入的表名称是否存在
            if (this.dbHelper.IfExistTable(tableName) || this.dbHelper.IfExistView(tableName))
            {
                this.tableName = tableName.ToLower().Trim();
            }
            else
            {
                throw new System.Exception("表或视图" + tableName + "不存在");
            }

            //初始化已经给字段赋值的字段集合
            hasSetValueFieldDic = new Dictionary<string, Field>();

            //初始化表中的所有字段集合
            allFieldDic = GetAllField(this.dbHelper);

            //初始化所有字段中的自增字段
            this.autoField = GetAutoField();
        }

        /// <summary>
        /// 获取数据表的所有字段集合
        /// </summary>
        /// <returns>返回数据表的所有字段集合</returns>
        private Dictionary<string, Field> GetAllField(IDbHelper dbHelper)
        {
            Dictionary<string, Field> fieldDic = new Dictionary<string, Field>();
            IList<Field> lstField = dbHelper.GetFields(tableName);
            for (int i = 0; i < lstField.Count; i++)
            {
                fieldDic.Add(lstField[i].FieldName.ToLower().Trim(), lstField[i]);
            }
            return fieldDic;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 高级属性，是否允许自增字段自行增长，默认值true，表示自增字段会自行增长
        /// <br />如果为false，则要求自增字段必须赋值，意义不大，可忽略
        /// </summary>
        internal bool AllowAutoIncrease
        {
            get { return this.allowAutoIncrease; }
            set { this.allowAutoIncrease = value; }
        }

        /// <summary>
        /// 高级属性，实体对象所对应的数据库表的名称，多数情况下为数据库表名或视图名，部分情况下可能还是个关系
        /// </summary>
        internal string TableName
        {
            get { return this.tableName; }
        }

        /// <summary>
        /// 获取数据库操作对象
        /// </summary>
        internal IDbHelper DbHelper
        {
            get
            {
                return this.dbHelper;
            }
            set
            {
                if (value == null)
                {
                    throw new System.Exception("数据库操作对象不能为空");
                }
                this.dbHelper = value;
            }
        }

        /// <summary>
        /// 获取实体对象包含的所有给字段赋值了的字段集合
        /// </summary>
        /// <returns>返回实体对象包含的所有给字段赋值了的字段集合</returns>
        [System.ComponentModel.Bindable(false)]
        internal IList<Field> Fields
        {
            get
            {
                IList<Field> lstField = new List<Field>();
                foreach (KeyValuePair<string, Field> kvField in hasSetValueFieldDic)
                {
                    lstField.Add(kvField.Value);
                }
                return lstField;
            }
        }

        #endregion

        #region 操作已赋值的字段属性


        /// <summary>
        /// 获取数据表中的字段对象信息，上下层对象之间可以共享字段对象
        /// </summary>
        /// <param name="fieldName">该字段名称</param>
        /// <returns>返回字段对象，如果数据表中不存在该字段，则范围null</returns>
        internal Field GetFieldInAll(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return null;
            fieldName = fieldName.ToLower().Trim();
            if (allFieldDic.ContainsKey(fieldName))
                return allFieldDic[fieldName];
            return null;
        }

        /// <summary>
        /// 获取字段对象信息
        /// </summary>
        /// <param name="fieldName">该字段名称</param>
        /// <returns>返回字段对象，如果该字段未按顺序给该字段赋过值则忽略，返回null</returns>
        internal Field GetField(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return null;
            fieldName = fieldName.ToLower().Trim();
            if (hasSetValueFieldDic.ContainsKey(fieldName))
                return hasSetValueFieldDic[fieldName];
            return null;
        }

        /// <summary>
        /// 获取实体对应的数据库表的关键字段集合
        /// </summary>
        internal IList<string> Keys
        {
            get
            {
                if (keys == null)
                {
                    keys = dbHelper.GetPrimaryKeys(tableName);
                }
                return keys;
            }
        }

        #endregion

        #region 常规属性操作[设置和获取字段值]

        /// <summary>
        /// 获取或设置该字段对应的值，后台操作
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回该字段的值</returns>
        protected object this[string fieldName]
        {
            set
            {
                SetValue(fieldName, value);
            }
            get
            {
                return GetValue(fieldName);
            }
        }

        /// <summary>
        /// 获取指定字段对应的String值，默认""值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的String值</returns>
        protected string GetString(string fieldName)
        {
            object objValue = this[fieldName];
            if (objValue != null)
            {
                string value = string.Empty;
                if (objValue is System.DateTime)
                {
                    value = ((System.DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    value = objValue.ToString();
                }

                return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取指定字段对应的String值，null值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的String值</returns>
        protected string GetStringNull(string fieldName)
        {
            return GetStringNullInternal(fieldName);
        }

        /// <summary>
        /// 获取指定字段对应的String值，null值，内部调用
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的String值</returns>
        internal string GetStringNullInternal(string fieldName)
        {
            object objValue = this[fieldName];
            if (objValue != null)
            {
                string value = null;
                if (objValue is System.DateTime)
                {
                    value = ((System.DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    value = objValue.ToString();
                }
                return value;
            }
            return null;
        }

        /// <summary>
        /// 获取指定字段对应的int值，0值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的int值</returns>
        protected int GetInt(string fieldName)
        {
            return DataConvert.ToInt(this[fieldName]);
        }

        /// <summary>
        /// 获取指定字段对应的Long值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的Long值</returns>
        protected long GetLong(string fieldName)
        {
            return DataConvert.ToLong(this[fieldName]);
        }

        /// <summary>
        /// 获取指定字段对应的double值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的double值</returns>
        protected double GetDouble(string fieldName)
        {
            return DataConvert.ToDouble(this[fieldName]);
        }

        /// <summary>
        /// 获取指定字段对应的时间值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的时间值</returns>
        protected DateTime GetDate(string fieldName)
        {
            return DataConvert.ToDateTime(this[fieldName]);
        }

        /// <summary>
        /// 获取指定字段对应的时间值，用format格式化后的值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <param name="format">格式化规则</param>
        /// <returns>返回字段对应的时间值，用format格式化</returns>
        protected string GetDate(string fieldName, string format)
        {
            return DataConvert.ToDateTime(this[fieldName]).ToString(format);
        }

        /// <summary>
        /// 获取指定字段对应的Boolean值
        /// </summary>
        /// <param name="fieldName">字段名称，建议小写</param>
        /// <returns>返回字段对应的Boolean值</returns>
        protected bool GetBoolean(string fieldName)
        {
            return DataConvert.ToBoolean(this[fieldName]);
        }

        #endregion

        #region 底层属性操作

        /// <summary>
        /// 判断实体中是否已经包含指定字段，当onlySetValueField为false时，检测实体结构，当onlySetValueField为true时，检测已经赋值的字段集合
        /// <br />不包含检测当前字段值是否是空值
        /// </summary>
        /// <param name="fieldName">指定的字段名称</param>
        /// <param name="onlySetValueField">true表示检测已经赋值的字段集合，false表示检测字段结构</param>
        /// <returns>true表示字段存在，false表示字段不存在</returns>
        internal bool IfExistField(string fieldName, bool onlySetValueField)
        {
            if (string.IsNullOrEmpty(fieldName))
                return false;
            fieldName = fieldName.Trim().ToLower();
            if (onlySetValueField)
            {
                return hasSetValueFieldDic.ContainsKey(fieldName);
            }
            else
            {
                return allFieldDic.ContainsKey(fieldName);
            }
        }

        /// <summary>
        /// 获取传入的字段名对应的字段在实体中对应的值
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        /// <returns>字段对应的值</returns>
        internal object GetValue(string fieldName)
        {
            if (fieldName == null || fieldName.Trim().Length <= 0)
            {
                throw new System.Exception("未指定字段名");
            }
            fieldName = fieldName.ToLower().Trim();
            if (!hasSetValueFieldDic.ContainsKey(fieldName))
            {
                return null;
            }
            Field fieldTemp = hasSetValueFieldDic[fieldName];
            if (fieldTemp == null)
                return null;
            return fieldTemp.FieldValue;
        }

        /// <summary>
        /// 设置传入的字段名对应的字段在实体中对应的值
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        /// <param name="fieldValue">字段名对应的值</param>
        internal void SetValue(string fieldName, object fieldValue)
        {
            //转发到重载方法中
            SetValue(fieldName, fieldValue, false);
        }

        /// <summary>
        /// 设置传入的字段名对应的字段在实体中对应的值
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        /// <param name="fieldValue">字段名对应的值</param>
        /// <param name="forcible">是否强制类型转换，当值与类型不匹配时，是否要强制类型转换</param>
        internal void SetValue(string fieldName, object fieldValue, bool forcible)
        {
            if (fieldName == null || fieldName.Trim().Length <= 0)
            {
                throw new System.Exception("未指定字段名");
            }
            fieldName = fieldName.ToLower().Trim();
            Field fTemp = null;
            if (hasSetValueFieldDic.ContainsKey(fieldName))
            {
                fTemp = hasSetValueFieldDic[fieldName];
            }
            else
            {
                if (!allFieldDic.ContainsKey(fieldName))
                {
                    throw new System.Exception("表" + this.tableName + "中不存在字段" + fieldName);
                }
                fTemp = allFieldDic[fieldName].Clone();
                hasSetValueFieldDic.Add(fTemp.FieldName, fTemp);
            }
            if (forcible)
            {
                fTemp.ForcibleSetFieldValue(fieldValue);
            }
            else
            {
                fTemp.FieldValue = fieldValue;
            }

        }

        #endregion

        #region 常规操作方法

        /// <summary>
        /// 根据where条件判断是否存在相应的记录，存在返回true，否则返回false
        /// </summary>
        /// <param name="whereSql">含参where条件语句，如tname=? or tname=?</param>
        /// <param name="parms">参数数组</param>
        /// <returns>存在返回true，否则返回false</returns>
        internal bool ExistsRecord(string whereSql, object[] parms)
        {
            return ExistsRecord(whereSql, parms, false);
        }

        /// <summary>
        /// 根据where条件判断是否存在相应的记录，存在返回true，否则返回false
        /// </summary>
        /// <param name="whereSql">含参where条件语句，如tname=? or tname=?</param>
        /// <param name="parms">参数数组</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>存在返回true，否则返回false</returns>
        internal bool ExistsRecord(string whereSql, object[] parms, bool withNolock)
        {
            IList<DbParameter> lstParms = null;
            string fullSql = null;
            try
            {
                fullSql = "select * from " + tableName;

                fullSql = AddNolock(fullSql, withNolock);

                if (whereSql != null && whereSql.Trim().Length > 0)
                {
                    string optResSql = null;
                    IList<DbParameter> lstParamsTemp = null;
                    OperateSql(whereSql, parms, out optResSql, out lstParamsTemp);
                    whereSql = optResSql;
                    lstParms = lstParamsTemp;

                    if (whereSql.Trim().ToLower().StartsWith("where"))
                    {
                        fullSql += whereSql;
                    }
                    else
                    {
                        fullSql = fullSql + " where " + whereSql;
                    }
                }
                return this.dbHelper.ExistsRecord(fullSql, lstParms);
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "获取数据库中是否存在符合条件的记录时出现异常", fullSql, lstParms);
                throw ex;
            }
        }

        /// <summary>
        /// 按照指定条件获取该实体对应的数据表中符合条件的记录条数
        /// </summary>
        /// <param name="where">指定的条件语句，不带where关键字</param>
        /// <returns>返回符合条件的记录条数</returns>
        internal int GetCountByWhere(string where)
        {
            return GetCountByWhere(where, null);
        }

        /// <summary>
        /// 按照指定条件获取该实体对应的数据表中符合条件的记录条数
        /// </summary>
        /// <param name="whereSql">指定的条件语句，可含"?"参数值，不带where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <returns>返回符合条件的记录条数</returns>
        internal int GetCountByWhere(string whereSql, object[] parms)
        {
            return GetCountByWhere(whereSql, parms, false);
        }

        /// <summary>
        /// 按照指定条件获取该实体对应的数据表中符合条件的记录条数
        /// </summary>
        /// <param name="whereSql">指定的条件语句，可含"?"参数值，不带where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回符合条件的记录条数</returns>
        internal int GetCountByWhere(string whereSql, object[] parms, bool withNolock)
        {
            IList<DbParameter> lstParms = null;
            string fullSql = null;
            try
            {
                fullSql = "select count(*) from " + tableName;

                fullSql = AddNolock(fullSql, withNolock);

                if (whereSql != null && whereSql.Trim().Length > 0)
                {
                    string optResSql = null;
                    IList<DbParameter> lstParamsTemp = null;
                    OperateSql(whereSql, parms, out optResSql, out lstParamsTemp);
                    whereSql = optResSql;
                    lstParms = lstParamsTemp;

                    if (whereSql.Trim().ToLower().StartsWith("where"))
                    {
                        fullSql += whereSql;
                    }
                    else
                    {
                        fullSql = fullSql + " where " + whereSql;
                    }
                }

                return DataConvert.ToInt(dbHelper.ExecuteScalar(fullSql, lstParms));
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "获取记录数量时出现异常", fullSql, lstParms);
                throw ex;
            }
        }

        /// <summary>
        /// 根据主键获取实体对象，依据是继承此类的子类中是否定义了关键字段，前提是要给该实体的所有关键字段赋值
        /// </summary>
        /// <returns>返回查询到的实体对象</returns>
        internal DbEntity FindByKey()
        {
            return FindByKey(false);
        }

        /// <summary>
        /// 根据主键获取实体对象，依据是继承此类的子类中是否定义了关键字段，前提是要给该实体的所有关键字段赋值
        /// </summary>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体对象</returns>
        internal DbEntity FindByKey(bool withNolock)
        {
            IfHasPriKey();
            CheckPriKeySetValue();
            IList<DbEntity> lstDbEntity = FindIntenal(true, null, null, null, 0, 0, withNolock);
            if (lstDbEntity == null || lstDbEntity.Count <= 0)
                return null;
            return lstDbEntity[0];
        }

        /// <summary>
        /// 根据主键获取实体对象，依据是继承此类的子类中是否定义了关键字段，前提是要给该实体的所有关键字段赋值
        /// </summary>
        /// <param name="fieldNames">指定的字段名称集合</param>
        /// <returns>返回查询到的实体对象</returns>
        internal DbEntity FindByKey(string[] fieldNames)
        {
            return FindByKey(fieldNames, false);
        }

        /// <summary>
        /// 根据主键获取实体对象，依据是继承此类的子类中是否定义了关键字段，前提是要给该实体的所有关键字段赋值
        /// </summary>
        /// <param name="fieldNames">指定的字段名称集合</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体对象</returns>
        internal DbEntity FindByKey(string[] fieldNames, bool withNolock)
        {
            IfHasPriKey();
            CheckPriKeySetValue();
            IList<DbEntity> lstDbEntity = FindIntenal(true, null, null, fieldNames, 0, 0, withNolock);
            if (lstDbEntity == null || lstDbEntity.Count <= 0)
                return null;
            return lstDbEntity[0];
        }

        /// <summary>
        /// 根据关键字值获取实体对象，要求实体对象对应的数据表必须有且只能有一个关键字
        /// </summary>
        /// <param name="priKeyValue">对象对应的数据表的关键字的值</param>
        /// <returns>返回查询到的实体对象，如果不存在则返回null</returns>
        internal DbEntity FindByKey(object priKeyValue)
        {
            return FindByKey(priKeyValue, false);
        }

        /// <summary>
        /// 根据关键字值获取实体对象，要求实体对象对应的数据表必须有且只能有一个关键字
        /// </summary>
        /// <param name="priKeyValue">对象对应的数据表的关键字的值</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体对象，如果不存在则返回null</returns>
        internal DbEntity FindByKey(object priKeyValue, bool withNolock)
        {
            SetValueToPriKey(priKeyValue);
            return FindByKey(withNolock);
        }

        /// <summary>
        /// 根据关键字值获取实体对象，要求实体对象对应的数据表必须有且只能有一个关键字
        /// </summary>
        /// <param name="priKeyValue">对象对应的数据表的关键字的值</param>
        /// <param name="fieldNames">指定的字段名称集合</param>
        /// <returns>返回查询到的实体对象</returns>
        internal DbEntity FindByKey(object priKeyValue, string[] fieldNames)
        {
            return FindByKey(priKeyValue, fieldNames, false);
        }

        /// <summary>
        /// 根据关键字值获取实体对象，要求实体对象对应的数据表必须有且只能有一个关键字
        /// </summary>
        /// <param name="priKeyValue">对象对应的数据表的关键字的值</param>
        /// <param name="fieldNames">指定的字段名称集合</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体对象</returns>
        internal DbEntity FindByKey(object priKeyValue, string[] fieldNames, bool withNolock)
        {
            SetValueToPriKey(priKeyValue);
            return FindByKey(fieldNames, withNolock);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql)
        {
            return GetFirstByWhere(whereSql, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, bool withNolock)
        {
            return GetFirstByWhere(whereSql, 1, 1, withNolock);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, int pageIndex, int pageSize)
        {
            return GetFirstByWhere(whereSql, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, int pageIndex, int pageSize, bool withNolock)
        {
            IList<DbEntity> lstEntity = FindByWhere(whereSql, pageIndex, pageSize, withNolock);
            if (lstEntity.Count <= 0)
                return null;
            return lstEntity[0];
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, string[] fieldNames)
        {
            return GetFirstByWhere(whereSql, fieldNames, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, string[] fieldNames, bool withNolock)
        {
            return GetFirstByWhere(whereSql, fieldNames, 1, 1, withNolock);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, string[] fieldNames, int pageIndex, int pageSize)
        {
            return GetFirstByWhere(whereSql, fieldNames, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, string[] fieldNames, int pageIndex, int pageSize, bool withNolock)
        {
            IList<DbEntity> lstEntity = FindByWhere(whereSql, fieldNames, pageIndex, pageSize, withNolock);
            if (lstEntity.Count <= 0)
                return null;
            return lstEntity[0];
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, object[] parms)
        {
            return GetFirstByWhere(whereSql, parms, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, object[] parms, bool withNolock)
        {
            return GetFirstByWhere(whereSql, parms, 1, 1, withNolock);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, object[] parms, int pageIndex, int pageSize)
        {
            return GetFirstByWhere(whereSql, parms, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, object[] parms, int pageIndex, int pageSize, bool withNolock)
        {
            IList<DbEntity> lstEntity = FindByWhere(whereSql, parms, pageIndex, pageSize, withNolock);
            if (lstEntity.Count <= 0)
                return null;
            return lstEntity[0];
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, object[] parms, string[] fieldNames)
        {
            return GetFirstByWhere(whereSql, parms, fieldNames, 1, 1);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        internal DbEntity GetFirstByWhere(string whereSql, object[] parms, string[] fieldNames, bool withNolock)
        {
            return GetFirstByWhere(whereSql, parms, fieldNames, 1, 1, withNolock);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize)
        {
            return GetFirstByWhere(whereSql, parms, fieldNames, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据Where条件获取第一个符合条件的实体对象
        /// </summary>
        /// <param name="whereSql">where查询条件，可含"?"参数值，不包含where关键字</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的第一条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回第一个符合条件的实体中的对象</returns>
        private DbEntity GetFirstByWhere(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize, bool withNolock)
        {
            IList<DbEntity> lstEntity = FindByWhere(whereSql, parms, fieldNames, pageIndex, pageSize, withNolock);
            if (lstEntity.Count <= 0)
                return null;
            return lstEntity[0];
        }

        /// <summary>
        /// 返回该表的所有记录，如果该表没有记录则返回空集合
        /// </summary>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> GetAll()
        {
            return FindByWhere("");
        }

        /// <summary>
        /// 返回该表的所有记录，如果该表没有记录则返回空集合
        /// </summary>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> GetAll(bool withNolock)
        {
            return FindByWhere("", withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回0
        /// </summary>
        /// <param name="whereSql">查询where子句，不含where关键字</param>
        /// <returns>返回查询到的第一个实体主键值，如果不存在则返回0</returns>
        internal int FindFirstIdByWhere(string whereSql)
        {
            return FindFirstIdByWhere(whereSql, null, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回0
        /// </summary>
        /// <param name="whereSql">查询where子句，不含where关键字</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的第一个实体主键值，如果不存在则返回0</returns>
        internal int FindFirstIdByWhere(string whereSql, bool withNolock)
        {
            return FindFirstIdByWhere(whereSql, null, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回0
        /// </summary>
        /// <param name="whereSql">查询where子句，不含where关键字可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <returns>返回查询到的第一个实体主键值，如果不存在则返回0</returns>
        internal int FindFirstIdByWhere(string whereSql, object[] parms)
        {
            return FindFirstIdByWhere(whereSql, parms, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回0
        /// </summary>
        /// <param name="whereSql">查询where子句，不含where关键字可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的第一个实体主键值，如果不存在则返回0</returns>
        internal int FindFirstIdByWhere(string whereSql, object[] parms, bool withNolock)
        {
            DataTable dt = FindIdsDtByWhere(whereSql, parms, 1, 1, withNolock);
            if (dt.Rows.Count <= 0)
                return 0;
            return DataConvert.ToInt(dt.Rows[0][0]);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体集合，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <returns>返回查询到的主键值的集合，如果不存在则返回空集合</returns>
        internal IList<int> FindIdListByWhere(string whereSql)
        {
            return FindIdListByWhere(whereSql, null);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体集合，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">where查询条件，不包含where关键字</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的主键值的集合，如果不存在则返回空集合</returns>
        internal IList<int> FindIdListByWhere(string whereSql, bool withNolock)
        {
            return FindIdListByWhere(whereSql, null, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，不含where关键字可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <returns>返回一个集合，包含实体对应的数据表的所有关键字的值</returns>
        internal IList<int> FindIdListByWhere(string whereSql, object[] parms)
        {
            return FindIdListByWhere(whereSql, parms, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，值包含该实体对应的数据表的主键值，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，不含where关键字可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回一个集合，包含实体对应的数据表的所有关键字的值</returns>
        internal IList<int> FindIdListByWhere(string whereSql, object[] parms, bool withNolock)
        {
            IList<int> lstKeyValue = new List<int>();
            DataTable dt = FindIdsDtByWhere(whereSql, parms, 1, int.MaxValue, withNolock);
            if (dt.Rows.Count <= 0)
                return lstKeyValue;
            int id = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                id = DataConvert.ToInt(dt.Rows[i][0]);
                if (!lstKeyValue.Contains(id))
                {
                    lstKeyValue.Add(id);
                }
            }
            return lstKeyValue;
        }

        /// <summary>
        /// 根据给定的where条件和分页信息，获取当前页满足条件的记录的表中的唯一编号字段id的值的集合，如
        /// <br />select id from table1 where id>50 order by userid desc
        /// <br />select id from table1 order by userid desc
        /// </summary>
        /// <param name="whereSql">where语句，含参变量，如：id>10，可以为空</param>
        /// <param name="parms">where条件语句中参数的值，如果where条件语句中不含参数，则设为null，个数必须与whereSql语句中的参数相同</param>
        /// <param name="pageIndex">页码数，第几页，从1开始</param>
        /// <param name="pageSize">每页查询的记录条数</param>
        /// <param name="withNolock">执行查询时是否带着nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回当前页满足条件的记录的表中的唯一编号字段id的值的集合</returns>
        private DataTable FindIdsDtByWhere(string whereSql, object[] parms, int pageIndex, int pageSize, bool withNolock)
        {
            if (!IfExistFieldInAll("id"))
            {
                throw new System.Exception("表" + tableName + "中不存在ID字段");
            }
            return FindDtByWhere(whereSql, parms, new string[] { "id" }, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql)
        {
            return FindIntenal(false, whereSql, null, null, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, bool withNolock)
        {
            return FindIntenal(false, whereSql, null, null, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, null, null, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, null, null, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, string[] fieldNames)
        {
            return FindIntenal(false, whereSql, null, fieldNames, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, string[] fieldNames, bool withNolock)
        {
            return FindIntenal(false, whereSql, null, fieldNames, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, string[] fieldNames, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, null, fieldNames, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, string[] fieldNames, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, null, fieldNames, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms)
        {
            return FindIntenal(false, whereSql, parms, null, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, bool withNolock)
        {
            return FindIntenal(false, whereSql, parms, null, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, parms, null, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, parms, null, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, string[] fieldNames)
        {
            return FindIntenal(false, whereSql, parms, fieldNames, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, string[] fieldNames, bool withNolock)
        {
            return FindIntenal(false, whereSql, parms, fieldNames, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, parms, fieldNames, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的实体，返回的实体按照where子句排序，如果不存在则返回空集合
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的实体的集合</returns>
        internal IList<DbEntity> FindByWhere(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindIntenal(false, whereSql, parms, fieldNames, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql)
        {
            return FindDtIntenal(false, whereSql, null, null, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, bool withNolock)
        {
            return FindDtIntenal(false, whereSql, null, null, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, null, null, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, null, null, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, string[] fieldNames)
        {
            return FindDtIntenal(false, whereSql, null, fieldNames, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, string[] fieldNames, bool withNolock)
        {
            return FindDtIntenal(false, whereSql, null, fieldNames, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, string[] fieldNames, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, null, fieldNames, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, string[] fieldNames, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, null, fieldNames, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms)
        {
            return FindDtIntenal(false, whereSql, parms, null, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, bool withNolock)
        {
            return FindDtIntenal(false, whereSql, parms, null, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, parms, null, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, parms, null, pageIndex, pageSize, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, string[] fieldNames)
        {
            return FindDtIntenal(false, whereSql, parms, fieldNames, 0, 0, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, string[] fieldNames, bool withNolock)
        {
            return FindDtIntenal(false, whereSql, parms, fieldNames, 0, 0, withNolock);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, parms, fieldNames, pageIndex, pageSize, false);
        }

        /// <summary>
        /// 根据where子句查询满足条件的记录，返回的记录按照where子句排序
        /// </summary>
        /// <param name="whereSql">查询where子句，可含"?"参数值</param>
        /// <param name="parms">条件语句中的参数值，含空值，注意参数化查询时的顺序和参数个数</param>
        /// <param name="fieldNames">指定查询的字段名称集合，null则所有</param>
        /// <param name="pageIndex">获取实体的页码数，即取某页上的pageIndex条数据</param>
        /// <param name="pageSize">每页上的记录条数</param>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>返回查询到的数据表</returns>
        internal DataTable FindDtByWhere(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize, bool withNolock)
        {
            CheckPageInfo(pageIndex, pageSize);
            return FindDtIntenal(false, whereSql, parms, fieldNames, pageIndex, pageSize, withNolock);
        }

        #endregion

        #region 特殊方法

        /// <summary>
        /// 判断当前实体对应的数据库中的表是否存在相应的记录，仅仅判断关键字
        /// </summary>
        /// <returns>存在返回true，否则返回false</returns>
        internal bool CheckIfExistInDBByKey()
        {
            return CheckIfExistInDBByKey(false);
        }

        /// <summary>
        /// 判断当前实体对应的数据库中的表是否存在相应的记录，仅仅判断关键字
        /// </summary>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        /// <returns>存在返回true，否则返回false</returns>
        internal bool CheckIfExistInDBByKey(bool withNolock)
        {
            IfHasPriKey();
            CheckPriKeySetValue();

            string sql = "select count(*) from " + tableName;

            sql = AddNolock(sql, withNolock);

            List<Field> lstPriFields = GetPriKeyField();

            Field tempField = null;
            IList<DbParameter> lstParms = new List<DbParameter>();
            DbParameter tempParm = null;
            for (int i = 0; i < lstPriFields.Count; i++)
            {
                tempField = lstPriFields[i];
                if (i == 0)
                {
                    sql += " where ";
                }
                else
                {
                    sql += " and ";
                }

                if (dbHelper.DataBaseType == DbTypeEnum.Mysql)
                {
                    sql = sql + "`" + tempField.FieldName + "`=@" + tempField.FieldName.Replace(" ", "");
                }
                else
                {
                    sql = sql + "[" + tempField.FieldName + "]=@" + tempField.FieldName.Replace(" ", "");
                }

                //生成查询参数对象
                tempParm = GetDbParameter(tempField.FieldName);
                if (tempParm != null)
                    lstParms.Add(tempParm);
            }
            int num = DataConvert.ToInt(dbHelper.ExecuteScalar(sql, lstParms));

            if (num > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 向数据库中插入一条数据
        /// </summary>
        internal DbEntity Insert()
        {
            return Insert(true);
        }

        /// <summary>
        /// 向数据库中插入一条数据
        /// </summary>
        /// <param name="writeLog">发生异常时是否向日志文件中记录异常和相关信息</param>
        internal DbEntity Insert(bool writeLog)
        {
            CheckNullable();
            if (this.dbHelper.IfExistView(this.TableName))
            {
                throw new System.Exception("不能向视图中插入数据");
            }
            int id = -1;
            if (this.dbHelper.DataBaseType == DbTypeEnum.SqlServer)
            {
                try
                {
                    string sql = GetInsertSql();
                    IList<DbParameter> listP = GetDbParameters();
                    if (autoField != null && AllowAutoIncrease)
                    {
                        sql += ";SELECT @@IDENTITY";
                        id = DataConvert.ToInt(dbHelper.ExecuteScalar(sql, CommandType.Text, listP));
                    }
                    else
                    {
                        dbHelper.ExecuteNonQuery(sql, CommandType.Text, listP);
                    }
                }
                catch (System.Exception ex)
                {
                    if (writeLog)
                        WriteLog(ex, "插入数据时出现异常", GetInsertSql(), GetDbParameters());
                    throw ex;
                }
            }
            else
            {
                bool ifCommitOk = false;
                try
                {
                    this.dbHelper.BeginTransaction();
                    //如果是SQLServerCe，通过其接口执行，无参数化编程反而更快！！！
                    if (this.dbHelper is SqlServerCeHelper && Keys.Count <= 1)
                    {
                        object primaryKeyValue = null;
                        Dictionary<string, object> dicFieldValue = GetFieldValueNoAutoFieldDic(out primaryKeyValue);
                        ((SqlServerCeHelper)this.dbHelper).InsertDataToTable(tableName, dicFieldValue);
                    }
                    else
                    {
                        string strSql = GetInsertSql();
                        IList<DbParameter> lstParms = GetDbParameters();
                        this.dbHelper.ExecuteNonQuery(strSql, CommandType.Text, lstParms);
                    }
                    if (autoField != null && AllowAutoIncrease)
                    {
                        id = GetLastInsertId(autoField.FieldName);
                    }
                    this.dbHelper.Commit();
                    ifCommitOk = true;
                }
                catch (System.Exception ex)
                {
                    if (!ifCommitOk)
                    {
                        dbHelper.Rollback();
                    }
                    if (writeLog)
                        WriteLog(ex, "插入数据时出现异常", GetInsertSql(), GetDbParameters());
                    throw ex;
                }
            }
            if (id > -1)
            {
                SetValue(autoField.FieldName, id);
            }

            return this;
        }

        /// <summary>
        /// 插入或更新当前记录，根据数据库中是否含有相应的关键字的记录判断，如果含有直接更新记录，否则插入
        /// </summary>
        internal DbEntity InsertOrUpdateByKey()
        {
            return InsertOrUpdateByKey(false);
        }

        /// <summary>
        /// 插入或更新当前记录，根据数据库中是否含有相应的关键字的记录判断，如果含有直接更新记录，否则插入
        /// </summary>
        /// <param name="withNolock">执行此查询时附带nolock选项，以便查询脏数据，提高效率</param>
        internal DbEntity InsertOrUpdateByKey(bool withNolock)
        {
            if (this.dbHelper.IfExistView(this.TableName))
            {
                throw new System.Exception("不能向视图中插入或更新数据");
            }
            if (autoField != null && !hasSetValueFieldDic.ContainsKey(autoField.FieldName))
            {
                Insert();
            }
            else if (this.dbHelper is SqlServerCeHelper && Keys.Count <= 1)
            {
                bool ifCommitOk = false;
                int id = -1;
                try
                {
                    this.dbHelper.BeginTransaction();
                    object primaryKeyValue = null;
                    Dictionary<string, object> dicFieldValue = GetFieldValueNoAutoFieldDic(out primaryKeyValue);
                    if (primaryKeyValue == null)
                    {
                        ((SqlServerCeHelper)this.dbHelper).InsertDataToTable(tableName, dicFieldValue);
                        if (autoField != null && AllowAutoIncrease)
                        {
                            id = GetLastInsertId(autoField.FieldName);
                        }
                    }
                    else
                    {
                        bool ifInsert = ((SqlServerCeHelper)this.dbHelper).InsertOrUpdateDataToTable(tableName, primaryKeyValue, dicFieldValue);
                        if (ifInsert && autoField != null && AllowAutoIncrease)
                        {
                            id = GetLastInsertId(autoField.FieldName);
                        }
                    }
                    this.dbHelper.Commit();
                    ifCommitOk = true;

                    if (id > -1)
                    {
                        SetValue(autoField.FieldName, id);
                    }
                }
                catch (System.Exception ex)
                {
                    if (!ifCommitOk)
                    {
                        dbHelper.Rollback();
                    }
                    Log.WriteLog(ex);
                    throw ex;
                }
            }
            else
            {
                if (CheckIfExistInDBByKey(withNolock))
                {
                    UpdateByKey();
                }
                else
                {
                    Insert();
                }
            }

            return this;
        }


        /// <summary>
        /// 更新当前记录，依据是继承此类的子类中是否定义了关键字段
        /// </summary>
        internal DbEntity UpdateByKey()
        {
            if (this.dbHelper.IfExistView(this.TableName))
            {
                throw new System.Exception("不能向视图中更新数据");
            }
            IfHasPriKey();
            CheckPriKeySetValue();
            try
            {
                if (dbHelper is SqlServerCeHelper && Keys.Count <= 1)
                {
                    object primaryKeyValue = null;
                    Dictionary<string, object> dicFieldValue = GetFieldValueNoAutoFieldDic(out primaryKeyValue);
                    if (primaryKeyValue != null)
                    {
                        ((SqlServerCeHelper)this.dbHelper).UpdateDataToTable(tableName, primaryKeyValue, dicFieldValue);
                    }
                }
                else
                {
                    IList<DbParameter> lstParms = GetDbParameters();
                    string strSql = GetUpdateSql(true, null);
                    this.dbHelper.ExecuteNonQuery(strSql, CommandType.Text, lstParms);
                }
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "更新数据时出现异常", GetUpdateSql(true, null), GetDbParameters());
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// 更新给定关键字的记录，该方法仅适用于实体对象对应的数据库表只有一个关键字的情况，并且给 该实体对象赋值的值是指存在与数据库中的记录
        /// </summary>
        internal DbEntity UpdateByKey(object priKeyValue)
        {
            SetValueToPriKey(priKeyValue);
            return UpdateByKey();
        }

        /// <summary>
        /// 根据where条件更新相应的记录
        /// </summary>
        /// <param name="whereSql">含参where条件语句，如tname=? or tname=?</param>
        internal void UpdateByWhere(string whereSql)
        {
            UpdateByWhere(whereSql, null);
        }

        /// <summary>
        /// 根据where条件更新相应的记录
        /// </summary>
        /// <param name="whereSql">含参where条件语句，如tname=? or tname=?</param>
        /// <param name="parms">参数数组</param>
        internal void UpdateByWhere(string whereSql, object[] parms)
        {
            if (this.dbHelper.IfExistView(this.TableName))
            {
                throw new System.Exception("不能向视图中更新数据");
            }
            IList<DbParameter> lstParams = GetDbParameters();
            string strSql = GetUpdateSql(false, whereSql);
            string optResSql = null;
            IList<DbParameter> lstParamsTemp = null;
            OperateSql(strSql, parms, out optResSql, out lstParamsTemp);

            foreach (DbParameter p in lstParamsTemp)
            {
                lstParams.Add(p);
            }
            try
            {
                this.dbHelper.ExecuteNonQuery(optResSql, lstParams);
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "更新数据时出现异常", optResSql, lstParams);
                throw ex;
            }
        }

        /// <summary>
        /// 根据关键字删除相应的记录
        /// </summary>
        internal void DeleteByKey()
        {
            if (this.dbHelper.IfExistView(this.TableName))
            {
                throw new System.Exception("不能向视图中删除数据");
            }
            IfHasPriKey();
            CheckPriKeySetValue();
            try
            {
                if (dbHelper is SqlServerCeHelper && Keys.Count <= 1)
                {
                    List<Field> lstPriFields = GetPriKeyField();
                    if (lstPriFields.Count > 0)
                    {
                        ((SqlServerCeHelper)this.dbHelper).DeleteDataFromTable(tableName, lstPriFields[0].FieldValue);
                    }
                }
                else
                {
                    IList<DbParameter> lstParms = GetPriKeyParameters();
                    string strSql = GetDeleteSql(true, null);
                    this.dbHelper.ExecuteNonQuery(strSql, CommandType.Text, lstParms);
                }
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "删除数据时出现异常", GetDeleteSql(true, null), GetPriKeyParameters());
                throw ex;
            }
        }

        /// <summary>
        /// 按关键字删除指定关键字对应的记录，该方法仅适用于实体对象对应的数据库表张只有一个关键字的情况
        /// </summary>
        internal void DeleteByKey(object priKeyValue)
        {
            SetValueToPriKey(priKeyValue);
            DeleteByKey();
        }

        /// <summary>
        /// 根据where子句删除数据记录
        /// </summary>
        /// <param name="whereSql">where子句，子句中可含"?"参数值</param>
        internal void DeleteByWhere(string whereSql)
        {
            DeleteByWhere(whereSql, null);
        }

        /// <summary>
        /// 根据where子句删除数据记录
        /// </summary>
        /// <param name="whereSql">where子句，子句中可含"?"参数值</param>
        /// <param name="parms">where子句中所含参数的值</param>
        internal void DeleteByWhere(string whereSql, object[] parms)
        {
            if (this.dbHelper.IfExistView(this.TableName))
            {
                throw new System.Exception("不能向视图中删除数据");
            }
            string strSql = GetDeleteSql(false, whereSql);

            string optResSql = null;
            IList<DbParameter> lstParamsTemp = null;
            OperateSql(strSql, parms, out optResSql, out lstParamsTemp);

            try
            {
                this.dbHelper.ExecuteNonQuery(optResSql, lstParamsTemp);
            }
            catch (System.Exception ex)
            {
                WriteLog(ex, "删除数据时出现异常", optResSql, lstParamsTemp);
                throw ex;
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 克隆并返回一个当前实体对象的副本
        /// </summary>
        /// <param name="ifContainPriKey">克隆字段值时是否拷贝关键字字段的值</param>
        /// <returns>克隆并返回的一个当前实体对象的副本</returns>
        protected DbEntity Clone(bool ifContainPriKey)
        {
            DbEntity iEntity = (DbEntity)Activator.CreateInstance(this.GetType());

            iEntity.DbHelper = this.DbHelper;

            Field field = null;
            for (int i = 0; i < Fields.Count; i++)
            {
                field = Fields[i];
                if (ifContainPriKey)
                {
                    iEntity[field.FieldName] = field.FieldValue;
                }
                else
                {
                    if (!IfPriKey(field.FieldName))
                    {
                        iEntity[field.FieldName] = field.FieldValue;
                    }
                }
            }
            return iEntity;
        }

        /// <summary>
        /// 克隆并返回一个包含主键值在内的当前实体对象的副本
        /// </summary>
        /// <returns>返回克隆并返回的一个当前实体对象的副本</returns>
        internal DbEntity Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// 检测分页数据信息，判断分页是否有问题
        /// </summary>
        /// <param name="pageIndex">页码数</param>
        /// <param name="pageSize">每页上的记录条数</param>
        private void CheckPageInfo(int pageIndex, int pageSize)
        {
            if (pageIndex <= 0 || pageSize <= 0)
            {
                throw new System.Exception("页数和每页数据必须大于0");
            }
        }

        /// <summary>
        /// 操作sql语句，包含判断语句中是否是完整的where语句及与操作，在where语句前面或与操作后面添加关键字表、@、与or等操作
        /// </summary>
        /// <param name="whereSql">where条件,含参语句不包含where关键字，如(ucname=? and ucrole=?) or ucname like '%?%'</param>
        /// <param name="parms">参数数组，与where语句中的参数个数相同，参数如果为类型如string应该是string类型，否则会出现异常</param>
        /// <param name="optResSql">返回加工后的sql语句集合</param>
        /// <param name="listParms">返回加工后的参数对象集合</param>
        private void OperateSql(string whereSql, object[] parms, out string optResSql, out IList<DbParameter> listParms)
        {
            DbParameterUtil.OperateSql(whereSql, parms, out optResSql, out listParms);
        }

        /// <summary>
        /// 主要基于Sql Server的表来设计，表通常都具有自增字段的主键，本方法对仅有一个自增字段的主键进行赋值给实体对象
        /// </summary>
        /// <param name="priKeyValue">对象对应的数据表的唯一关键字的值</param>
        private void SetValueToPriKey(object priKeyValue)
        {
            IList<string> lstPriKeys = dbHelper.GetPrimaryKeys(tableName);
            if (lstPriKeys == null || (lstPriKeys != null && lstPriKeys.Count != 1))
                throw new System.Exception("本方法仅适用于仅有一个关键字段的数据库表，当前表：" + tableName + "不合适");
            SetValue(lstPriKeys[0], priKeyValue);
        }

        /// <summary>
        /// 获取sql语句中的参数值集合，并格式化为字符串返回，参数值之间用|分割
        /// </summary>
        /// <param name="prams">sql语句中的参数集合，可以为空</param>
        /// <returns>返回格式化为字符串形式的参数值集合，参数值之间用|分割</returns>
        private string GetParmsValue(IList<DbParameter> prams)
        {
            StringBuilder str = new StringBuilder();
            if (prams != null)
            {
                for (int i = 0; i < prams.Count; i++)
                {
                    if (i > 0)
                        str.Append("|");
                    if (prams[i] != null)
                    {
                        str.Append(prams[i].ParameterName + "_");
                        if (prams[i].Value != null)
                        {
                            str.Append(prams[i].Value.ToString());
                        }
                    }
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// 记录数据库操作异常信息，需要传入相关参数信息以便分析错误
        /// </summary>
        /// <param name="errorHead">错误描述信息头，如执行insert操作失败</param>
        /// <param name="sql">与异常相关的sql语句，可以为空</param>
        /// <param name="prams">与异常相关的sql语句中的参数集合，可以为空</param>
        /// <param name="ex">异常对象</param>
        private void WriteLog(System.Exception ex, string errorHead, string sql, IList<DbParameter> prams)
        {
            if (errorHead != null && !errorHead.EndsWith(":") && !errorHead.EndsWith("：")
                && !errorHead.EndsWith(",") && !errorHead.EndsWith("，"))
            {
                if (errorHead.EndsWith("失败") || errorHead.EndsWith("异常") || errorHead.EndsWith("错误"))
                {
                    errorHead += ",";
                }
                else
                {
                    errorHead += ":";
                }
            }
            errorHead = errorHead + "相关脚本：" + sql
                            + "；相关参数：" + GetParmsValue(prams);

            Renrafen.CommonUtil.Log.ErrorHandler(errorHead, ex);
        }

        /// <summary>
        /// 向给定的select sql语句中添加nolock选项
        /// </summary>
        private string AddNolock(string sql, bool withNolock)
        {
            if (withNolock)
            {
                if (dbHelper.DataBaseType == DbTypeEnum.SqlServer || dbHelper.DataBaseType == DbTypeEnum.SqlServerCe)
                {
                    sql += " with(nolock) ";
                }
            }
            return sql;
        }

        /// <summary>
        /// 实体查询内部实现，在这个方法中设置查询语句并查询出实体集合
        /// </summary>
        /// <param name="byPriKey">是否按照实体对应的数据表的关键字查询</param>
        /// <param name="where">非关键字查询时的where条件，含参变量，如：id>10，可以为空</param>
        /// <param name="parms">where条件语句中参数的值，如果where条件语句中不含参数，则设为null</param>
        /// <param name="filedNames">字段数组，指定查询的字段，如果为null则查询所有的字段，值为表中对应列的名称</param>
        /// <param name="pageIndex">页码数，第几页，从1开始，如果为0则忽略</param>
        /// <param name="pageSize">每页查询的记录条数，如果为0则忽略</param>
        /// <param name="withNolock">执行查询时是否带着nolock选项，以便查询脏数据，提高效率</param>
        private DataTable FindDtIntenal(bool byPriKey, string where, object[] parms, string[] filedNames, int pageIndex, int pageSize, bool withNolock)
        {
            string sql = "select ";

            if (filedNames == null || filedNames.Length <= 0)
            {
                sql += " * ";
            }
            else
            {
                for (int i = 0; i < filedNames.Length; i++)
                {
                    if (filedNames[i] != null && filedNames[i].Trim().Length > 0)
                    {
                        if (dbHelper.DataBaseType == DbTypeEnum.Mysql)
                        {
                            sql = sql + " `" + filedNames[i].Trim() + "`,";
                        }
                        else
                        {
                            sql = sql + " [" + filedNames[i].Trim() + "],";
                        }
                    }
                }
                sql = sql.TrimEnd(',');
            }

            sql = sql + " from " + this.tableName;

            sql = AddNolock(sql, withNolock);

            IList<DbParameter> lstParms = new List<DbParameter>();


            //查询主键数组，最后要用于提取数据，和依据提取数据
            if (byPriKey)
            {
                List<Field> lstKeyFields = GetPriKeyField();
                Field tempKey = null;
                DbParameter tempParam = null;
                for (int i = 0; i < lstKeyFields.Count; i++)
                {
                    tempKey = lstKeyFields[i];
                    if (i == 0)
                    {
                        sql += " where ";
                    }
                    else
                    {
                        sql += " and ";
                    }

                    if (dbHelper.DataBaseType == DbTypeEnum.Mysql)
                    {
                        sql = sql + "`" + tempKey.FieldName + "`=@" + tempKey.FieldName.Replace(" ", "");
                    }
                    else
                    {
                        sql = sql + "[" + tempKey.FieldName + "]=@" + tempKey.FieldName.Replace(" ", "");
                    }

                    //生成查询参数对象
                    tempParam = GetDbParameter(tempKey.FieldName);
                    if (tempParam != null)
                        lstParms.Add(tempParam);
                }
            }
            //按照非关键字查询
            else
            {
                if (where != null && where.Trim().Length > 0)
                {
                    string optResSql = null;
                    IList<DbParameter> lstParamsTemp = null;
                    OperateSql(where, parms, out optResSql, out lstParamsTemp);
                    where = optResSql;
                    lstParms = lstParamsTemp;

                    if (where.Trim().ToLower().StartsWith("where"))
                    {
                        sql += where;
                    }
                    else
                    {
                        sql = sql + " where " + where;
                    }
                }
            }

            CommandType cType = CommandType.Text;

            //是否采用分页方式执行查询操作
            DataTable dt = null;
            if (pageIndex > 0 && pageSize > 0)
            {
                dt = dbHelper.GetDataTable(sql, cType, lstParms, pageIndex, pageSize);
            }
            else
            {
                dt = dbHelper.GetDataTable(sql, cType, lstParms);
            }

            return dt;
        }

        /// <summary>
        /// 实体查询内部实现，在这个方法中调用内部dt查询实体
        /// </summary>
        /// <param name="byPriKey">是否按照实体对应的数据表的关键字查询</param>
        /// <param name="where">非关键字查询时的where条件，含参变量，如：id>10，可以为空</param>
        /// <param name="parms">where条件语句中参数的值，如果where条件语句中不含参数，则设为null</param>
        /// <param name="filedNames">字段数组，指定查询的字段，如果为null则查询所有的字段，值为表中对应列的名称</param>
        /// <param name="pageIndex">页码数，第几页，从1开始，如果为0则忽略</param>
        /// <param name="pageSize">每页查询的记录条数，如果为0则忽略</param>
        /// <param name="withNolock">执行查询时是否带着nolock选项，以便查询脏数据，提高效率</param>
        private IList<DbEntity> FindIntenal(bool byPriKey, string where, object[] parms, string[] filedNames, int pageIndex, int pageSize, bool withNolock)
        {
            IList<DbEntity> lstDbEntity = new List<DbEntity>();

            DataTable dt = FindDtIntenal(byPriKey, where, parms, filedNames, pageIndex, pageSize, withNolock);

            if (dt.Rows.Count <= 0)
                return lstDbEntity;


            DataRow dRow = null;
            if (byPriKey)
            {
                dRow = dt.Rows[0];
                foreach (DataColumn dCol in dt.Columns)
                {
                    SetValue(dCol.ColumnName, dRow[dCol]);
                }
                lstDbEntity.Add(this);
            }
            else
            {
                DbEntity bsEntity = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dRow = dt.Rows[i];
                    bsEntity = new DbEntity(this.tableName, this.dbHelper);
                    foreach (DataColumn dCol in dt.Columns)
                    {
                        bsEntity.SetValue(dCol.ColumnName, dRow[dCol]);
                    }
                    lstDbEntity.Add(bsEntity);
                }
            }
            return lstDbEntity;
        }

        /// <summary>
        /// 获取当前实体对应的数据表的自增字段
        /// </summary>
        /// <returns>返回自增字段对象，如果当前实体对应的数据表中无自增字段，则返回Null</returns>
        internal Field GetAutoField()
        {
            foreach (KeyValuePair<string, Field> kv in this.allFieldDic)
            {
                if (kv.Value.AutoIncrease)
                {
                    return kv.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// 判断指定的字段是否是实体对应的数据表的关键字，不管是否已经给该实体的字段赋值
        /// </summary>
        /// <param name="fieldName">指定的字段名称</param>
        /// <returns>true表示指定的字段是实体对应的数据表的关键字，false表示不是</returns>
        private bool IfPriKey(string fieldName)
        {
            if (fieldName == null)
                return false;
            fieldName = fieldName.ToLower().Trim();

            IList<string> lstKeyFields = this.Keys;
            if (lstKeyFields == null || lstKeyFields.Count <= 0)
            {
                return false;
            }

            return lstKeyFields.Contains(fieldName);
        }

        /// <summary>
        /// 判断实体中是否有关键字之类的东东
        /// </summary>
        private void IfHasPriKey()
        {
            IList<string> lstKeyFields = Keys;
            if (lstKeyFields == null || lstKeyFields.Count <= 0)
            {
                throw new System.Exception("表" + this.tableName + "没有关键字段");
            }
        }

        /// <summary>
        /// 检测并验证必要字段是否赋值，即验证非空字段中是否都赋值，不为空
        /// <br />细化检测为非自增字段是否存在，是非空值，如果自增字段也为非空值，则如果自增字段存在且赋过值则判断，否则忽略
        /// </summary>
        private void CheckNullable()
        {
            Field fTemp = null;
            foreach (KeyValuePair<string, Field> kv in this.allFieldDic)
            {
                fTemp = kv.Value;
                if (!fTemp.AutoIncrease && !fTemp.Is_Nullable)
                {
                    if (!hasSetValueFieldDic.ContainsKey(fTemp.FieldName))
                    {
                        throw new System.Exception("必须给非空字段" + fTemp.FieldName + "赋值");
                    }
                    else if (hasSetValueFieldDic[fTemp.FieldName].FieldValue == null)
                    {
                        throw new System.Exception("必须给非空字段" + fTemp.FieldName + "赋值");
                    }
                }
                else if (fTemp.AutoIncrease && !AllowAutoIncrease)
                {
                    if (!hasSetValueFieldDic.ContainsKey(fTemp.FieldName))
                    {
                        throw new System.Exception("不允许自增字段自增时，必须给自增字段" + fTemp.FieldName + "赋值");
                    }
                    else if (hasSetValueFieldDic[fTemp.FieldName].FieldValue == null)
                    {
                        throw new System.Exception("不允许自增字段自增时，必须给自增字段" + fTemp.FieldName + "赋值");
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前插入的数据的id值，根据实体中的数据表名称进行查询，获取数据库表中的自增字段的值
        /// </summary>
        /// <returns>返回当前插入的数据的id值，根据实体中的数据表名称进行查询，获取数据库表中的自增字段的值</returns>
        private int GetLastInsertId(string idFieldName)
        {
            return dbHelper.GetLastInsertId(tableName, idFieldName);
        }

        /// <summary>
        /// 获取insert语句的执行脚本
        /// </summary>
        /// <returns>返回insert语句的脚本</returns>
        private string GetInsertSql()
        {
            if (hasSetValueFieldDic.Count <= 0)
            {
                throw new System.Exception("未给实体的任何字段赋值");
            }
            string strInsertSql = "insert into " + tableName + "(";
            string strInsertSqlV = " values (";
            Field fTemp = null;

            foreach (KeyValuePair<string, Field> kv in hasSetValueFieldDic)
            {
                fTemp = kv.Value;
                if (!fTemp.AutoIncrease || !AllowAutoIncrease)
                {
                    if (this.dbHelper.DataBaseType == DbTypeEnum.Mysql)
                    {
                        strInsertSql = strInsertSql + "`" + fTemp.FieldName + "`,";
                    }
                    else
                    {
                        strInsertSql = strInsertSql + "[" + fTemp.FieldName + "],";
                    }
                    strInsertSqlV = strInsertSqlV + "@" + fTemp.FieldName.Replace(" ", "") + ",";
                }
            }
            return strInsertSql.TrimEnd(',') + ")" + strInsertSqlV.TrimEnd(',') + ")";
        }

        /// <summary>
        /// 判断当前实体是否存在指定的字段
        /// </summary>
        /// <param name="fieldName">指定的字段名称</param>
        /// <returns>存在返回true，不存在返回false</returns>
        private bool IfExistFieldInAll(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return false;
            fieldName = fieldName.ToLower().Trim();
            return allFieldDic.ContainsKey(fieldName);
        }

        /// <summary>
        /// 判断已经给字段赋值的字段集合中是否含有指定的字段
        /// </summary>
        /// <param name="fieldName">指定的字段名称</param>
        /// <returns>含有指定的字段返回true，不存在返回false</returns>
        private bool IfExistFieldInSetValue(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return false;
            fieldName = fieldName.ToLower().Trim();
            return hasSetValueFieldDic.ContainsKey(fieldName);
        }

        /// <summary>
        /// 判断当前实体的关键字的值是否设置过
        /// </summary>
        /// <returns>true表示所有的关键字，如果是复合型关键字，则所有的关键字值都必须设置过，false表示有一个未设置过</returns>
        private bool IfPriKeySetValue()
        {
            IList<string> lstKeyFields = Keys;
            if (lstKeyFields == null || lstKeyFields.Count <= 0)
            {
                return true;
            }

            foreach (string key in lstKeyFields)
            {
                if (!hasSetValueFieldDic.ContainsKey(key))
                {
                    return false;
                }
                if (hasSetValueFieldDic[key].FieldValue == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检测关键字是否设置过值,闭无限制
        /// </summary>
        private void CheckPriKeySetValue()
        {
            IList<string> lstKeyFields = Keys;
            if (lstKeyFields == null)
            {
                return;
            }
            foreach (string key in lstKeyFields)
            {
                if (!hasSetValueFieldDic.ContainsKey(key))
                {
                    throw new System.Exception("关键字段" + key + "未赋值");
                }
                if (hasSetValueFieldDic[key].FieldValue == null)
                {
                    throw new System.Exception("关键字段" + key + "未赋值");
                }
            }
        }

        /// <summary>
        /// 获取实体中的关键字段对象集合
        /// </summary>
        /// <returns>返回实体中的关键字段对象集合，如果没有则返回空集合</returns>
        private List<Field> GetPriKeyField()
        {
            Field field = null;
            List<Field> lstField = new List<Field>();
            if (hasSetValueFieldDic.Count <= 0)
            {
                return lstField;
            }
            foreach (KeyValuePair<string, Field> kv in hasSetValueFieldDic)
            {
                field = kv.Value;
                if (field.IsKey)
                {
                    lstField.Add(field);
                }
            }
            return lstField;
        }

        /// <summary>
        /// 获取Update语句的执行脚本
        /// </summary>
        /// <param name="byPriKey">是否按关键字更新，是为true</param>
        /// <param name="where">where之类的条件语句，加参变量，如tname!=? or id>?</param>
        /// <returns>返回update语句的脚本，如果没有赋值则返回null</returns>
        private string GetUpdateSql(bool byPriKey, string where)
        {
            if (hasSetValueFieldDic.Count <= 0)
            {
                return null;
            }
            string strUpdateSql = "update " + tableName + " set ";
            Field fTemp = null;

            foreach (KeyValuePair<string, Field> kv in hasSetValueFieldDic)
            {
                fTemp = kv.Value;
                if (!fTemp.IsKey)
                {
                    if (this.dbHelper.DataBaseType == DbTypeEnum.Mysql)
                    {
                        strUpdateSql = strUpdateSql + "`" + fTemp.FieldName + "` = @" + fTemp.FieldName.Replace(" ", "") + ",";
                    }
                    else
                    {
                        strUpdateSql = strUpdateSql + "[" + fTemp.FieldName + "] = @" + fTemp.FieldName.Replace(" ", "") + ",";
                    }
                }
            }

            strUpdateSql = strUpdateSql.TrimEnd(',');

            if (byPriKey)
            {
                List<Field> lstKeyFields = GetPriKeyField();
                for (int i = 0; i < lstKeyFields.Count; i++)
                {
                    if (i == 0)
                    {
                        strUpdateSql += " where ";
                    }
                    if (this.dbHelper.DataBaseType == DbTypeEnum.Mysql)
                    {
                        strUpdateSql = strUpdateSql + " `" + lstKeyFields[i].FieldName + "`= @" + lstKeyFields[i].FieldName.Replace(" ", "") + " and";
                    }
                    else
                    {
                        strUpdateSql = strUpdateSql + " [" + lstKeyFields[i].FieldName + "]= @" + lstKeyFields[i].FieldName.Replace(" ", "") + " and";
                    }
                }
                //删除末尾的and字样
                if (strUpdateSql.EndsWith("and"))
                {
                    strUpdateSql = strUpdateSql.Substring(0, strUpdateSql.Length - 3);
                }
            }
            else
            {
                if (where != null)
                {
                    if (!where.Trim().ToLower().StartsWith("where"))
                    {
                        strUpdateSql = strUpdateSql + " where ";
                    }
                    strUpdateSql = strUpdateSql + where;
                }
            }

            return strUpdateSql;
        }

        /// <summary>
        /// 获取Delete语句的执行脚本
        /// </summary>
        /// <param name="byPriKey">是否按关键字更新，是为true</param>
        /// <param name="where">where之类的条件语句，加参变量，如tname!=? or id>?</param>
        /// <returns>返回Delete语句的脚本，按关键字删除且没有赋值时返回null</returns>
        private string GetDeleteSql(bool byPriKey, string where)
        {
            string strDeleteSql = "delete from " + tableName;

            if (byPriKey)
            {
                if (hasSetValueFieldDic.Count <= 0)
                {
                    return null;
                }
                List<Field> lstKeyFields = GetPriKeyField();
                for (int i = 0; i < lstKeyFields.Count; i++)
                {
                    if (i == 0)
                    {
                        if (this.dbHelper.DataBaseType == DbTypeEnum.Mysql)
                        {
                            strDeleteSql = strDeleteSql + " where `" + lstKeyFields[i].FieldName + "`= @" + lstKeyFields[i].FieldName.Replace(" ", "");
                        }
                        else
                        {
                            strDeleteSql = strDeleteSql + " where [" + lstKeyFields[i].FieldName + "]= @" + lstKeyFields[i].FieldName.Replace(" ", "");
                        }

                    }
                    else
                    {
                        if (this.dbHelper.DataBaseType == DbTypeEnum.Mysql)
                        {
                            strDeleteSql = strDeleteSql + " and `" + lstKeyFields[i].FieldName + "`= @" + lstKeyFields[i].FieldName.Replace(" ", "");
                        }
                        else
                        {
                            strDeleteSql = strDeleteSql + " and [" + lstKeyFields[i].FieldName + "]= @" + lstKeyFields[i].FieldName.Replace(" ", "");
                        }
                    }
                }

            }
            else
            {
                if (where != null)
                {
                    if (!where.Trim().ToLower().StartsWith("where"))
                    {
                        strDeleteSql = strDeleteSql + " where ";
                    }
                    strDeleteSql = strDeleteSql + where;
                }
            }

            return strDeleteSql;
        }

        /// <summary>
        /// 获取当前实体对象的指定字段名称和字段值的集合，但不含自增字段，返回的字典key为字段名称
        /// </summary>
        /// <param name="primaryKeyValue">当前实体对象的第一个关键字段的值，没有关键字段时为null</param>
        /// <returns>返回当前实体对象的字段和字段值的集合</returns>
        private Dictionary<string, object> GetFieldValueNoAutoFieldDic(out object primaryKeyValue)
        {
            primaryKeyValue = null;
            Dictionary<string, object> dicFieldValue = new Dictionary<string, object>();
            Field field = null;
            foreach (KeyValuePair<string, Field> kv in hasSetValueFieldDic)
            {
                field = kv.Value;
                dicFieldValue.Add(field.FieldName, field.FieldValue);
            }
            if (autoField != null)
            {
                string autoFieldName = autoField.FieldName.ToLower();
                if (dicFieldValue.ContainsKey(autoFieldName))
                    dicFieldValue.Remove(autoFieldName);
            }

            IList<Field> lstKeyField = GetPriKeyField();
            if (lstKeyField.Count > 0)
            {
                primaryKeyValue = lstKeyField[0].FieldValue;
            }

            return dicFieldValue;
        }

        /// <summary>
        /// 获取当前实体对象的各个字段的参数对象集合，可直接将参数传递给相应的sql语句进行执行
        /// </summary>
        /// <returns>返回当前实体对象的各个字段的参数对象集合</returns>
        private IList<DbParameter> GetDbParameters()
        {
            IList<DbParameter> lstParam = new List<DbParameter>();
            Field field = null;
            DbParameter param = null;
            foreach (KeyValuePair<string, Field> kv in hasSetValueFieldDic)
            {
                field = kv.Value;
                param = DbParameterUtil.GetDbParameter();
                param.Direction = ParameterDirection.Input;
                param.DbType = field.FieldType;
                param.ParameterName = "@" + field.FieldName;
                param.Value = field.FieldValue;
                param.SourceColumn = field.FieldTypeString;
                lstParam.Add(param);
            }
            return lstParam;
        }

        /// <summary>
        /// 根据指定字段名称获取对应的参数对象，可直接将参数传递给相应的sql语句进行执行
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        /// <returns>返回相应的参数对象</returns>
        private DbParameter GetDbParameter(string fieldName)
        {
            if (!hasSetValueFieldDic.ContainsKey(fieldName))
                return null;
            Field field = hasSetValueFieldDic[fieldName];
            DbParameter param = DbParameterUtil.GetDbParameter();
            param.Direction = ParameterDirection.Input;
            param.DbType = field.FieldType;
            param.ParameterName = "@" + field.FieldName;
            param.Value = field.FieldValue;
            param.SourceColumn = field.FieldTypeString;
            return param;
        }

        /// <summary>
        /// 获取当前实体对象的关键字字段的参数对象集合，可直接将参数传递给相应的sql语句进行执行
        /// </summary>
        /// <returns>返回当前实体对象的关键字字段的参数对象集合</returns>
        private IList<DbParameter> GetPriKeyParameters()
        {
            IList<DbParameter> lstParam = new List<DbParameter>();
            Field field = null;
            DbParameter param = null;
            foreach (KeyValuePair<string, Field> kv in hasSetValueFieldDic)
            {
                field = kv.Value;
                if (field.IsKey)
                {
                    param = DbParameterUtil.GetDbParameter();
                    param.Direction = ParameterDirection.Input;
                    param.DbType = field.FieldType;
                    param.ParameterName = "@" + field.FieldName;
                    param.Value = field.FieldValue;
                    param.SourceColumn = field.FieldTypeString;
                    lstParam.Add(param);
                }
            }
            return lstParam;
        }

        #endregion

        /// <summary>
        /// 支持迭代操作
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Fields.Count; i++)
            {
                yield return Fields[i];
            }
        }
    }
}
