namespace App.ToolSearchService
{
    using System.Collections.Generic;
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;
    using Renrafen.CommonUtil;
    using ConditionItems;
    using Renrafen.ToolBox.ViewEntity;
    using ProductView;

    internal interface IToolSearchService : IServiceBase
    {
        IList<Bean> GetToolSortList(out Bean allToolSort);
        IList<Bean> GetToolSysList(out Bean allToolSys);
        IList<ProductViewModel> FindTool(IList<ConditionItem> srcConditions, ToolSortTypeEnum sortType, int curPageIndex, out int totalCount);
        IList<ProductViewModel> FindToolNoPage(IList<ConditionItem> srcConditions, ToolSortTypeEnum sortType);
    }
}
