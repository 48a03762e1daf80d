using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Business.Service
{
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Common;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 公共的更新数据服务类
    /// </summary>
    public static class CommonUpdateDataService
    {
        /// <summary>
        /// 获取更新数据的公共方法
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fieldNameArr">字段名数组</param>
        /// <param name="dataStr">数据字符串</param>
        /// <param name="listEntityCus">实体集合</param>
        public static void OperateUpdateData(string tableName, string[] fieldNameArr, string dataStr, ref IList<EntityCustom> listEntityCus)
        {
            // Records are separated by ';' and fields within a record by '|'. Fields are matched
            // to fieldNameArr by position.
            string[] dataStrArr = dataStr.Split(';');
            if (dataStrArr.Length <= 0)
            {
                return;
            }
            EntityCustom entityCusNew = new EntityCustom(tableName);
            string[] strArr = null;
            object valueObj = null;
            string fValue = string.Empty;
            string postionStr = string.Empty;
            for (int i = 0; i < dataStrArr.Length; i++)
            {
                // An empty segment, such as the one after a trailing ';', still produces an
                // entity, with null in every field.
                strArr = dataStrArr[i].Split('|');
                if (strArr.Length <= 0)
                {
                    continue;
                }
                entityCusNew = new EntityCustom(tableName);
                fValue = string.Empty;
                // Without this reset, a segment with too few pieces would copy the previous
                // segment's last value into every field.
                valueObj = null;
                for (int j = 0; j < fieldNameArr.Length; j++)
                {
                    // A segment needs at least as many '|' pieces as there are field names.
                    // Otherwise every field is set to null, and the entity is still added. For
                    // example, fields {A,B,C} with "1|2" give A, B and C all null, while "1|2|3|4"
                    // ignores the 4.
                    if (strArr.Length >= fieldNameArr.Length)
                    {
                        //字节数组类型的数据，前面加上CommonVariable.UpdateDataByteTypeStr
                        fValue = strArr[j];
                        if (!string.IsNullOrEmpty(fValue))
                        {
                            if (fValue.StartsWith(CommonVariable.UpdateDataByteTypeStr))
                            {
                                string fValue2 = fValue.Substring(CommonVariable.UpdateDataByteTypeStr.Length);
                                // The prefix is removed before trimming and quote replacement. A
                                // prefix followed only by whitespace yields null here.
                                // Convert.FromBase64String throws on null or non-Base64 text, and
                                // nothing in this method catches that.
                                valueObj = ConvertStringToByte(GetConvertDateStr(fValue2));
                            }
                            else
                            {
                                valueObj = GetConvertDateStr(fValue);
                            }
                        }
                        else
                        {
                            valueObj = null;
                        }
                    }
                    entityCusNew[fieldNameArr[j]] = valueObj;
                }
                // In this overload every parsed segment is added, whether or not tableName is a
                // known entity.
                listEntityCus.Add(entityCusNew);
            }
        }

        /// <summary>
        /// 获取更新数据的公共方法
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fieldNameArr">字段名数组</param>
        /// <param name="dataStr">数据字符串</param>
        /// <param name="listEntity">实体集合</param>
        public static void OperateUpdateData(string tableName, string[] fieldNameArr, string dataStr, ref IList<BaseEntity> listEntity)
        {
            string[] dataStrArr = dataStr.Split(';');
            if (dataStrArr.Length <= 0)
            {
                return;
            }
            EntityCustom entityCusNew = new EntityCustom(tableName);
            string[] strArr = null;
            object valueObj = null;
            string fValue = string.Empty;
            string postionStr = string.Empty;

            BaseEntity entity = null;
            for (int i = 0; i < dataStrArr.Length; i++)
            {
                strArr = dataStrArr[i].Split('|');
                if (strArr.Length <= 0)
                {
                    continue;
                }
                entityCusNew = new EntityCustom(tableName);
                fValue = string.Empty;
                valueObj = null;
                for (int j = 0; j < fieldNameArr.Length; j++)
                {
                    if (strArr.Length >= fieldNameArr.Length)
                    {
                        //字节数组类型的数据，前面加上CommonVariable.UpdateDataByteTypeStr
                        fValue = strArr[j];
                        if (!string.IsNullOrEmpty(fValue))
                        {
                            if (fValue.StartsWith(CommonVariable.UpdateDataByteTypeStr))
                            {
                                //byte[]类型的数据
                                string fValue2 = fValue.Substring(CommonVariable.UpdateDataByteTypeStr.Length);
                                valueObj = ConvertStringToByte(GetConvertDateStr(fValue2));
                            }
                            else
                            {
                                valueObj = GetConvertDateStr(fValue);
                            }
                        }
                        else
                        {
                            valueObj = null;
                        }
                    }
                    entityCusNew[fieldNameArr[j]] = valueObj;
                }
                // A row is dropped without notice when no entity type is registered under
                // tableName.
                entity = CreateEntity(entityCusNew);
                if (entity != null)
                {
                    listEntity.Add(entity);
                }
            }
        }

        /// <summary>
        /// 将字符串转换为字节数组
        /// </summary>
        private static byte[] ConvertStringToByte(string str)
        {
            return Convert.FromBase64String(str);
        }

        /// <summary>
        /// 获取转换过的数据
        /// </summary>
        private static string GetConvertDateStr(string value)
        {
            if (value != null)
            {
                value = value.Trim();
            }
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            value = value.Trim();
            string quotationStr = "'";
            string quotationToStr = "‘";
            // Each straight quote becomes ‘ and every CommonVariable.UpdateDataRowSplit is
            // removed, so neither can appear in a stored value.
            string repalceValue = value.Replace(quotationStr, quotationToStr).Replace(CommonVariable.UpdateDataRowSplit, "");
            return repalceValue;
        }

        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="entityCus">实体数据</param>
        /// <returns>创建的实体</returns>
        private static BaseEntity CreateEntity(EntityCustom entityCus)
        {
            if (entityCus == null)
            {
                return null;
            }
            string tableName = entityCus.Name;
            if (string.IsNullOrEmpty(tableName))
            {
                return null;
            }
            BaseEntity entity = CreateEntity(tableName);
            if (entity == null)
            {
                return null;
            }
            EntityCustom entityCusEn = entity.EntityCustom;
            IList<Field> listField = entityCus.Fields;
            for (int i = 0; i < listField.Count; i++)
            {
                // Values are copied by field name into the entity's own EntityCustom. The parsed
                // EntityCustom is then discarded.
                entityCusEn.SetValue(listField[i].FieldName, listField[i].FieldValue);
            }
            return entity;
        }

        /// <summary>
        /// 是不是实体类名
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>是true，否false</returns>
        public static bool IsEntityName(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }
            // Keys are stored lowercased from type names, so the lookup ignores case and
            // surrounding spaces in tableName.
            tableName = tableName.ToLower().Trim();
            Dictionary<string, Type> dic = EntityObjDic;
            if (dic == null)
            {
                return false;
            }
            if (dic.ContainsKey(tableName))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>创建的实体</returns>
        private static BaseEntity CreateEntity(string tableName)
        {
            BaseEntity entity = null;
            if (string.IsNullOrEmpty(tableName))
            {
                return null;
            }
            // This uses the same lowercase normalization as IsEntityName, so both accept the same
            // names.
            tableName = tableName.ToLower().Trim();
            Dictionary<string, Type> dic = EntityObjDic;
            if (dic == null)
            {
                return null;
            }
            Type type = null;
            if (dic.ContainsKey(tableName))
            {
                type = dic[tableName];
            }
            else
            {
                return null;
            }
            // This needs a public parameterless constructor. If the type is not a BaseEntity, the
            // result is null and the caller drops the row.
            entity = Activator.CreateInstance(type) as BaseEntity;
            return entity;
        }

        private static Dictionary<string, Type> entityObjdic = null;

        private static object lockObj = new object();

        /// <summary>
        /// 获取实体的对象集合
        /// </summary>
        private static Dictionary<string, Type> EntityObjDic
        {
            get
            {
                // Double-checked locking builds the map once per process. The result is cached
                // even when it is empty, so assemblies added to the base directory later are never
                // scanned. If GetEntityObjDic throws, the field stays null and the next access
                // tries again.
                if (entityObjdic == null)
                {
                    lock (lockObj)
                    {
                        if (entityObjdic == null)
                        {
                            entityObjdic = GetEntityObjDic();
                        }
                    }
                }
                return entityObjdic;
            }
        }

        /// <summary>
        /// 获取实体的对象集合
        /// </summary>
        private static Dictionary<string, Type> GetEntityObjDic()
        {
            Dictionary<string, Type> dic = new Dictionary<string, Type>();
            AssemblyLoader asemblyLoader = AssemblyLoader.Singleton;
            AppDomain currentDomain = AppDomain.CurrentDomain;
            string path = currentDomain.BaseDirectory;
            IList<System.Reflection.Assembly> asemblyList = asemblyLoader.LoadAssembliesOnlyInPath(path, false, false);
            System.Reflection.Assembly asembly = null;
            for (int i = 0; i < asemblyList.Count; i++)
            {
                asembly = asemblyList[i];
                {
                    try
                    {

                        // Assemblies whose full name contains this flag, in any case, are left out
                        // of the scan.
                        if (asembly.FullName.IndexOf(CommonVariable.BusinessDllFileFullNameFlag, StringComparison.OrdinalIgnoreCase) >= 0
                        || asembly.FullName.IndexOf(CommonVariable.BusinessDllFileFullNameFlag, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            continue;
                        }
                        Type[] types = asembly.GetTypes();
                        for (int j = 0; j < types.Length; j++)
                        {
                            Type t = types[j];
                            if (t == null)
                            {
                                continue;
                            }
                            if (t.BaseType == null)
                            {
                                continue;
                            }
                            // Only types whose direct base class has this name are registered, so
                            // a subclass of an entity subclass is not. Types with the same name in
                            // different assemblies overwrite each other, and the last one scanned
                            // wins.
                            if (t.BaseType.Name == CommonVariable.EntityBaseName)
                            {
                                //key必须小写
                                dic[t.Name.ToLower()] = t;
                            }
                        }
                    }
                    catch(System.Reflection.ReflectionTypeLoadException e)
                    {
                        if (e.LoaderExceptions != null)
                        {
                            for(int k=0;k< e.LoaderExceptions.Length;k++){
                                Log.WriteLog (asembly.FullName,e.LoaderExceptions[k]);
                            }
                        }else{
                            Log.WriteLog (asembly.FullName,e);
                        }
                    }
                }
            }
            return dic;
        }
    }
}
