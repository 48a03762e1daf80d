using Renrafen.ToolBox.Common;

namespace StartupPresenters
{
    internal interface IStartupPresenter : IPresenterBase
    {
        void Start();

        /// <summary>
        /// Same signature as ISaveService.Save. message is out and must be assigned on every normal
        /// return.
        /// </summary>
        bool OnSave(string type, string key, string value, out string message);
    }
}
