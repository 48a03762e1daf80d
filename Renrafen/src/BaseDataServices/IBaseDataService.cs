using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace BaseDataServices
{
    internal interface IBaseDataService : IServiceBase
    {
        /// <summary>
        /// Takes the base data types to update. The two events below report progress and the finish
        /// state.
        /// </summary>
        void StartUpdate(IList<ToolBaseDataTypeEnum> baseDataTypes);

        bool InExc
        { get; }

        void Stop();

        event ToolBaseDataProgressChangedEventHanlder ToolBaseDataProgressChanged;

        event ToolBaseDataProgressFinishEventHanlder ToolBaseDataProgressFinish;
    }
}
