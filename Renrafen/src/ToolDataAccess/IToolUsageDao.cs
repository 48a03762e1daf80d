using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ToolDataAccess
{
    /// <summary>
    /// 工具数据访问层接口
    /// </summary>
    internal interface IToolUsageDao : IDaoBase
    {
        /// <summary>
        /// 上传异常信息
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        void UploadErrInfo(string errMsg);

        /// <summary>
        /// 获取最近使用的工具
        /// </summary>
        /// <returns>返回最近使用的工具对象</returns>
        Tool_latestUse GetLatestUseTool();

        /// <summary>
        /// 获取客户端工具
        /// </summary>
        /// <returns>工具列表</returns>
        IList<Tool_productsInfo> GetAllClientTool();
    }
}
