using System.Collections.Generic;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using ToolBrowsePresenter;
using ShopSetPresenter;

namespace App.ShopTools
{
    /// <summary>
    /// 工具主表展现类
    /// </summary>
    internal class ShopToolPresenter : IToolBrowsePresenter, IPresenterBase
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ShopToolPresenter()
            : base()
        {

        }
        #endregion

        #region 工具宿主
        /// <summary>
        /// 加载时触发
        /// </summary>
        /// <param name="dataTypeList">数据类型集合</param>
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> dataTypeList)
        {
            // The out parameter must be assigned; this tool lists no data types, so it passes null
            // rather than an empty list.
            dataTypeList = null;
        }

        /// <summary>
        /// 打开工具时触发
        /// </summary>
        /// <param name="toolView">宿主展现接口</param>
        public void OnOpenTool(ToolViewBase toolView)
        {
            // InitialView runs before ShopSetView is read, so the host receives the view after the
            // presenter has set it up.
            IShopSetPresenter presenter = ObjectGetter.GetPresenter<IShopSetPresenter>();
            presenter.InitialView();
            toolView.DisplayView(presenter.ShopSetView);
        }

        /// <summary>
        /// 关闭工具时触发
        /// </summary>
        /// <param name="isCancel">是否取消关闭</param>
        public void OnCloseTool(out bool isCancel)
        {
            // Closing is never cancelled.
            isCancel = false;
        }
        #endregion
    }
}
