using System.Collections.Generic;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 传递工具箱配置信息类
    /// </summary>
    internal class ConfigData : IConfigData
    {
        /// <summary>
        /// Every member forwards to this service unchanged. Defaults, file access and errors are
        /// handled there.
        /// </summary>
        private IConfigDataService service = null;

        public ConfigData(IConfigDataService service)
        {
            this.service = service;
        }

        #region IConfigData 成员
        /// <summary>  
        /// 获取系统配置信息,配置文件为xml  
        /// </summary>  
        /// <param name="sectionGroup">配置组名</param>  
        /// <param name="section">配置节名</param>  
        /// <param name="configKey">配置键值</param>  
        public string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            // defaultValue is passed through. The service decides when it applies.
            return service.GetSysConfig(sectionGroup, section, configKey, defaultValue);
        }

        /// <summary>
        /// 获取用户配置信息存取在xml文件里
        /// </summary>
        /// <param name="sectionGroup">配置组名</param>
        /// <param name="section">配置节名</param>
        /// <param name="configKey">配置键值</param>
        /// <returns></returns>
        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            // Reads the user settings, not the system ones. defaultValue is passed through
            // unchanged.
            return service.GetUserConfig(sectionGroup, section, configKey, defaultValue);
        }

        /// <summary>
        /// 保存值到位置
        /// </summary>
        /// <param name="sectionGroup">配置组名</param>
        /// <param name="section">配置节名</param>
        /// <param name="configKey">配置键值</param>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            // Writes only through the service. When the value reaches the file is up to the
            // service.
            service.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        /// <summary>
        /// 根据Section获取键值对对象
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section)
        {
            // Returns whatever the service returns for the section, without copying or checking
            // it.
            return service.GetUserConfigBySection(sectionGroup, section);
        }
        #endregion
    }
}
