using System;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 引擎异常的基类
    /// </summary>
    public class BaseEngineException : Exception
    {
        public BaseEngineException(OpeTypeEnum opeType, string exMsg, string defaultFriendlyMsg)
            : base(exMsg)
        {
            OpeType = opeType;
            FriendlyMsg = defaultFriendlyMsg;
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public OpeTypeEnum OpeType { get; private set; }

        /// <summary>
        /// 给用户看的提示
        /// </summary>
        public string FriendlyMsg { get; private set; }

        /// <summary>
        /// 步骤出错时给用户看的提示
        /// </summary>
        public static string GetFrienlyMsg(BaseStep step)
        {
            string upordown = step.DataOpeType.OpeType == OpeTypeEnum.Upload ? "上传" : "下载";
            return SysInfoGetter.GetSysName(step.SysId) + "平台的" + step.DataOpeType.Name + upordown + "失败，请稍后重试";
        }
    }

    /// <summary>
    /// 引擎处理中的系统异常
    /// </summary>
    public class SysEngineException : BaseEngineException
    {
        public SysEngineException(OpeTypeEnum opeType, string exMsg)
            : base(opeType, exMsg, exMsg)
        {
        }
    }
}
