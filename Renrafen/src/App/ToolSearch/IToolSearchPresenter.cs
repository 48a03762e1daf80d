namespace App.ToolSearch
{
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using user.Analysis.SDK;

    internal interface IToolSearchPresenter : IPresenterBase
    {
        void OnOpenTool(string sender, string op);
        void OnSuggest(string sender, string suggestName);
        void Start(string toolName);

        UserControl View { get; }
    }
}
