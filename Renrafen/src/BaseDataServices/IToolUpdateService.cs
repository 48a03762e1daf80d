using System.Collections.Generic;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;

namespace BaseDataServices
{
    /// <summary>
    /// 更新服务接口
    /// </summary>
    internal interface IToolUpdateService : IServiceBase
    {
        /// <summary>
        /// 开始更新
        /// </summary>
        /// <param name="needUpdateInfo">需要更新的工具</param>
        void StartUpdate(IList<ToolBaseDataTypeEnum> needUpdateInfo);

        /// <summary>
        /// 获取是否正在进行下载处理
        /// </summary>
        bool IsInExclusiveMode { get; }

        /// <summary>
        /// 停止更新
        /// </summary>
        void Stop();

        /// <summary>
        /// 工具基础数据更新进度变化事件
        /// </summary>
        event ToolBaseDataProgressChangedEventHanlder ToolBaseDataProgressChanged;

        /// <summary>
        /// 工具基础数据更新完毕事件
        /// </summary>
        event ToolBaseDataProgressFinishEventHanlder ToolBaseDataProgressFinish;
    }
}
