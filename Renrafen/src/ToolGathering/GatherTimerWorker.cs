using System;

namespace ToolGathering {

    /// <summary>店服务补充采集【操作器线程实现】
    /// </summary>
    internal class GatherTimerWorker : Renrafen.ToolBox.Tool.Engine.Operater.BaseGather {

        /// <summary>标识，是补充采集调起的终止
        /// </summary>
        private bool isStoppedByCompleteGather;

        private Exception lastError;

        /// <summary>【操作器线程实现】构造函数
        /// </summary>
        public GatherTimerWorker() : base(7) {
            isStoppedByCompleteGather = false;
            lastError = null;
        }

        /// <summary>【操作器线程实现】计时器触发
        /// </summary>
        protected override void VtTimerTick() {
            if (isStoppedByCompleteGather == false) {
                base.VtTimerTick();
            }
        }
    }
}
