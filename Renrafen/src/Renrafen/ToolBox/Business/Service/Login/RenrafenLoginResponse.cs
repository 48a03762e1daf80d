using System;

using Newtonsoft.Json;

namespace Renrafen.ToolBox.Business.Service.Login
{
    /// <summary>
    /// 网站登录返回
    /// </summary>
    public class RenrafenLoginResponse
    {
        /// <summary>
        /// （API值：user_name）用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// （API值：real_name）用户实名
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// （API值：user_level）用户等级
        /// </summary>
        public int UserLevel { get; set; }
        /// <summary>
        /// （API值：useful_life）使用期限
        /// </summary>
        public DateTime UsefulLife { get; set; }
        /// <summary>
        /// （API值：sequence）序列记号
        /// </summary>
        public string Sequence { get; set; }
        /// <summary>
        /// （API值：k）Key
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// （API值：iv）IV(初始化向量）
        /// </summary>
        public string IV { get; set; }
    }
}
