using Renrafen.ToolBox;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;

using SysBaseService;
using App.UseDialog;
using BackgroundUpdate;
using DevExpress.XtraEditors;
using StringResources;

namespace UpdateProgress
{
    class UpdateProgressPresenter : IBackgroundUpdatePresenter, IPresenterBase
    {
        private IUseDialogView view;
        private ISysBaseService sysBaseService;
        private string title;

        /// <summary>
        /// 构造函数，初始化相应组件
        /// </summary>
        public UpdateProgressPresenter(ISysBaseService service, IUseDialogView dialogView)
        {
            this.view = null;
            this.sysBaseService = null;
            this.title = (StringTable.s3p17td4mM(41768));
            this.view = dialogView;
            this.view.Presenter = this;
            this.sysBaseService = service;
            this.sysBaseService.SysBaseDataProgressChanged += new Renrafen.ToolBox.IService.SysBaseDataProgressChangedEventHanlder(this.Event_SysBaseDataProgressChanged);
            this.sysBaseService.SysBaseDataProgressFinish += new Renrafen.ToolBox.IService.SysBaseDataProgressFinishEventHanlder(this.OnFinish);
        }
        /// <summary>
        /// 基于数据更新进度改变事件临听器
        /// </summary>
        private void Event_SysBaseDataProgressChanged(int curIndex, int curCount, int totalIndex, int totalCount, string message)
        {
            this.view.SetCurProgressInfo(message, curIndex, curCount, totalIndex, totalCount, this.title);
        }
        /// <summary>
        /// 开始检查并更新
        /// </summary>
        public void Start()
        {
            this.sysBaseService.StartUpdate();
            this.view.InitialAndShowUseDialog(this.title);
        }
        /// <summary>
        /// 根据执行更新操作的结果，做相应处理
        /// </summary>
        public void OnFinish(bool success, string message)
        {
            if (false == success)
            {
                XtraMessageBox.Show(StringTable.s3p17td4mM(41822) + message);
            }
            else if (this.sysBaseService.InExc)
            {
                this.sysBaseService.Stop();
            }
            this.view.CloseView();
        }
        /// <summary>
        /// 根据执行更新操作事件执行信息的向导提示点击事件。
        /// 如果进度界面提示指明要求后台更新，则相应操作
        /// </summary>
        public void OnUpdateBackground()
        {
            this.view.CloseView();
        }
    }
}
