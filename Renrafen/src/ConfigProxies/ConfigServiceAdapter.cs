using System.Collections.Generic;
using ConfigDaos;
using ConfigService;
using Renrafen.ToolBox.Common;

namespace ConfigProxies
{
    /// <summary>
    /// Passes each call straight to the injected IConfigDao and returns its result unchanged; this
    /// class does no caching or validation of its own.
    /// </summary>
    class ConfigServiceAdapter:IConfigService,IServiceBase
    {
        private IConfigDao  dataBase=null;
        /// <summary>
        /// _dataBase must not be null, or every method throws NullReferenceException when first
        /// called.
        /// </summary>
        public ConfigServiceAdapter(IConfigDao  _dataBase)
        {

            this.dataBase = _dataBase;
        }
        public string GetSysConfig(string userId, string section, string key,string toolId)
        {
            return dataBase.GetSysConfig(userId, section, key,toolId);
        }
        public string GetUserConfig(string userId, string section, string key,string toolId)
        {
            return dataBase.GetUserConfig(userId, section, key,toolId);
        }

        public void SetUserConfig(string userId, string section, string key, string value)
        {
            this.dataBase.SetUserConfig(userId, section, key, value);
        }

        public Dictionary<string, string> GetUserConfigBySection(string userId, string section)
        {
            return this.dataBase.GetUserConfigBySection(userId,section);
        }
    }
}
