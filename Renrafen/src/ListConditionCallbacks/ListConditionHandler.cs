using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using System.Collections.Generic;
using ListConditionCallbacks;

namespace ListConditionCallbacks
{
    internal delegate void ListConditionHandler(IList<ConditionItems.ConditionItem> listCondition);
}
