using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Tool.ToolEntity;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Presenter
{
    class ToolPresenter_StartPage : IToolPresenter_StartPage
    {
        #region IToolPresenter_StartPage 成员

        /// <summary>
        /// The list is set to null rather than left empty, so no base data is refreshed before this
        /// tool opens.
        /// </summary>
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            //必须的基础数据
            needUpdateBaseDataTypeList = null;
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            IStartPagePresenter startPagePresenter = ObjectGetter.GetPresenter<IStartPagePresenter>();

            // The start page view must be initialised before it is handed to the tool view for
            // display.
            startPagePresenter.InitialStartPageView();

            toolView.DisplayView(startPagePresenter.StartPageView);
        }

        public void OnCloseTool(out bool cancelClose)
        {
            // Closing this tool is never blocked.
            cancelClose = false;
        }

        #endregion
    }
}
