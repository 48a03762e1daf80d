namespace App.SortSelect
{
    using System.Runtime.CompilerServices;
    using Renrafen.ToolBox.Common;

    internal interface ISortSelectPresenter : IPresenterBase
    {
        Renrafen.ToolBox.DbEntity.Sys_sysSort GetSortById(int id);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetSortList(int parentId, int toolType);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetSortListNew(int parentId, int toolType, int taobaoSortId);
        int SelectPrdSort(int prdSortId);
        int SelectPrdSortNew(int prdSortId, int taobaoPrdSortId);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> SearchSortList(int toolType, string searchStr);
    }
}
