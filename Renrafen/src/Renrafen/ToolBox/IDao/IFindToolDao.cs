using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
namespace Renrafen.ToolBox.IDao
{
    interface IFindToolDao : IDaoBase
    {
        IList<Tool_sort> GetToolSortList();
        IList<Sys_sysInfo> GetSysList();

        void UpdateTool(Tool_productsInfo tool);

        #region Find tool;

        /// <summary>
        /// The total page count comes back through the out parameter, separately from the returned
        /// count.
        /// </summary>
        int FindAllToolCount(out int totalPage);

        IList<Tool_productsInfo> FindAllTool(int pageIndex, int sortType);

        /// <summary>
        /// The NoPage variants take no pageIndex and return every match.
        /// </summary>
        IList<Tool_productsInfo> FindAllToolNoPage(int sortType);

        /// <summary>
        /// Pass the same keys, sysId and sortCode as to FindTool, or the count and page total will
        /// not match the pages returned.
        /// </summary>
        int FindToolCount(string keys, int sysId, string sortCode, out int totalPage);

        IList<Tool_productsInfo> FindTool(string keys, int sysId, string sortCode, int pageIndex, int sortType);

        IList<Tool_productsInfo> FindToolNoPage(string keys, int sysId, string sortCode, int sortType);

        #endregion Find tool;

        IList<Tool_SysInfo> GetToolSysInfo(string toolCode);

        Tool_version GetToolVer(string toolCode);
    }
}
