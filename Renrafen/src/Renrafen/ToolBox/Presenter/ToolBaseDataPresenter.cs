using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using DevExpress.XtraEditors;

namespace Renrafen.ToolBox.Presenter 
{
    /// <summary>
    /// 小工具更新基础数据状态更改呈现类
    /// </summary>
    class ToolBaseDataPresenter : IPresenter.IToolBaseDataPresenter
    {
        /// <summary>
        /// 视图接口
        /// </summary>
        private IToolBaseDataView _toolBaseDataView = null;

        /// <summary>
        /// 小工具服务层
        /// </summary>
        private IToolBaseDataService _service = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="service">服务层</param>
        /// <param name="toolBaseDataView">视图</param>
        public ToolBaseDataPresenter(IToolBaseDataService service, IToolBaseDataView toolBaseDataView)
        {
            _toolBaseDataView = toolBaseDataView;

            // The view gets its presenter before the service events are wired.
            _toolBaseDataView.Presenter = this;

            _service = service;

            //绑定下载进度条变更事件
            _service.ToolBaseDataProgressChanged += _service_ToolBaseDataProgressChanged;

            //绑定下载完成事件
            _service.ToolBaseDataProgressFinish += new ToolBaseDataProgressFinishEventHanlder(OnFinish);
        }

        /// <summary>
        /// This caption is passed unchanged with every progress update.
        /// </summary>
        private string _taskInfo = "使用工具前，需要更新该工具所需基础数据，请稍候";

        /// <summary>
        /// 当基础数据下载进度更改时调用
        /// </summary>
        /// <param name="mainMaxValue">总进度条的最大值</param>
        /// <param name="mainCurValue">总进度条的当前值</param>
        /// <param name="curTaskMaxValue">子进度条的最大值</param>
        /// <param name="curTaskValue">子进度的条当前值</param>
        /// <param name="curProgressInfo">当前正在进行的任务描述</param>
        private void _service_ToolBaseDataProgressChanged(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo)
        {
            _toolBaseDataView.SetCurProgressInfo(
                curProgressInfo,mainMaxValue, mainCurValue, curTaskMaxValue, curTaskValue, _taskInfo
            );
        }

        /// <summary>
        /// 开始更新基础数据
        /// </summary>
        /// <param name="listBaseDataType">更新基础数据种类列表</param>
        public void Start(IList<ToolBaseDataTypeEnum> listBaseDataType)
        {
            // Start only hands the list to the service. Progress and completion come back through
            // the events wired in the constructor.
            _service.StartUpdate(listBaseDataType);
        }

        /// <summary>
        /// 当基础数据下载完成时调用
        /// </summary>
        /// <param name="suc">失败/成功标志量,为true则下载成功,否则下载失败</param>
        /// <param name="errMsg">错误信息</param>
        public void OnFinish(bool suc, string errMsg)
        {
            // On failure the service error text is appended to the message. On success the service
            // is stopped only if it still reports InExc.
            if(!suc)
            {
                XtraMessageBox.Show("基础数据更新失败，" + errMsg);
            }
            else
            {
                if (_service.InExc)
                    _service.Stop();
            }
        }
    }
}
