using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.IPresenter
{
    public interface IProgramPresenter : IPresenterBase
    {
        /// <summary>
        /// This is the start entry point. It receives the string array of start arguments.
        /// </summary>
        void Start(string[] args);
    }
}
