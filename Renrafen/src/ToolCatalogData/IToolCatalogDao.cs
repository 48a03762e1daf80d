using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace ToolCatalogData
{
    /// <summary>
    /// 数据访问层接口
    /// </summary>
    internal interface IToolCatalogDao : IDaoBase
    {
        /// <summary>
        /// 获取工具一级分类列表
        /// </summary>
        /// <returns>一级类目列表</returns>
        IList<Tool_sort> GetToolSortList();

        /// <summary>
        /// 获取系统表
        /// </summary>
        /// <returns>系统表列表</returns>
        IList<Sys_sysInfo> GetSysList();

        /// <summary>
        /// 修改一个工具
        /// </summary>
        /// <param name="productInfo">工具对象</param>
        void UpdateTool(Tool_productsInfo productInfo);

        /// <summary>
        /// 查询所有分页工具数量
        /// </summary>
        /// <param name="cntTotalTool">全部工具数</param>
        /// <returns>所有需要分页的工具总个数</returns>
        int FindAllToolCount(out int cntTotalTool);

        /// <summary>
        /// 查询所有分页工具
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页显示记录</param>
        /// <returns>属于传入分页范围的工具</returns>
        IList<Tool_productsInfo> FindAllTool(int pageIndex, int pageSize);

        /// <summary>
        /// 查询所有需要分页的工具，不分页
        /// </summary>
        /// <param name="result">状态</param>
        /// <returns>属于传入分页范围的工具</returns>
        IList<Tool_productsInfo> FindAllToolNoPage(int result);

        /// <summary>
        /// 查询工具数量
        /// </summary>
        /// <param name="searchText">搜索文本</param>
        /// <param name="sysID">平台</param>
        /// <param name="sortID">类别</param>
        /// <param name="cntTotalTool">全部工具数</param>
        /// <returns>符合传入分页条件的工具个数</returns>
        int FindToolCount(string searchText, int sysID, string sortID, out int cntTotalTool);

        /// <summary>
        /// 查询工具
        /// </summary>
        /// <param name="searchText">搜索文本</param>
        /// <param name="sysID">平台</param>
        /// <param name="sortID">类别</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页显示记录</param>
        /// <returns>属于传入分页范围的工具</returns>
        IList<Tool_productsInfo> FindTool(string searchText, int sysID, string sortID, int pageIndex, int pageSize);

        /// <summary>
        /// 查询工具,不分页
        /// </summary>
        /// <param name="searchText">搜索文本</param>
        /// <param name="sysID">平台</param>
        /// <param name="sortID">类别</param>
        /// <param name="result">状态</param>
        /// <returns>符合条件的工具</returns>
        IList<Tool_productsInfo> FindToolNoPage(string searchText, int sysID, string sortID, int result);

        /// <summary>
        /// 查询工具的平台信息
        /// </summary>
        /// <param name="productGuid">产品ID</param>
        /// <returns>工具平台信息</returns>
        IList<Tool_SysInfo> GetToolSysInfo(string productGuid);

        /// <summary>
        /// 获取工具版本
        /// </summary>
        /// <param name="versionGuid">工具版本GUID</param>
        /// <returns>工具版本</returns>
        Tool_version GetToolVer(string versionGuid);
    }
}
