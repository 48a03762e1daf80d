using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
namespace Renrafen.ToolBox.IDao
{
    interface ISelectPrdSortDao : IDaoBase
    {
        IList<int> GetAllSortIdWhichHasNoChild(int sysId);

        IList<Sys_sysSort> GetSortList(int sysId, int parentId);

        /// <summary>
        /// Takes the same sysId and parentId as GetSortList plus a shopId.
        /// </summary>
        IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId);

        IList<Sys_sysSort> SearchSortList(int sysId, string sortNameKey);

        Sys_sysSort GetSortById(int sortId);
    }
}
