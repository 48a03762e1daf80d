using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Presenter
{
    class ToolPresenter_ShopSet : IToolPresenter_ShopSet
    {
        #region IToolPresenter_ShopSet 成员

        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            // Null here means this tool asks for no base data types to be updated when it starts.
            needUpdateBaseDataTypeList = null;
        }
        /// <summary>
        /// 点击店铺设置工具,显示店铺设置界面
        /// </summary>
        public void OnOpenTool(ToolViewBase toolView)
        {
            IShopSetPresenter shopSetPresenter = ObjectGetter.GetPresenter<IShopSetPresenter>();
            // The view is initialised before DisplayView, so it is shown already filled.
            shopSetPresenter.InitialView();
            toolView.DisplayView(shopSetPresenter.ShopSetView);
        }

        public void OnCloseTool(out bool cancelClose)
        {
            // This tool never blocks closing.
            cancelClose=false;
        }

        #endregion
    }
}
