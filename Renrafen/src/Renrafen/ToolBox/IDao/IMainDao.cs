using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    interface IMainDao : IDaoBase
    {
        int GetNotReadMsgCount();

        bool UseToolEver();

        Tool_productsInfo GetToolByCode(string toolCode);

        IList<Tool_rel> GetRelToolsByCode(string toolCode);

        void UpdateUseNumer(string toolCode);
    }
}
