using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace ToolInfo
{
    internal interface IToolService : IServiceBase
    {
        int GetNotReadMsgCount();
        string GetMainVer(out string productCode);
        bool UseToolEver();

        Tool_productsInfo GetToolByCode(string productCode);
        IList<Tool_rel> GetRelToolsByCode(string productCode);

        Dictionary<string, System.DateTime> GetShopDeadLines();
        void UpdateUseNumer(string productCode);
    }
}
