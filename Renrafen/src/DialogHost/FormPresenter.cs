using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using StartupPresenters;
using SaveServices;
using AccountEditing;

namespace DialogHost
{
    class FormPresenter : IStartupPresenter ,IPresenterBase
    {
        private ISaveService _iUpdateCookie;

        private AccountEditForm _view_cookie;

        public FormPresenter(ISaveService iUpdateCookie)
        {
            _iUpdateCookie = iUpdateCookie;
            _view_cookie = null;
        }
        /// <summary>
        /// 创建视图
        /// </summary>
        private AccountEditForm CreateView()
        {
            if (_view_cookie == null)
            {
                _view_cookie = new AccountEditForm();
                _view_cookie.SetEditor(this);
            }
            return _view_cookie;
        }

        /// <summary>
        /// 执行启动方法
        /// </summary>
        public void Start()
        {
            CreateView().ShowDialog();
        }

        public bool OnSave(string account,string cookie,string remark,out string message)
        {
            return this._iUpdateCookie.Save(account, cookie,remark, out message);
        }
    }

}
