using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using System.Windows.Forms;

namespace ToolSortView
{
    internal interface IToolSortView : IViewBase
    {
        /// <summary>
        /// 获取或设置视图实现的展现层接口
        /// </summary>
        App.ShopSorts.IShopSortPresenter Presenter { get; set; }

        /// <summary>
        /// 初始化并且展现视图，此方法用于以模态窗口方式展现窗口
        /// </summary>
        /// <param name="categoryType">类目类型</param>
        ///<param name="listCondition">拼多多标准类目属性</param>
        ///<param name="listSort">维店类目属性</param> 
        /// <returns>返回维店所选的类目属性</returns>
        IList<int> InitialAndShowViewUseDialog(int categoryType, IList<ShopSync.Views.ShopSortView2> listCondition, IList<int> listSort);

        /// <summary>
        /// 展示重新获取后的维店商品属性
        /// </summary>
        /// <param name="listSort">重新获取后的维店商品属性</param>
        void DisplayRefreshedSort(IList<ShopSync.Views.ShopSortView2> listSort);
    }
}
