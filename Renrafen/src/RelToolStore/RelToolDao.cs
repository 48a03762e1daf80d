using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace RelToolStore
{
    /// <summary>
    /// 工具的依赖工具（Tool_rel）
    /// </summary>
    internal class RelToolDao : ConfigAccess.AppConfigBase, RelToolData.IRelToolDao, IDaoBase
    {
        public IList<Tool_rel> GetRelTools(string mainCode)
        {
            return this.CreateSession().GetEntityListByWhere<Tool_rel>(StringResources.StringTable.GetString(37252), mainCode);
        }
    }
}
