using System.Collections.Generic;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 配置数据底层接口
    /// </summary>
    public interface IConfigData
    {
        /// <summary>
        /// System settings can only be read here; user settings can also be written. Both lookups
        /// take their fallback as defaultValue.
        /// </summary>
        string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue);

        string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue);

        Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section);

        void SetUserConfig(string sectionGroup, string section, string configKey, string configValue);

    }
}
