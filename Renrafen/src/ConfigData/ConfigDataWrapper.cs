namespace ConfigData
{
    using Renrafen.ToolBox.Tool;
    using System.Collections.Generic;

    internal class ConfigDataWrapper : IConfigData
    {
        private ConfigService.IConfigService configService;

        public ConfigDataWrapper(ConfigService.IConfigService service)
        {
            configService = null;
            configService = service;
        }

        public string GetSysConfig(string section, string key, string value, string scope)
        {
            return configService.GetSysConfig(section, key, value, scope);
        }

        public string GetUserConfig(string section, string key, string value, string scope)
        {
            return configService.GetUserConfig(section, key, value, scope);
        }

        public void SetUserConfig(string section, string key, string value, string scope)
        {
            configService.SetUserConfig(section, key, value, scope);
        }

        public Dictionary<string, string> GetUserConfigBySection(string section, string scope)
        {
            return configService.GetUserConfigBySection(section, scope);
        }
    }
}
