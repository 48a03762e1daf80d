using Renrafen.ToolBox.Common;

namespace DbRepairService
{
    internal interface IDbRepairService : IServiceBase
    {
        void RepaireDbSchema();
        void RepaireToolDbSchema(string dbMainVer, string mainCode);

        bool UpdateDb(string applyToVer, string verDest);
        bool UpdateToolDb(string applyToVer, string verDest, string mainCode, string verCode);
        void UpdateData(string applyToVer, string verDest);
    }
}
