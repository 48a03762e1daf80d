using System.Collections.Generic;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliCreatVideo.View
{
    /// <summary>
    /// 工具入口：主程序从工具目录加载后创建，初始化、打开、关闭交给IToolPresenter
    /// </summary>
    public class ToolView : ToolViewBase
    {
        private IToolPresenter Presenter
        {
            get { return ObjectGetter.GetPresenter<IToolPresenter>(); }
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
