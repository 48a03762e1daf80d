using Renrafen.ToolBox.Common;

namespace StartPresenter
{
    internal interface IStartPresenter : IPresenterBase
    {
        void Start();
    }
}
