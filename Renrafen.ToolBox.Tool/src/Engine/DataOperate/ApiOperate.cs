using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using System;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Tool.Engine.DataOperate
{
    /// <summary>
    /// api调用操作类
    /// </summary>
    public class ApiOperate: BaseDataOperate
    {
        /// <summary>
        /// Upload checks for this class require an entity whose table name is sys_shop.
        /// </summary>
        public override string MainTableName
        {
            get { return "sys_shop"; }
        }

        public override IList<EntityCustom> GetUploadRelEntity(EntityCustom uploadEntity, int optid, string relTableName, int shopId, DataOpeType dataOpeType, params string[] fieldNames)
        {
            throw new NotImplementedException();
        }

        public override void SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            throw new NotImplementedException();
        }

        public override string SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This check accepts every entity, including null.
        /// </summary>
        public override void CheckUploadEntity(EntityCustom uploadEntity)
        {
        }

        /// <summary>
        /// shopId and key are ignored. The result is always a new EntityCustom made without a table
        /// name or any field values.
        /// </summary>
        protected override EntityCustom GetEntity(int shopId, string key)
        {
            return new EntityCustom();
        }

        public override EntityCustom SaveGatherData(EntityCustom gatherData, int shopId, string key, OperateContent keyContent)
        {
            throw new NotImplementedException();
        }
    }
}
