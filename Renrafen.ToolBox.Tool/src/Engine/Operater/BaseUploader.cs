using System;
using System.Linq;
using System.Text;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Tool.Engine.DataOperate;
using Renrafen.CommonUtil;
using System.Data;

namespace Renrafen.ToolBox.Tool.Engine.Operater
{
    /// <summary>
    /// Upload operator that holds the entity, data key and optId set by InitialUpload. Until
    /// InitialUpload has supplied a non-null entity, both SetUploadEnd overloads do nothing.
    /// </summary>
    public class BaseUploader : ParentOperater
    {
        private EntityCustom uploadEntity;
        private string uploadDataKey;
        private int optId;

        public BaseUploader(int sysId)
            : base(sysId)
        {
        }

        #region 负责数据生成的属性和方法
        /// <summary>
        /// ope must be an UploadOperate, because GetUploadValue reads its DefaultValue. The value
        /// is resolved before the subclass hook sees it.
        /// </summary>
        protected sealed override bool UploadDataCustom(BaseOperate ope, OperateContent content)
        {
            UploadOperate uploadOpe = ope as UploadOperate;
            object value = GetUploadValue(uploadOpe, content);
            return VtUploadDataCustom(uploadOpe, content, value);
        }

        /// <summary>
        /// The base version uploads nothing and returns false.
        /// </summary>
        protected virtual bool VtUploadDataCustom(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            return false;
        }
        #endregion

        #region 发布数据(保存发布失败和成功的结果)
        public override void SetUploadEnd(BaseDataOperate dataOpe, UploadStep curStep)
        {
            if (uploadEntity != null)
            {
                var entity = ToolServer.ShopData.GetShopById(ShopId);
                string name = null;
                if (entity != null)
                {
                    name = entity.Name;
                }
                // The key returned by the save replaces the stored key before the finish event is
                // fired, so the event carries the new key. The shop name is null if the shop is
                // not found.
                this.uploadDataKey = dataOpe.SaveUploadRs(uploadEntity, optId, ShopId, name, curStep);
                FireUploadFinishEvent(this.uploadDataKey);
            }
        }

        public override void SetUploadEnd(BaseDataOperate dataOpe, DataOpeType dataOpeType, string failRs, string key)
        {
            if (uploadEntity != null)
            {
                // An empty key falls back to the gather key of the current step. keyContent is not
                // used.
                if (string.IsNullOrEmpty(key))
                {
                    OperateContent keyContent;
                    key = GetGatherKey(CurStep, out keyContent);
                }
                var entity = ToolServer.ShopData.GetShopById(ShopId);
                string name = null;
                if (entity != null)
                {
                    name = entity.Name;
                }
                dataOpe.SaveUploadRs(uploadEntity, optId, ShopId, name, dataOpeType, failRs, key, CurStep.TmpData);
            }
        }
        #endregion

        #region 初始化上传相关信息
        /// <summary>
        /// This must run before GetUploadValue, which reads uploadEntity.Name for any non-null
        /// content.
        /// </summary>
        public override void InitialUpload(EntityCustom uploadEntity, string uploadDataKey, int optId)
        {
            this.uploadEntity = uploadEntity;
            this.uploadDataKey = uploadDataKey;
            this.optId = optId;
        }
        #endregion

        /// <summary>
        /// 根据配置信息，返回需要上传的内容值
        /// </summary>
        /// <param name="ope"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        protected sealed override object GetUploadValue(BaseOperate ope, OperateContent content)
        {
            // Resolution order is: null content gives the default, then the upload entity's own
            // table gives its trimmed field, then a missing field name gives the default, then
            // related entities give joined values.
            UploadOperate uploadOpe = ope as UploadOperate;
            if (content == null)
            {
                return uploadOpe.DefaultValue;
            }
            object rs = null;
            // The table names are compared ignoring case.
            if (content.Tablename.ToLower() == uploadEntity.Name.ToLower())
            {
                rs = uploadEntity.GetString(content.Fieldname).Trim();
            }
            else if (content.Fieldname == null)
            {
                rs = uploadOpe.DefaultValue;
            }
            else
            {
                var dataOpe = DataOperateFactory.GetDataOperate(CurContentType);
                var relEnities = dataOpe.GetUploadRelEntity(this.uploadEntity, optId, content.Tablename, ShopId, CurUploadStep.DataOpeType, content.Fieldname);
                if (relEnities.Count <= 0)
                {
                    rs = uploadOpe.DefaultValue;
                }
                else
                {
                    string multiVal = null;
                    string singlVal = null;
                    object oj = null;
                    // Values are joined with "|". Decimal and double use "0.00" in the current
                    // culture, so 12.5 and 3 become "12.50|3.00". Dates use yyyy-MM-dd. Empty
                    // values are dropped while nothing has been joined yet, so [null, "a", null]
                    // becomes "a|".
                    for (int i = 0; i < relEnities.Count; i++)
                    {
                        oj = relEnities[i][content.Fieldname];
                        if (oj is decimal)
                        {
                            singlVal = ((decimal)oj).ToString("0.00");
                        }
                        else if (oj is double)
                        {
                            singlVal = ((double)oj).ToString("0.00");
                        }
                        else if (oj is DateTime)
                        {
                            singlVal = ((DateTime)oj).ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            singlVal = oj == null ? null : oj.ToString();
                        }
                        if (string.IsNullOrEmpty(multiVal))
                        {
                            multiVal = singlVal;
                        }
                        else
                        {
                            multiVal = multiVal + "|" + singlVal;
                        }
                    }
                    rs = multiVal;
                }
            }
            // rs ends up holding the hook's output whichever bool the hook returns.
            if (TransUploadValue(uploadOpe, content, rs, out rs))
            {
                return rs;
            }
            return rs;
        }

        /// <summary>
        /// Null content passes the value through unchanged and skips the subclass hook.
        /// </summary>
        private bool TransUploadValue(UploadOperate curOpe, OperateContent content, object beforeTranValue, out object afterTranValue)
        {
            if (content == null)
            {
                afterTranValue = beforeTranValue;
                return false;
            }
            return VtTransUploadValue(curOpe, content, beforeTranValue, out afterTranValue);
        }

        /// <summary>
        /// The base version keeps the value unchanged and returns false.
        /// </summary>
        protected virtual bool VtTransUploadValue(UploadOperate curOpe, OperateContent content, object beforeTranValue, out object afterTranValue)
        {
            afterTranValue = beforeTranValue;
            return false;
        }

        #region 共通属性
        /// <summary>
        /// 发布数据实体
        /// </summary>
        protected EntityCustom UploadEntity
        {
            get { return uploadEntity; }
        }

        /// <summary>
        /// 如果是发布操作，返回当前操作实例
        /// </summary>
        protected UploadOperate CurUploadOpe
        {
            get
            {
                var ope = CurOpe;
                if (ope != null)
                {
                    // This cast throws if the current operation is not an UploadOperate.
                    return (UploadOperate)ope;
                }
                return null;
            }
        }

        /// <summary>
        /// 如果是发布步骤，返回当前步骤对象
        /// </summary>
        protected UploadStep CurUploadStep
        {
            get
            {
                var step = CurStep;
                if (step != null)
                {
                    // This cast throws if the current step is not an UploadStep. GetUploadValue
                    // relies on it for DataOpeType.
                    return (UploadStep)step;
                }
                return null;
            }
        }

        protected int OptId
        {
            get { return optId; }
        }
        #endregion
    }
}
