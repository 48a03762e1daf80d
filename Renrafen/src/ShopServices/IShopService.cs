using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.ViewEntity;

namespace ShopServices
{
    internal interface IShopService : IServiceBase
    {
        IList<ProductView.ProductViewModel> GetOtherTools();

        IList<ShopViewEntity> GetShops();

        IList<TextEntities.DocumentEntity> GetToolTips();

        IList<BeanWithImg> GetSysList();

        /// <summary>
        /// Filters by the given sysIds, whereas GetSysList takes no filter.
        /// </summary>
        IList<BeanWithImg> GetSysListBySys(int[] sysIds);

        void DelShop(int shopId);

        ShopServiceTypeEnum GetShopServiceType(int shopId);

        /// <summary>
        /// checkType is a bare int. Results arrive through the CheckFinished event as a dictionary
        /// with int keys.
        /// </summary>
        void CheckShopState(IList<ShopViewEntity> shops, int checkType);

        event Renrafen.ToolBox.IService.CheckFinished CheckFinished;
    }
}
