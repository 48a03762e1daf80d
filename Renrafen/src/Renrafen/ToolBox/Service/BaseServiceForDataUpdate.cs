using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 为更新服务提供的基类
    /// </summary>
    internal class BaseServiceForDataUpdate
    {
        /// <summary>
        /// 将目标类型的属性信息转换为{属性名,属性信息}字典
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        protected Dictionary<string, System.Reflection.PropertyInfo> GetPropertyInfoDic(Type type)
        {
            // Keys are lower-cased property names, so lookups ignore case. If two properties
            // differ only by case, the one later in GetProperties order replaces the earlier.
            Dictionary<string, System.Reflection.PropertyInfo> dic = new Dictionary<string, System.Reflection.PropertyInfo>();
            if (type != null)
            {
                System.Reflection.PropertyInfo[] propertyInfo = type.GetProperties();
                if (propertyInfo != null)
                {
                    for (int i = 0; i < propertyInfo.Length; i++)
                    {
                        dic[propertyInfo[i].Name.ToLower()] = propertyInfo[i];
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 将源对象中与目标对象有同名的属性复制到目标对象中
        /// </summary>
        /// <param name="source">源对象</param>
        /// <param name="sourcePropertys">源属性信息，来自于源，且为全部属性信息</param>
        /// <param name="des">目标对象</param>
        /// <param name="desProDic">目标对象属性一级缓存信息，且包含全部属性信息</param>
        protected void CopyProperties(object source, System.Reflection.PropertyInfo[] sourcePropertys, object des, Dictionary<string, System.Reflection.PropertyInfo> desProDic)
        {
            // Any null argument makes the copy do nothing instead of throwing.
            if (source == null || des == null || sourcePropertys == null || desProDic == null)
            {
                return;
            }
            
            object value = null;
            object convertValue = null;
            string name = null;
            for (int i = 0; i < sourcePropertys.Length; i++)
            {
                // desProDic keys must be lower-cased the same way, as GetPropertyInfoDic builds
                // them, or no property will match.
                name = sourcePropertys[i].Name.ToLower();
                if (desProDic.ContainsKey(name))
                {
                    value = sourcePropertys[i].GetValue(source, null);
                    try
                    {
                        //1、类型转换
                        convertValue = Convert.ChangeType(value, desProDic[name].PropertyType);
                    }
                    catch (Exception err)
                    {
                        // A failed conversion does not skip the property: the target is still
                        // assigned, with null. Convert.ChangeType also fails for nullable target
                        // types, so those always end up null.
                        convertValue = null;
                        Log.WriteLog("转换数据失败，" + err.Message);
                    }
                    //2、赋值
                    desProDic[name].SetValue(des, convertValue, null);
                }
            }
        }
    }
}
