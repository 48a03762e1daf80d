using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.Service.BaseData
{
    /// <summary>
    /// Parses the server's row/field text format for base data into entity objects, and resolves
    /// table names to entity types by reflection.
    /// </summary>
    public static class SysDataUpdateUtil
    {
        /// <summary>
        /// Maps each lowercase entity type name to its type. It is built once per process on first
        /// use and never rebuilt.
        /// </summary>
        private static Dictionary<string, Type> m_TableType = null;
        private static Object lockerHelper = new Object();

        #region 操作返回结果
        /// <summary>
        /// 操作返回结果
        /// </summary>
        public static string OperateReturnStr(string reStr)
        {
            // There are three input forms. Empty input gives an empty string. Input with the zip
            // prefix is Base64 of gzip data. Anything else is plain Base64 text.
            if (string.IsNullOrEmpty(reStr))
            {
                return string.Empty;
            }
            else if (reStr.StartsWith(ToolBox.Common.Constant.HAESE_ZIPBASE64_PRFIX))
            {
                reStr = reStr.Substring(ToolBox.Common.Constant.HAESE_ZIPBASE64_PRFIX.Length);

                return ZipBase64(reStr);
            }
            else
            {
                return Base64.FromBase64(reStr);
            }
        }

        private static string ZipBase64(string str)
        {
            if (string.IsNullOrEmpty(str) || str.Length == 0)
            {
                return "";
            }
            // Malformed Base64 throws FormatException to the caller. The result is never null
            // here.
            byte[] buffer = Convert.FromBase64String(str.ToString());
            if (buffer != null)
            {
                return Encoding.UTF8.GetString(Decompress(buffer));
            }
            return string.Empty;
        }


        /// <summary> 
        /// 解压 
        /// </summary> 
        private static byte[] Decompress(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream(bytes);
            GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream msreader = new MemoryStream();
            byte[] buffer = new byte[1024];
            // Reads in 1024-byte chunks until Read returns 0, because the decompressed size is not
            // known in advance.
            while (true)
            {
                int reader = gzip.Read(buffer, 0, buffer.Length);
                if (reader <= 0)
                {
                    break;
                }
                msreader.Write(buffer, 0, reader);
            }
            gzip.Close();
            return msreader.ToArray();
        }
        #endregion

        #region 操作源数据
        /// <summary>
        /// 操作源数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="fieldNameArr">字段名称</param>
        public static void OperateUpdateData(string tableName, string[] fieldNameArr, string dataStr, ref IList<EntityCustom> listEntityCus)
        {
            // Rows are separated by ';' and fields by '|'. Split never returns null or an empty
            // array, so an empty dataStr still yields one row holding one empty item.
            string[] rowsArr = dataStr.Split(';');
            if (rowsArr == null || rowsArr.Length < 1)
            {
                return;
            }

            EntityCustom entity = new EntityCustom(tableName);
            string[] items = null;
            object fieldValue = null;
            string fieldValueStr = string.Empty;
            string strHeader = string.Empty;
            for (int i = 0; i < rowsArr.Length; i++)
            {
                string strRow = rowsArr[i];
                items = strRow.Split('|');
                if (items == null || items.Length < 1)
                {
                    continue;
                }
                entity = new EntityCustom(tableName);
                fieldValueStr = string.Empty;
                fieldValue = null;
                // Fields map to items by position. Items beyond the field count are ignored. A row
                // with fewer items than fields keeps fieldValue null, so every field of that row
                // is set to null but the row is still added.
                for (int k = 0; k < fieldNameArr.Length; k++)
                {
                    if (items != null && items.Length >= fieldNameArr.Length)
                    {
                        fieldValueStr = items[k];
                        if (!string.IsNullOrEmpty(fieldValueStr))
                        {
                            // A value starting with the char prefix is binary sent as Base64. It
                            // is trimmed and has its separators restored before decoding. A
                            // decoding failure aborts the whole call, and rows already added stay
                            // in the list.
                            if (fieldValueStr.StartsWith(ToolBox.Common.Constant.HAESE_CHAR_PRFIX))
                            {
                                strHeader = fieldValueStr.Substring(ToolBox.Common.Constant.HAESE_CHAR_PRFIX.Length);
                                fieldValue = FromBase64String(ReplaceData(strHeader));//获取二进制
                            }
                            else
                            {
                                fieldValue = ReplaceData(fieldValueStr);
                            }
                        }
                        else
                        {
                            fieldValue = null;
                        }
                    }
                    entity[fieldNameArr[k]] = fieldValue;
                }

                // The caller must pass a non-null list. Rows are appended to it, and nothing in it
                // is cleared.
                listEntityCus.Add(entity);
            }
        }

        /// <summary>
        /// 操作源数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="fieldNameArr">字段名称</param>
        public static void OperateUpdateData(string tableName, string[] fieldNameArr, string dataStr, ref IList<BaseEntity> listEntity, int sysId, int sysSortId)
        {
            string[] rowsArr = dataStr.Split(';');
            if (rowsArr == null || rowsArr.Length < 1)
            {
                return;
            }
            //如果是同步表格数据的话显示需要添加 trId,SortId，操作，UpdateTime
            bool isTableData = false;
            // Table names are compared case-insensitively. For the two bill list tables, four
            // system columns are placed before the supplied fields. For example, [A, B] becomes
            // [TrId, SortId, UpdateTime, TrAction, A, B], and item 0 fills A.
            if (tableName.ToLower() == ToolBox.Common.Constant.TABLENAME_BILLLIST.ToLower() || tableName.ToLower() == ToolBox.Common.Constant.TABLENAME_BILLLISTZH.ToLower())
            {
                isTableData = true;

                string[] fNameArr = new string[fieldNameArr.Length + 4];
                fNameArr[0] = "TrId";
                fNameArr[1] = "SortId";
                fNameArr[2] = "UpdateTime";
                fNameArr[3] = "TrAction";
                for (int i = 0; i < fieldNameArr.Length; i++)
                {
                    fNameArr[i + 4] = fieldNameArr[i];
                }
                fieldNameArr = fNameArr;
            }

            EntityCustom entity = new EntityCustom(tableName);
            string[] items = null;
            object fieldValue = null;
            string fieldValueStr = string.Empty;
            string strHeader = string.Empty;
            for (int i = 0; i < rowsArr.Length; i++)
            {
                string strRow = rowsArr[i];
                items = strRow.Split('|');
                if (items == null || items.Length < 1)
                {
                    continue;
                }
                entity = new EntityCustom(tableName);
                fieldValueStr = string.Empty;
                fieldValue = null;
                if (isTableData)
                {
                    // The system columns come from the arguments, not the row. UpdateTime is read
                    // per row, so rows in one call can differ by the clock tick.
                    entity[fieldNameArr[0]] = sysId;
                    entity[fieldNameArr[1]] = sysSortId;
                    entity[fieldNameArr[2]] = DateTime.Now.ToString(ToolBox.Common.Constant.SYSDEFAULT_DATETIMEFORMAT);
                    entity[fieldNameArr[3]] = 0;

                    for (int k = 4; k < fieldNameArr.Length; k++)
                    {
                        // Only the original field count is required here, because items hold no
                        // values for the four system columns.
                        if (items != null && items.Length >= fieldNameArr.Length - 4)
                        {
                            fieldValueStr = items[k - 4];
                            if (!string.IsNullOrEmpty(fieldValueStr))
                            {
                                if (fieldValueStr.StartsWith(ToolBox.Common.Constant.HAESE_CHAR_PRFIX))
                                {
                                    strHeader = fieldValueStr.Substring(ToolBox.Common.Constant.HAESE_CHAR_PRFIX.Length);
                                    fieldValue = FromBase64String(ReplaceData(strHeader));//获取二进制
                                }
                                else
                                {
                                    fieldValue = ReplaceData(fieldValueStr);
                                }
                            }
                            else
                            {
                                fieldValue = null;
                            }
                        }
                        entity[fieldNameArr[k]] = fieldValue;
                    }
                }
                else
                {
                    for (int k = 0; k < fieldNameArr.Length; k++)
                    {
                        if (items != null && items.Length >= fieldNameArr.Length)
                        {
                            fieldValueStr = items[k];
                            if (!string.IsNullOrEmpty(fieldValueStr))
                            {
                                if (fieldValueStr.StartsWith(ToolBox.Common.Constant.HAESE_CHAR_PRFIX))
                                {
                                    strHeader = fieldValueStr.Substring(ToolBox.Common.Constant.HAESE_CHAR_PRFIX.Length);
                                    fieldValue = FromBase64String(ReplaceData(strHeader));//获取二进制
                                }
                                else
                                {
                                    fieldValue = ReplaceData(fieldValueStr);
                                }
                            }
                            else
                            {
                                fieldValue = null;
                            }
                        }
                        entity[fieldNameArr[k]] = fieldValue;
                    }
                }

                // Rows whose table name matches no known entity type are dropped without notice.
                BaseEntity baseEntity = GetTypeByEntityCustom(entity);
                if (baseEntity != null)
                {
                    listEntity.Add(baseEntity);
                }
            }
        }

        private static byte[] FromBase64String(string strBase64)
        {
            return Convert.FromBase64String(strBase64);
        }

        private static string ReplaceData(string str)
        {
            // Whitespace-only values become null. Otherwise the two placeholders are swapped back
            // to their characters in this fixed order.
            if (str != null) str = str.Trim();
            if (string.IsNullOrEmpty(str))
                return null;

            else
            {
                str = str.Trim();
                //替换
                string replaceStr = ToolBox.Common.Constant.SPLIT_CHAR_ZH;
                string newReplaceStr = ToolBox.Common.Constant.SPLIT_CHAR_EN;
                string newStr = str.Replace(ToolBox.Common.Constant.SPLIT_CHAR_ENTER, replaceStr).Replace(ToolBox.Common.Constant.SPLIT_CHAR_RETURN, newReplaceStr);
                return newStr;
            }
        }

        /// <summary>
        /// Creates a new entity of the type named by entityCus.Name. The parsed values are written
        /// through that instance's own EntityCustom, so the parsed object itself is not returned.
        /// </summary>
        private static BaseEntity GetTypeByEntityCustom(EntityCustom entityCus)
        {
            if (entityCus == null)
            {
                return null;
            }
            string entityName = entityCus.Name;
            if (string.IsNullOrEmpty(entityName))
            {
                return null;
            }
            BaseEntity entityHostor = GetEnityByName(entityName);
            if (entityHostor == null)
            {
                return null;
            }
            EntityCustom entity = entityHostor.EntityCustom;
            IList<Field> fields = entityCus.Fields;
            for (int k = 0; k < fields.Count; k++)
            {
                entity.SetValue(fields[k].FieldName, fields[k].FieldValue);
            }
            return entityHostor;
        }

        /// <summary>
        /// 检测表名组
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>正确或错误</returns>
        public static bool IsEntityName(string tableName)
        {
            // The lookup trims and lowercases the name, so it matches the type name regardless of
            // case.
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }
            tableName = tableName.ToLower().Trim();
            Dictionary<string, Type> tTableType = GetTableType();
            if (tTableType == null)
            {
                return false;
            }
            if (tTableType.ContainsKey(tableName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取数据实体
        /// </summary>
        private static BaseEntity GetEnityByName(string entityName)
        {
            BaseEntity entityInfo = null;

            //反射，动态创建
            if (string.IsNullOrEmpty(entityName))
                return null;
            entityName = entityName.ToLower().Trim();

            Dictionary<string, Type> tTableType = GetTableType();
            if (tTableType == null)
            {
                return null;
            }

            Type tEntity = null;
            if (tTableType.ContainsKey(entityName))
                tEntity = tTableType[entityName];
            else
                return null;

            // The type needs a public parameterless constructor, or Activator throws
            // MissingMethodException.
            entityInfo = Activator.CreateInstance(tEntity) as BaseEntity;
            return entityInfo;
        }

        /// <summary>
        /// 获取表名类型
        /// </summary>
        private static Dictionary<string, Type> GetTableType()
        {
            // Double-checked locking keeps concurrent first calls from scanning the assemblies
            // twice. An empty result is cached too, so no later rescan happens.
            if (m_TableType == null)
            {
                lock (lockerHelper)
                {
                    if (m_TableType == null)
                    {
                        m_TableType = InitTableType();
                    }
                }
            }
            return m_TableType;
        }

        /// <summary>
        /// 所有表明
        /// </summary>
        private static Dictionary<string, Type> InitTableType()
        {
            Dictionary<string, Type> dicTable = new Dictionary<string, Type>();

            ToolBox.Common.AssemblyLoader loader = ToolBox.Common.AssemblyLoader.Singleton;
            AppDomain domain = AppDomain.CurrentDomain;
            string binPath = domain.BaseDirectory;
            IList<Assembly> listAssembly = loader.LoadAssembliesOnlyInPath(binPath, false, false);
            Assembly lastAssembly = null;
            for (int k = 0; k < listAssembly.Count; k++)
            {
                lastAssembly = listAssembly[k];
                try
                {
                    // Any assembly whose full name contains "Microsoft" in any case is skipped
                    // without loading its types.
                    if (lastAssembly.FullName.IndexOf("Microsoft", StringComparison.OrdinalIgnoreCase) >= 0
                    || lastAssembly.FullName.IndexOf("Microsoft", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        continue;
                    }

                    Type[] allType = lastAssembly.GetTypes();
                    for (int i = 0; i < allType.Length; i++)
                    {
                        Type item = allType[i];
                        // Only direct subclasses are collected, matched on the simple base type
                        // name. Grandchild types and namespaces are not considered. If two
                        // assemblies define the same type name, the one scanned last wins.
                        if (item != null && item.BaseType != null && item.BaseType.Name == ToolBox.Common.Constant.ASSEMBLY_BASEENTITY)
                        {
                            dicTable[item.Name.ToLower()] = item;
                        }
                    }
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    if (ex.LoaderExceptions != null)
                    {
                        for (int i = 0; i < ex.LoaderExceptions.Length; i++)
                        {
                            Renrafen.CommonUtil.Log.WriteLog(lastAssembly.FullName, ex.LoaderExceptions[i]);
                        }
                    }
                    else
                    {
                        Renrafen.CommonUtil.Log.WriteLog(lastAssembly.FullName, ex);
                    }
                }
            }
            return dicTable;
        }
        #endregion
    }
}
