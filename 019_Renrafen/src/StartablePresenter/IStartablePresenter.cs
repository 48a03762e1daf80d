using Core2.ToolBox.Common;

namespace StartablePresenter
{
    internal interface IStartablePresenter : IPresenterBase
    {
        bool Start();
    }
}
