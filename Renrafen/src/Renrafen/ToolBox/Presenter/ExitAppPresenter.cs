using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.IService;

using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// Decides what happens on exit. It shows the dialog unless the user asked not to be reminded,
    /// and stores the user's answer.
    /// </summary>
    internal class ExitAppPresenter : IExitAppPresenter, IPresenterBase
    {
        /// <summary>
        /// 声明视图操作接口
        /// </summary>
        private IExitAppView _view = null;

        /// <summary>
        /// 声明服务操作接口
        /// </summary>
        private ISetService _setService = null;

        /// <summary>
        /// 类构造函数
        /// </summary>
        /// <param name="view"></param>
        public ExitAppPresenter(IExitAppView view, ISetService setService)
        {
            _view = view;
            _setService = setService;
        }

        /// <summary>
        /// 显示关闭窗体
        /// </summary>
        /// <returns></returns>
        public int Start()
        {
            int retrunSelectOpe = _setService.SelectOpeWhenExit;
            bool retrunNoRemindNextTime = _setService.NoRemindNextTimeWhenExit;

            if (retrunNoRemindNextTime)
            {
                // The stored choice is used without showing the dialog.
                return retrunSelectOpe;
            }

            ExitAppViewEntity vo = new ExitAppViewEntity();
            // The dialog always opens with the no-remind box cleared and the last stored choice
            // selected.
            vo.NoRemindNextTime = false;
            vo.SelectOpe = retrunSelectOpe;
            vo = _view.ShowUseDialog(vo);
            if (vo == null)
            {
                // A dialog closed without an answer gives -1 and leaves the saved settings
                // untouched.
                return -1;
            }

            _setService.SelectOpeWhenExit = vo.SelectOpe;
            _setService.NoRemindNextTimeWhenExit = vo.NoRemindNextTime;

            return vo.SelectOpe;
        }
    }
}
