namespace App.ProgressPresenters
{
    using Core2.ToolBox.Common;
    using Core2.ToolBox.Tool;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IProgressPresenter : IPresenterBase
    {
        void OnFinish(bool success, string downLoadMsg);
        void Start(IList<ToolBaseDataTypeEnum> toolTypes);
    }
}
