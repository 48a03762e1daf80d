using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 操作器：在一个平台的网店上执行采集或上传流程
    /// </summary>
    public abstract class BaseOperater
    {
        protected BaseOperater(int sysId)
        {
            SysId = sysId;
        }

        /// <summary>
        /// 平台ID
        /// </summary>
        public int SysId { get; private set; }

        /// <summary>
        /// 网店ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 上传完成时发生，参数为网店数据的键值
        /// </summary>
        public event Action<string> UploadFinish;

        /// <summary>
        /// 初始化上传相关信息
        /// </summary>
        public virtual void InitialUpload(EntityCustom uploadEntity, string uploadDataKey, int optId)
        {
        }

        /// <summary>
        /// 上传流程结束
        /// </summary>
        public virtual void SetUploadEnd(BaseDataOperate dataOpe, UploadStep curStep)
        {
        }

        /// <summary>
        /// 上传流程结束（带失败原因）
        /// </summary>
        public virtual void SetUploadEnd(BaseDataOperate dataOpe, DataOpeType dataOpeType, string failRs, string key)
        {
        }

        protected void FireUploadFinishEvent(string key)
        {
            Action<string> handler = UploadFinish;
            if (handler != null)
            {
                handler(key);
            }
        }
    }

    /// <summary>
    /// 操作器的公共实现，各平台的采集器和上传器由此派生
    /// </summary>
    public class ParentOperater : BaseOperater
    {
        public ParentOperater(int sysId)
            : base(sysId)
        {
        }

        /// <summary>
        /// 当前操作
        /// </summary>
        protected BaseOperate CurOpe { get; set; }

        /// <summary>
        /// 当前步骤
        /// </summary>
        protected BaseStep CurStep { get; set; }

        /// <summary>
        /// 当前内容类型
        /// </summary>
        protected int CurContentType { get; set; }

        /// <summary>
        /// 计时器触发
        /// </summary>
        protected virtual void VtTimerTick()
        {
        }

        /// <summary>
        /// 特殊采集操作
        /// </summary>
        protected virtual void GatherDataCustom(OperateContent content)
        {
        }

        /// <summary>
        /// 特殊上传操作，返回是否已处理
        /// </summary>
        protected virtual bool UploadDataCustom(BaseOperate ope, OperateContent content)
        {
            return false;
        }

        /// <summary>
        /// 需要上传的内容值
        /// </summary>
        protected virtual object GetUploadValue(BaseOperate ope, OperateContent content)
        {
            UploadOperate uploadOpe = ope as UploadOperate;
            return uploadOpe == null ? null : uploadOpe.DefaultValue;
        }

        /// <summary>
        /// 步骤采集到的键值
        /// </summary>
        protected string GetGatherKey(BaseStep step, out OperateContent keyContent)
        {
            keyContent = null;
            return step == null ? null : step.TmpData.GetStringNull(DataTypeKey.MainprimaryKey);
        }
    }
}
