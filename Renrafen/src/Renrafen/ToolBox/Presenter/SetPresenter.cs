using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 设置管理
    /// </summary>
    internal  class SetPresenter : ISetPresenter
    {
        ISetView _setView = null;
        ISetService _setService = null; 

        public SetPresenter(ISetView setView, ISetService setService)
        {
            _setView = setView;
            // The view gets its back-reference in the constructor, before Start shows the dialog
            // and the view can call OnSave.
            _setView.Presenter = this;
            _setService = setService;
        }


        public void Start()
        {
            // Settings are read from the service again on every Start.
            ViewEntity.SetViewEntity setViewEntity = _setService.GetSetViewEntity();
            _setView.ShowUseDialog(setViewEntity);
        }

        public void OnSave(ViewEntity.SetViewEntity setViewEntity)
        {
             _setService.SaveSetViewEntity(setViewEntity);

        }
    }
}
