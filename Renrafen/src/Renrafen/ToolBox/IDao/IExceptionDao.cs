using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    interface IExceptionDao : IDaoBase
    {
        void UploadErrInfo(string error);

        Tool_latestUse GetLatestUseTool();

        IList<Tool_productsInfo> GetAllClientTool();
    }
}
