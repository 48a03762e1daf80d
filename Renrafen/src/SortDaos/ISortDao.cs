using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace SortDaos
{
    internal interface ISortDao : IDaoBase
    {
        /// <summary>
        /// Returns only ids, not Sys_sysSort entities.
        /// </summary>
        IList<int> GetAllSortIdWhichHasNoChild(int sysId);

        IList<Sys_sysSort> GetSortList(int sysId, int parentId);

        /// <summary>
        /// Takes a level argument that GetSortList does not.
        /// </summary>
        IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int level);

        IList<Sys_sysSort> SearchSortList(int sysId, string keyword);

        Sys_sysSort GetSortById(int sortId);
    }
}
