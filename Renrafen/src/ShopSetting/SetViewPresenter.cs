using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;
using ShopSavePresenter;
using ToolSetView;
using AlertSettingsService;
using ViewModels;

namespace ShopSetting
{
    class SetViewPresenter : IShopSavePresenter, IPresenterBase
    {

        #region ...variables
        private IToolSetView _shUseHelp;
        private IAlertSettingsService _ishuservice;

        #endregion ...variables

        #region ...construactor
        public SetViewPresenter(IToolSetView sh, IAlertSettingsService shuservice)
        {
            _shUseHelp = null;
            _ishuservice = null;

            _shUseHelp = sh;
            _shUseHelp.Presenter = this;
            _ishuservice = shuservice;
        }
        #endregion ...construactor

        #region ...IPresenterBase
        public void Start()
        {
            ViewContext vewEntiy = _ishuservice.GetSetViewEntity();
            _shUseHelp.ShowUseDialog(vewEntiy);

        }

        public void OnSave(ViewContext vewEntiy)
        {
            _ishuservice.SaveSetViewEntity(vewEntiy);
        }
        #endregion ...IPresenterBase


    }
}
