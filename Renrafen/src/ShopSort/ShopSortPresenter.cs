using System.Collections.Generic;

using ShopSortView;
using Renrafen.ToolBox.Common;
using SortView;
using Renrafen.ToolBox.Tool;
using StringResources;
using Renrafen.CommonUtil;
using App.ShopSorts;
using ShopSync.Views;

namespace ShopSort
{
    class ShopSortPresenter : IShopSortPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        private IShopSortService shopSortService;
        private ISortView view;
        /// <summary>
        /// 构造函数，初始化相应组件
        /// </summary>
        public ShopSortPresenter(IShopSortService service, ISortView sortView)
        {
            this.shopSortService = null;
            this.view = null;
            this.shopSortService = service;
            this.view = sortView;
            this.view.Presenter = this;
        } 

        /// <summary>
        /// 打开店铺分类选择界面
        /// </summary>
        public System.Collections.Generic.IList<int> SelectShopSorts(int shopId,IList<int> selectedSortIds)
        {
            if (shopId <= 0)
            {
                return null;
            }
            IList<ShopSortView2> sorts = this.shopSortService.GetShopSortViewEntitys(shopId);
            return this.view.InitialAndShowViewUseDialog(shopId, sorts, selectedSortIds);
        }
        /// <summary>
        /// 找不到对应分类，直接进入网站设置自己需要的分类
        /// </summary>
        public void OnOpenCannotFindSort()
        {
            string defaultUrl = Renrafen.CommonUtil.AppConfig.GetConfig(StringTable.s3p17td4mM(1380), StringTable.s3p17td4mM(10776), StringTable.s3p17td4mM(42916));
            string url = ToolServer.ConfigData.GetSysConfig(StringTable.s3p17td4mM(1380), StringTable.s3p17td4mM(42966),StringTable.s3p17td4mM(42916),defaultUrl);
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, StringTable.s3p17td4mM(20228),CurrentLoginUser.Sequence);
            
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
        /// <summary>
        /// 刷新并显示分类信息
        /// </summary>
        public void OnRefreshSort(int shopId)
        {
            IList<ShopSortView2> sorts = this.shopSortService.RefreshAndGetShopSortViewEntitys(shopId);
            this.view.DisplayRefreshedSort(sorts);
        }
    }
}
