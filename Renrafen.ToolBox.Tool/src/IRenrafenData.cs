using System;
using Renrafen.ApiClient;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 处理本系统后台相关数据接口类
    /// </summary>
    public interface IRenrafenData
    {
        /// <summary>
        /// Returns true while the tool still needs setup. startupFile is an out value, so every
        /// implementation must assign it on both the true and the false path.
        /// </summary>
        bool NeedSetupTool(string toolCode, out string startupFile);

        /// <summary>
        /// 安装工具
        /// </summary>
        /// <param name="toolCode"></param>
        void SetupTool(string toolCode);

        /// <summary>
        /// 打开工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="startupFile"></param>
        void OpenTool(string toolCode, string startupFile);

        /// <summary>
        /// The bool result answers the check for funCode. showOrderWindow is the caller's choice,
        /// passed through unchanged.
        /// </summary>
        bool NeedOrderHighVer(string funCode, string funName, bool showOrderWindow);

        void OpenOrderServicePage(int shopId);

        void OpenLinkToRenrafen();

        #region 分类映射

        /// <summary>
        /// 设置分类映射
        /// </summary>
        Renrafen.ApiClient.Response.SortMapping.UserSortRelUploadResponse UploadUserSortRel(int ordinarySortId, int destinationSortId);

        #endregion

        #region 上传图片过程中获取库中图片信息
        /// <summary>
        /// picCategoryId is a long while shopId is an int, so category ids must not be narrowed to
        /// int on the way in.
        /// </summary>
        Renrafen.ApiClient.TopPicMove.SavePicUploadInfoResponse SavePicUploadInfo(int shopId, string oldDesc, long picCategoryId,bool autoClearFailPic,bool isMoveweiboPicStr);

        Renrafen.ApiClient.TopPicMove.GetPicUploadInfoResponse GetPicUploadInfo(int picUploadId);
        #endregion

        #region 统计数据
        /// <summary>
        /// 工具使用数据
        /// </summary>
        /// <param name="funCode"></param>
        /// <param name="funName"></param>
        /// <param name="useType">0新机 1启动 2退出</param>
        void UploadFunUse(string funCode, string funName, int useType,bool isOk, DateTime useTime);

        /// <summary>
        /// 统计使用数量
        /// </summary>
        /// <param name="funCode"></param>
        /// <param name="funName"></param>
        /// <param name="useTime"></param>
        void UploadFunDataNum(string funCode, string funName, int totalCount, int sucCount, int failCount, DateTime useTime);

        /// <summary>
        /// Every field here is a string, so shop and web identifiers are passed as text, not as
        /// numeric ids.
        /// </summary>
        void UploadFaultReason(string funCode, string funName, string shopAccount,
             string shopName, string webCode, string webName, string faultReason);

        /// <summary>
        /// 通过服务器检测登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        /// <returns>返回nul表示联系服务器失败</returns>
        string LoginRENRAFEN(string userName, string pwd);
        #endregion
    }
}
