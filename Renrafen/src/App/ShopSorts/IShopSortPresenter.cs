namespace App.ShopSorts
{
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IShopSortPresenter : IPresenterBase
    {
        void OnOpenCannotFindSort();
        void OnRefreshSort(int srcSortId);
        IList<int> SelectShopSorts(int toolSysType, IList<int> defSortIds);
    }
}
