using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ToolDaos
{
    internal interface IToolDao : IDaoBase
    {
        void UploadErrInfo(string errInfo);

        /// <summary>
        /// Returns a single Tool_latestUse entity rather than a list.
        /// </summary>
        Tool_latestUse GetLatestUseTool();

        IList<Tool_productsInfo> GetAllClientTool();
    }
}
