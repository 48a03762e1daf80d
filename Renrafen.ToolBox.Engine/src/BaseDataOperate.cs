using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using System.Collections;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 基础数据操作类
    /// </summary>
    public abstract class BaseDataOperate
    {
        /// <summary>
        /// 获取主表名称
        /// </summary>
        public abstract string MainTableName
        {
            get;
        }

        /// <summary>
        /// 获取数据上传需要的关联数据
        /// </summary>
        /// <param name="uploadEntity">
        /// 要上传的实体
        /// </param>
        /// <param name="optid">
        /// 操作ID
        /// </param>
        /// <param name="relTableName">
        /// 关联表名称
        /// </param>
        /// <param name="shopId">
        /// 网店ID
        /// </param>
        /// <param name="dataOpeType">
        /// 数据操作类型
        /// </param>
        /// <param name="fieldNames">
        /// 主表对应关联表的字段数组
        /// </param>
        /// <returns>
        /// 关联数据集合(结果可能为空列表)
        /// </returns>
        public abstract IList<EntityCustom> GetUploadRelEntity(EntityCustom uploadEntity, int optid, string relTableName, int shopId, DataOpeType dataOpeType, params string[] fieldNames);

        /// <summary>
        /// 保存已上传数据
        /// </summary>
        /// <param name="uploadEntity">
        /// 已上传的实体
        /// </param>
        /// <param name="optId">
        /// 操作ID
        /// </param>
        /// <param name="shopId">
        /// 网店ID
        /// </param>
        /// <param name="shopName">
        /// 网店名称
        /// </param>
        /// <param name="dataOpeType">
        /// 数据操作类型
        /// </param>
        /// <param name="failRs">
        /// 操作失败原因
        /// </param>
        /// <param name="key">
        /// 实体关联键值
        /// </param>
        /// <param name="gatherData">
        /// 采集数据(只有采集数据操作时才需要)
        /// </param>
        public abstract void SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, 
            string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData);

        /// <summary>
        /// 保存已上传数据
        /// </summary>
        /// <param name="uploadEntity">
        /// 已上传的实体
        /// </param>
        /// <param name="optId">
        /// 操作ID
        /// </param>
        /// <param name="shopId">
        /// 网店ID
        /// </param>
        /// <param name="shopName">
        /// 网店名称
        /// </param>
        /// <param name="step">
        /// 上传步骤
        /// </param>
        /// <returns>
        /// 网店数据ID(没有时返回NULL)
        /// </returns>
        public abstract string SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, 
            string shopName, UploadStep step);

        /// <summary>
        /// 检查上传数据
        /// </summary>
        /// <param name="uploadEntity">
        /// 待检查的实体
        /// </param>
        public abstract void CheckUploadEntity(EntityCustom uploadEntity);

        /// <summary>
        /// 获取采集数据实体
        /// </summary>
        /// <param name="shopId">
        /// 网店ID
        /// </param>
        /// <param name="key">
        /// 实体对应的键值
        /// </param>
        /// <returns>
        /// 采集数据实体(没有找到时返回NULL)
        /// </returns>
        protected abstract EntityCustom GetEntity(int shopId, string key);

        /// <summary>
        /// 保存采集数据
        /// </summary>
        /// <param name="gatherData">
        /// 采集数据
        /// </param>
        /// <param name="shopId">
        /// 网店ID
        /// </param>
        /// <param name="key">
        /// 键值
        /// </param>
        /// <param name="keyContent">
        /// 键值对应的键值内容类型
        /// </param>
        /// <returns>
        /// 键值对应的数据实体
        /// </returns>
        public abstract EntityCustom SaveGatherData(EntityCustom gatherData, int shopId, string key, OperateContent keyContent);

        /// <summary>
        /// 从已采集数据中获取键值
        /// </summary>
        /// <param name="data">
        /// 采集数据
        /// </param>
        /// <param name="shopId">
        /// 网店ID
        /// </param>
        /// <returns>
        /// 键值
        /// </returns>
        public virtual string GetKeyFromData(EntityCustom data, int shopId)
        {
            return null;
        }
        
        /// <summary>
        /// 从采集数据里取出实体对应的字段数据
        /// </summary>
        /// <param name="gatherData">
        /// 采集数据
        /// </param>
        /// <param name="tableName">
        /// 表名
        /// </param>
        /// <returns>
        /// 实体对应的字段数据
        /// </returns>
        protected EntityCustom GetEntityFromCus(EntityCustom gatherData, string tableName)
        {
            if (gatherData == null || tableName == null)
            {
                return null;
            }

            tableName = tableName.ToLower().Trim();
            string prefix = tableName + ":";
            IList<Field> alls = gatherData.Fields;
            EntityCustom result = new EntityCustom(tableName);
            Field fd = null;
            for (int i = 0; i < alls.Count; i++)
            {
                fd = alls[i];
                if (fd.FieldName.IndexOf(prefix) == 0)
                {
                    result.SetValue(fd.FieldName.Substring(prefix.Length), fd.FieldValue);
                }
            }
            return result;
        }

        /// <summary>
        /// 填充采集数据里的实体数据
        /// </summary>
        /// <param name="gatherData">
        /// 采集数据
        /// </param>
        /// <param name="entity">
        /// 要填充的实体
        /// </param>
        protected void FillEntityFromCus(EntityCustom gatherData, EntityCustom entity)
        {
            if (gatherData == null || entity == null)
            {
                return;
            }

            string tableName = entity.Name.ToLower().Trim();
            string prefix = tableName + ":";
            IList<Field> alls = gatherData.Fields;
            Field fd = null;
            for (int i = 0; i < alls.Count; i++)
            {
                fd = alls[i];
                if (fd.FieldName.IndexOf(prefix) == 0)
                {
                    entity.SetValue(fd.FieldName.Substring(prefix.Length), fd.FieldValue);
                }
            }
        }

        /// <summary>
        /// 保存字段数据
        /// </summary>
        /// <param name="cus">
        /// 字段采集数据
        /// </param>
        /// <param name="tableName">
        /// 关联表名
        /// </param>
        /// <param name="fieldName">
        /// 关联字段名
        /// </param>
        /// <param name="gatherRs">
        /// 采集数据
        /// </param>
        public static void SaveToTableField(EntityCustom cus, string tableName, string fieldName, object gatherRs)
        {
            if (cus == null || tableName == null || fieldName == null)
            {
                throw new Exception("参数cus、tableName和fieldName不能为空");
            }
            if (gatherRs != null && gatherRs.ToString().Trim().Length <= 0)
            {
                gatherRs = null;
            }
            cus[(tableName.ToLower().Trim()) + ":" + (fieldName.ToLower().Trim())] = gatherRs;
        }
    }
}
