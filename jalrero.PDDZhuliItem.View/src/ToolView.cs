using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 工具入口：宿主在工具目录的程序集里找到此类（基类ToolViewBase，无参构造）并创建，交给IToolPresenter处理
    /// </summary>
    public class ToolView : ToolViewBase
    {
        private IToolPresenter _presenter;

        private IToolPresenter Presenter
        {
            get
            {
                if (_presenter == null)
                {
                    _presenter = ObjectGetter.GetPresenter<IToolPresenter>();
                }
                return _presenter;
            }
        }

        public override void InitialTool(out IList<ToolBaseDataTypeEnum> dataTypes)
        {
            Presenter.OnInitialTool(out dataTypes, this);
        }

        public override void OpenTool()
        {
            Presenter.OnOpenTool();
        }

        public override void CloseTool(bool closing, out bool cancel, params string[] parms)
        {
            Presenter.OnCloseTool(closing, out cancel, this);
        }

        public override void OpenAdvert()
        {
            Presenter.OpenAdvert();
        }
    }
}
