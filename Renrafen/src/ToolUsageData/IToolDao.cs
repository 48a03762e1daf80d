using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace ToolUsageData
{
    internal interface IToolDao : IDaoBase
    {
        int GetNotReadMsgCount();
        bool UseToolEver();
        Tool_productsInfo GetToolByCode(string productCode);
        IList<Tool_rel> GetRelToolsByCode(string productCode);
        void UpdateUseNumer(string productCode);
    }
}
