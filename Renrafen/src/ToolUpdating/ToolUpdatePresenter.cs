namespace ToolUpdating {
    /// <summary>用于监视初始化数据的进度
    /// </summary>
    internal class ToolUpdatePresenter : App.ProgressPresenters.IProgressPresenter, Renrafen.ToolBox.Common.IPresenterBase {

        private ProgressViews.IProgressView view;

        private BaseDataServices.IBaseDataService baseDataService = null;

        private string progressTitle;

        /// <summary>构造函数
        /// </summary>
        /// <param name="e">基础数据服务</param>
        /// <param name="o">进度视图</param>
        public ToolUpdatePresenter(BaseDataServices.IBaseDataService e, ProgressViews.IProgressView o) {
            view = null;
            baseDataService = null;
            progressTitle = "初始化工具基础数据";
            view = o;
            view.Presenter = this;

            baseDataService = e;

            baseDataService.ToolBaseDataProgressChanged += OnProgressChanged;
            baseDataService.ToolBaseDataProgressFinish += OnFinish;
        }

        private void OnProgressChanged(int e, int o, int ae, int af, string ag) {
            view.SetCurProgressInfo(ag, e, o, ae, af, progressTitle);
        }

        /// <summary>开始升级
        /// </summary>
        public void Start(System.Collections.Generic.IList<Renrafen.ToolBox.Tool.ToolBaseDataTypeEnum> e) {
            baseDataService.StartUpdate(e);
        }

        /// <summary>完成回调
        /// </summary>
        public void OnFinish(bool e, string o) {
            if (e == false) {
                DevExpress.XtraEditors.XtraMessageBox.Show("初始化出现异常，" + o);
                return;
            }

            if (baseDataService.InExc == true) {
                baseDataService.Stop();
            }
        }
    }
}
