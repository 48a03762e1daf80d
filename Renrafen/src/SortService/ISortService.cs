using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace SortService
{
    internal interface ISortService : IServiceBase
    {
        IList<Sys_sysSort> GetSortList(int sysId, int parentId);
        IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int i);
        IList<Sys_sysSort> SearchSortList(int sysId, string  searchName);

        Sys_sysSort GetSortById(int id);

    }
}
