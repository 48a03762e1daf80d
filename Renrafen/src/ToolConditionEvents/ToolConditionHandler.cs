using Renrafen.ToolBox.Common;

namespace ToolConditionEvents
{
    /// <summary>
    /// 通知方法类
    /// </summary>
    /// <param name="conditon">拼多多类目</param>
    internal delegate void ToolConditionHandler(ConditionItems.ConditionItem conditon);
}
