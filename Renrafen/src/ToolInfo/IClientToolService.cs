using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;

namespace ToolInfo
{
    /// <summary>
    /// 服务接口
    /// </summary>
    internal interface IClientToolService : IServiceBase
    {
        /// <summary>
        /// 获取服务器最新消息数
        /// </summary>
        /// <returns>返回最新消息数</returns>
        int GetNotReadMsgCount();

        /// <summary>
        /// 获取主程序的主版本号
        /// </summary>
        /// <param name="msg">消息</param>
        /// <returns>返回主程序主版本号</returns>
        string GetMainVer(out string msg);

        /// <summary>
        /// 查看用户是曾经是否用过相应的工具
        /// </summary>
        /// <returns>返回是否用过</returns>
        bool UseToolEver();

        /// <summary>
        /// 根据键值获取工具
        /// </summary>
        /// <param name="toolCode">工具键值</param>
        /// <returns>返回取到的工具对象</returns>
        Tool_productsInfo GetToolByCode(string toolCode);

        /// <summary>
        /// 根据键值获取相关工具
        /// </summary>
        /// <param name="toolCode">工具键名</param>
        /// <returns>返回相关工具列表</returns>
        IList<Tool_rel> GetRelToolsByCode(string toolCode);

        /// <summary>
        /// 获取客户端店铺有效期
        /// </summary>
        /// <returns>返回客户端店铺有效期列表</returns>
        Dictionary<string, DateTime> GetShopDeadLines();

        /// <summary>
        /// 更新指定工具的使用次数
        /// </summary>
        /// <param name="toolCode">工具键值</param>
        void UpdateUseNumer(string toolCode);
    }
}
