using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using System;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Tool.Engine.DataOperate
{
    /// <summary>
    /// 登入操作类
    /// </summary>
    class LoginOperate : BaseDataOperate
    {
        /// <summary>
        /// This is the table name that CheckUploadEntity requires of the upload entity.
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

        public override void CheckUploadEntity(EntityCustom uploadEntity)
        {
            // The null test must come first so that Name is never read on a null entity. The name
            // comparison ignores case, so "SYS_SHOP" also passes.
            if (uploadEntity == null || uploadEntity.Name.ToLower() != "sys_shop")
            {
                throw new Exception("第一个参数必须是网店数据");
            }
        }

        /// <summary>
        /// key is ignored. The result is never null: an unknown shopId yields a sys_shop entity
        /// with only "id" set.
        /// </summary>
        protected override EntityCustom GetEntity(int shopId, string key)
        {
            var entity = ToolServer.ShopData.GetShopById(shopId);
            if (entity == null)
            {
                var entity0= new EntityCustom(MainTableName);
                entity0["id"] = shopId;
                return entity0;
            }
            return entity.EntityCustom;
        }

        public override EntityCustom SaveGatherData(EntityCustom gatherData, int shopId, string key, OperateContent keyContent)
        {
            throw new NotImplementedException();
        }
    }
}
