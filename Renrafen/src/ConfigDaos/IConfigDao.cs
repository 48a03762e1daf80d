using System.Collections.Generic;
using System.Data;
using Renrafen.ToolBox.Common;

namespace ConfigDaos
{
    /// <summary>
    /// System and user settings are both keyed by toolCode, section and key. Only user settings
    /// have a setter in this contract.
    /// </summary>
    internal interface IConfigDao : IDaoBase
    {
        DataTable GetSysConfigData(string toolCode, string section);

        string GetSysConfig(string toolCode, string section, string key, string defaultValue);

        string GetUserConfig(string toolCode, string section, string key, string defaultValue);

        Dictionary<string, string> GetUserConfigBySection(string toolCode, string section);

        void SetUserConfig(string toolCode, string section, string key, string value);
    }
}
