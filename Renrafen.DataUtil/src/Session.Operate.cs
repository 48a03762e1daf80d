using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    public partial class Session : IDisposable
    {
        #region 数据库操作方法
        #region 数据库CRUD基本操作
        /// <summary>
        /// 插入数据到数据库中
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">插入的数据实体</param>
        /// <returns>返回跟新数据库后的数据实体</returns>
        public T Insert<T>(T entity) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent = ent.Insert();
                Field field = ent.GetAutoField();
                if (field != null)
                {
                    entity.EntityCustom.SetValue(field.FieldName, ent.GetValue(field.FieldName));
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return entity;
        }

        /// <summary>
        /// 插入数据到数据库中
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">插入的数据实体</param>
        /// <param name="writeLog">操作日志</param>
        /// <returns>返回跟新数据库后的数据实体</returns>
        public T Insert<T>(T entity, bool writeLog) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent = ent.Insert(writeLog);
                Field field = ent.GetAutoField();
                if (field != null)
                {
                    entity.EntityCustom.SetValue(field.FieldName, ent.GetValue(field.FieldName));
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return entity;
        }
        /// <summary>
        /// 批量插入数据到数据库
        /// 注意：由于该操作属于事务操作，因此会导致数据库锁表
        /// </summary>
        /// <typeparam name="T">操作的数据类型</typeparam>
        /// <param name="listEntity">插入的数据实体列表</param>
        /// <returns>返回插入成功的数据列表</returns>
        public IList<T> InsertList<T>(IList<T> listEntity) where T : BaseEntity
        {
            IList<T> result = new List<T>();
            if (listEntity == null || listEntity.Count <= 0)
            {
                return result;
            }
            try
            {
                BeginTransaction();
                for (int i = 0; i < listEntity.Count; i++)
                {
                    result.Add(Insert(listEntity[i], false));
                }
                Commit();
            }
            catch (Exception exc)
            {
                Rollback();
                Log.WriteLog("批量插入数据时出现异常", exc);
                throw exc;
            }
            return result;
        }
        /// <summary>
        /// 同步记录数据到数据库中，按实体主键判断记录是否存在，若存在则更新数据，否则插入数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">同步的数据实体</param>
        /// <returns>返回跟新数据库后的数据实体</returns>
        public T InsertOrUpdateByKey<T>(T entity) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.InsertOrUpdateByKey();
                Field field = ent.GetAutoField();
                if (field != null)
                {
                    entity.EntityCustom.SetValue(field.FieldName, ent.GetValue(field.FieldName));
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return entity;
        }

        /// <summary>
        /// 同步记录数据到数据库中，按实体主键判断记录是否存在，若存在则更新数据，否则插入数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">同步的数据实体</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回跟新数据库后的数据实体</returns>
        public T InsertOrUpdateByKey<T>(T entity, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.InsertOrUpdateByKey(withNolock);
                Field field = ent.GetAutoField();
                if (field != null)
                {
                    entity.EntityCustom.SetValue(field.FieldName, ent.GetValue(field.FieldName));
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return entity;
        }

        /// <summary>
        /// 按实体主键为条件更新数据到数据库
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">更新的数据实体</param>
        /// <returns>返回跟新数据库后的数据实体</returns>
        public T UpdateByKey<T>(T entity) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.UpdateByKey();
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return entity;
        }

        /// <summary>
        /// 按实体主键为条件更新数据到数据库
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">更新的数据实体</param>
        /// <param name="priKeyValue">更新的数据对象的主键值</param>
        /// <returns>返回跟新数据库后的数据实体</returns>
        public T UpdateByKey<T>(T entity, object priKeyValue) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.UpdateByKey(priKeyValue);
                IList<string> lstKeys = ent.Keys;
                if (lstKeys.Count > 0)
                {
                    entity.EntityCustom.SetValue(lstKeys[0], ent.GetValue(lstKeys[0]));
                }
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
            return entity;
        }

        /// <summary>
        /// 按指定条件更新数据到数据库
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">更新的数据实体</param>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        internal void UpdateByWhere<T>(T entity, string whereSql) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.UpdateByWhere(whereSql);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件更新数据到数据库
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">更新的数据实体</param>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        public void UpdateByWhere<T>(T entity, string whereSql, object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.UpdateByWhere(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体主键为条件删除数据库中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">按主键删除的数据</param>
        public void DeleteByKey<T>(T entity) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent.DeleteByKey();
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体主键为条件删除数据库中的数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="priKeyValue">删除的行数据对应的主键值</param>
        public void DeleteByKey<T>(object priKeyValue) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent.DeleteByKey(priKeyValue);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件删除数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">删除操作过滤条件</param>
        internal void DeleteByWhere<T>(string whereSql) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent.DeleteByWhere(whereSql);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件删除数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">删除操作过滤条件</param>
        /// <param name="parms">删除操作的条件参数</param>
        public void DeleteByWhere<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent.DeleteByWhere(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取完整实体信息
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="priKeyValue">主键值</param>
        /// <returns>返回实体数据，若不存在则返回默认值</returns>
        public T GetEntityByKey<T>(object priKeyValue) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.FindByKey(priKeyValue);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取完整实体信息
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="priKeyValue">主键值</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回实体数据，若不存在则返回默认值</returns>
        public T GetEntityByKey<T>(object priKeyValue, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.FindByKey(priKeyValue, withNolock);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        ///  按实体的主键为条件获取完整实体信息
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">需初始化属性信息的实体</param>
        /// <returns>返回已初始化信息的实体</returns>
        public T GetEntityByKey<T>(T entity) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent = ent.FindByKey();
                return DbUtil.TransToEntity<T>(ent, entity);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取完整实体信息
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">需初始化属性信息的实体</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回已初始化信息的实体</returns>
        public T GetEntityByKey<T>(T entity, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent = ent.FindByKey(withNolock);
                return DbUtil.TransToEntity<T>(ent, entity);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取指定字段的实体信息，其它字段的值为默认值
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">需初始化信息的实体数据</param>
        /// <param name="fieldNames">数据字段名称</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetEntityByKey<T>(T entity, string[] fieldNames) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent = ent.FindByKey(fieldNames);
                return DbUtil.TransToEntity<T>(ent, entity);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取指定字段的实体信息，其它字段的值为默认值
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="entity">需初始化信息的实体数据</param>
        /// <param name="fieldNames">数据字段名称</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetEntityByKey<T>(T entity, string[] fieldNames, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.TransToDbEntity(entity, db);
                ent = ent.FindByKey(fieldNames, withNolock);
                return DbUtil.TransToEntity<T>(ent, entity);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取指定字段的实体信息，其它字段的值为默认值
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="priKeyValue">主键值</param>
        /// <param name="fieldNames">数据字段名称</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetEntityByKey<T>(object priKeyValue, string[] fieldNames) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.FindByKey(priKeyValue, fieldNames);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按实体的主键为条件获取指定字段的实体信息，其它字段的值为默认值
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="priKeyValue">主键值</param>
        /// <param name="fieldNames">数据字段名称</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetEntityByKey<T>(object priKeyValue, string[] fieldNames, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.FindByKey(priKeyValue, fieldNames, withNolock);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录，方法会将数据库中对应的除Text数据类型的字段赋值到实体中
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <returns>返回得到的实体数据</returns>
        internal T GetFristEntityByWhere<T>(string whereSql) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录，方法会将数据库中对应的除Text数据类型的字段赋值到实体中
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        internal T GetFristEntityByWhere<T>(string whereSql, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, withNolock);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <returns>返回得到的实体数据</returns>
        internal T GetFristEntityByWhere<T>(string whereSql, string[] fieldNames) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, fieldNames);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        internal T GetFristEntityByWhere<T>(string whereSql, string[] fieldNames, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, fieldNames, withNolock);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetFristEntityByWhere<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, parms);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetFristEntityByWhere<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, parms, withNolock);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetFristEntityByWhere<T>(string whereSql, object[] parms, string[] fieldNames) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, parms, fieldNames);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件查询获取一条记录，若存在多条则随机返回首条记录
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        public T GetFristEntityByWhere<T>(string whereSql, object[] parms, string[] fieldNames, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                ent = ent.GetFirstByWhere(whereSql, parms, fieldNames, withNolock);
                return DbUtil.TransToEntity<T>(ent);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取数据库对应的全部记录数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <returns>返回数据的实体数据集合，若无数据则返回空列表</returns>
        public IList<T> GetAllEntity<T>() where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> lstEnt = ent.GetAll();
                return DbUtil.TransEntityList<T>(lstEnt);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 获取数据库对应的全部记录数据
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回数据的实体数据集合，若无数据则返回空列表</returns>
        public IList<T> GetAllEntity<T>(bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> lstEnt = ent.GetAll(withNolock);
                return DbUtil.TransEntityList<T>(lstEnt);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
        #region 指定条件查询操作
        /// <summary>
        /// 按照指定条件获取第一个符合要求记录的ID
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <returns>返回得到的ID，若不存在则返回0</returns>
        public int GetFirstIdByWhere<T>(string whereSql) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindFirstIdByWhere(whereSql);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按照指定条件获取第一个符合要求记录的ID
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需更新的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回得到的ID，若不存在则返回0</returns>
        public int GetFirstIdByWhere<T>(string whereSql, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindFirstIdByWhere(whereSql, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按照指定条件获取第一个符合要求记录的ID
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的条件参数</param>
        /// <returns>返回得到的ID，若不存在则返回0</returns>
        public int GetFirstIdByWhere<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindFirstIdByWhere(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按照指定条件获取第一个符合要求记录的ID
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的条件参数</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回得到的ID，若不存在则返回0</returns>
        public int GetFirstIdByWhere<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindFirstIdByWhere(whereSql, parms, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按照指定条件获取符合要求记录的ID
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的条件参数</param>
        /// <returns>返回得到的ID列表，若不存在则返回空列表</returns>
        public IList<int> GetIdListByWhere<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindIdListByWhere(whereSql, parms);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按照指定条件获取符合要求记录的ID
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的条件参数</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回得到的ID列表，若不存在则返回空列表</returns>
        public IList<int> GetIdListByWhere<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                return ent.FindIdListByWhere(whereSql, parms, withNolock);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件获取实体数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, params object[] parms) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件获取实体数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, withNolock);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件获取分页后实体数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, int pageIndex, int pageSize) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, pageIndex, pageSize);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件获取分页后实体数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <param name="withNolock">是否使用快照查询</param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, int pageIndex, int pageSize, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, pageIndex, pageSize, withNolock);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件获取实体指定字段的数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, string[] fieldNames) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, fieldNames);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件获取实体指定字段的数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, string[] fieldNames, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, fieldNames, withNolock);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// 按指定条件获取实体分页后指定字段的数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, fieldNames, pageIndex, pageSize);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        /// <summary>
        /// 按指定条件获取实体分页后指定字段的数据集合
        /// </summary>
        /// <typeparam name="T">操作的实体类型</typeparam>
        /// <param name="whereSql">需查询的数据过滤条件，特殊的查询条件需省略关键词WHERE，如：id=@id</param>
        /// <param name="parms">查询条件的参数</param>
        /// <param name="fieldNames">查询的数据字段名称</param>
        /// <param name="pageIndex">实际页码，默认为1</param>
        /// <param name="pageSize">每页记录数，默认为15</param>
        /// <param name="withNolock">是否使用快照查询 </param>
        /// <returns>返回得到的实体数据</returns>
        public IList<T> GetEntityListByWhere<T>(string whereSql, object[] parms, string[] fieldNames, int pageIndex, int pageSize, bool withNolock) where T : BaseEntity
        {
            IDbHelper db = GetDbHelper(_inTrans, false);
            try
            {
                DbEntity ent = DbUtil.GetDbEntity<T>(db);
                IList<DbEntity> entList = ent.FindByWhere(whereSql, parms, fieldNames, pageIndex, pageSize, withNolock);
                return DbUtil.TransEntityList<T>(entList);
            }
            finally
            {
                if (!_inTrans && db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion
        #endregion
        private void OperatePageInfo(ref int pageIndex, ref int pageSize)
        {
            if (pageIndex <= 0)
            {
                pageIndex = 1;
            }
            if (pageSize <= 0)
            {
                pageSize = 15;
            }
        }
    }
}
