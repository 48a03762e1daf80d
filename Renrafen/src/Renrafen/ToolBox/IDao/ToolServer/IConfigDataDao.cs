using System.Data;
using Renrafen.ToolBox.Common;
using System.Collections.Generic;
namespace Renrafen.ToolBox.IDao.ToolServer
{
    interface IConfigDataDao : IDaoBase
    {
        DataTable GetSysConfigData(string sectionGroup, string section);

        /// <summary>
        /// defaultValue is what callers get back when the key has no value.
        /// </summary>
        string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue);

        string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue);

        Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section);

        /// <summary>
        /// Only user settings have a setter here; system settings are read-only through this
        /// interface.
        /// </summary>
        void SetUserConfig(string sectionGroup, string section, string configKey, string configValue);

    }
}
