using Renrafen.ToolBox.Common;

namespace StartablePresenter
{
    internal interface IStartablePresenter : IPresenterBase
    {
        bool Start();
    }
}
