using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Tool.Engine.Operater
{
    /// <summary>
    /// 重写了基类的采集方法
    /// </summary>
    public class BaseGather : ParentOperater
    {
        public BaseGather(int sysId)
            : base(sysId)
        {
        }

        /// <summary>
        /// This override is sealed, so subclasses customise gathering only through
        /// VtGatherDataCustom. Null content is ignored without error.
        /// </summary>
        protected sealed override void GatherDataCustom(OperateContent content)
        {
            if (content == null)
            {
                return;
            }
            string typeKey = content.Code;
            VtGatherDataCustom(content);
        }

        /// <summary>
        /// 特殊采集操作，如果典型的采集操作不符合需求，重写此方法
        /// </summary>
        /// <param name="content"></param>
        protected virtual void VtGatherDataCustom(OperateContent content)
        {
            // The base version always throws with the content name and code, so any content routed
            // here needs an override.
            throw new SysEngineException(OpeTypeEnum.PublicMsg, "未定义" + content.Name + "(" + content.Code + ")的特殊采集方法");
        }

        /// <summary>
        /// 如果是采集操作，返回当前操作实例
        /// </summary>
        protected GatherOperate CurGatherOpe
        {
            get
            {
                var ope = CurOpe;
                if (ope != null)
                {
                    // This cast throws if the current operation is not a GatherOperate. The
                    // property is null only when there is no current operation.
                    return (GatherOperate)ope;
                }
                return null;
            }
        }

        /// <summary>
        /// 如果是采集操作，返回当前步骤对象
        /// </summary>
        protected GatherStep CurGatherStep
        {
            get
            {
                var step = CurStep;
                if (step != null)
                {
                    // This cast throws if the current step is not a GatherStep.
                    return (GatherStep)step;
                }
                return null;
            }
        }
    }
}
