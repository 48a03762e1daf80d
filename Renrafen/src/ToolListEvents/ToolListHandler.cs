using System.Collections.Generic;

namespace ToolListEvents
{
    /// <summary>
    /// 处理完数据的通知方法类
    /// </summary>
    /// <param name="listCondition">处理完的数据</param>
    internal delegate void ToolListHandler(IList<ConditionItems.ConditionItem> listCondition);
}
