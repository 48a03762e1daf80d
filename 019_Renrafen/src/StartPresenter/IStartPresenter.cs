using Core2.ToolBox.Common;

namespace StartPresenter
{
    internal interface IStartPresenter : IPresenterBase
    {
        void Start();
    }
}
