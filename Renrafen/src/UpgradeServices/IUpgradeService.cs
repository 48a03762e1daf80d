using Renrafen.ToolBox.Common;

namespace UpgradeServices
{
    internal interface IUpgradeService : IServiceBase
    {
        /// <summary>
        /// forceUpgrade is out, so it is assigned even when no upgrade is needed.
        /// </summary>
        bool NeedUpgrade(out bool forceUpgrade);

        void Upgrade();

        void Repare();

        string GetToolBoxCode(out string toolBoxName, out string version);
    }
}
