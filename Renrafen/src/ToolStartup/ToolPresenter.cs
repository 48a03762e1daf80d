using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.DataUtil;
using ShopStoreData;
using ToolInitPresenters;
using StartPagePresenters;
using ShopViewServices;
using System.Collections.Generic;
namespace ToolStartup
{
    class ToolPresenter : IToolInitPresenter, IPresenterBase
    {
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> initialData)
        {
            initialData = null;
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            IStartPagePresenter presenter = ObjectGetter.GetPresenter<IStartPagePresenter>();
            presenter.InitialStartPageView();
            toolView.DisplayView(presenter.StartPageView);
        }

        public void OnCloseTool(out bool isforceclose)
        {
            isforceclose = false;
        }
    }
}
