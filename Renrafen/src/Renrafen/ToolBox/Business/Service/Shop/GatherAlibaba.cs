using System;
using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool.Engine;
using Renrafen.ToolBox.Tool.Engine.Operater;
using Renrafen.ToolBox.Tool.ToolServer;

namespace Renrafen.ToolBox.Business.Service.Shop
{
    /// <summary>
    /// 阿里巴巴订单 采集后台服务
    /// </summary>
    class GatherAlibaba : BaseGather
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public GatherAlibaba()
            : base(7)
        {
        }

        private bool inOperate = false;

        private Exception exInOtherThread = null;

        /// <summary>
        /// 不同平台重载
        /// </summary>
        protected override void VtTimerTick()
        {
            // While inOperate is set, the base tick is skipped, so a tick never starts a new pass
            // while an earlier one is still marked as running.
            if (inOperate)
            {
                #region 另一线程中处理
                try
                {
                }
                catch (Exception ex)
                {
                    // The exception is kept in a field and not rethrown from the timer tick.
                    exInOtherThread = ex;

                    // Clearing the flag lets the next tick reach base.VtTimerTick again.
                    inOperate = false;

                }
                #endregion
            }
            else
            {
                base.VtTimerTick();
            }
        }

    }
}
