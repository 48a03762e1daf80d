using Renrafen.ToolBox.Business.IService;
using Renrafen.ToolBox.Business.IPresenter;
using Renrafen.ToolBox.Business.View;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.Presenter
{
    /// <summary>
    /// 密码修改
    /// </summary>
    internal class PwdPresenter : IPwdPresenter
    {
        IPwdService _service = null;
        

        PwdView _view = null;
        private PwdView View
        {
            get
            {
                // The view is built on first use and then reused. Its Presenter is set before any
                // caller gets it, so the dialog can call back into OnSave.
                if (_view == null)
                {
                    _view = new PwdView();
                    _view.Presenter = this; 
                }
                return _view;
            }
        }

        public PwdPresenter(IPwdService service)
        { 
            _service = service; 
        }

        
        public void Start()
        { 
            View.ShowDialog(); 
        }

        public bool OnSave(string oldPwd, string newPwd1,string newPwd2,out string msg)
        { 
           return  _service.Save(oldPwd,newPwd1,newPwd2 , out msg);
        }

    }
}
