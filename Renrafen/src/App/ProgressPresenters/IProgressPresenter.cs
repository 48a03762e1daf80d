namespace App.ProgressPresenters
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Tool;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IProgressPresenter : IPresenterBase
    {
        void OnFinish(bool success, string downLoadMsg);
        void Start(IList<ToolBaseDataTypeEnum> toolTypes);
    }
}
