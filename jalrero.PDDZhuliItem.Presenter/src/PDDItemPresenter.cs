using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.IService;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 编辑一个采集的商品：读出商品的图片、属性、规格和店铺的运费模板，保存编辑后的商品
    /// </summary>
    public class PDDItemPresenter : IPDDItemPresenter, IPresenterBase
    {
        private IPDDItemService _service;
        private IOrderListService _orderListService;

        public PDDItemPresenter(IPDDItemService service, IOrderListService orderListService)
        {
            _service = service;
            _orderListService = orderListService;
        }

        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return _service.getImgByItemId(itemId);
        }

        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return _service.getPropertyByItemId(itemId);
        }

        public IList<Sp_Props> getSpecByItemId(int itemId)
        {
            return _service.getSpecByItemId(itemId);
        }

        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            return _orderListService.GetTemplateListByShopId(shopId);
        }

        public void SaveNew(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList, IList<Sp_Props> props)
        {
            _service.SaveNew(item, imgList, skuList, propertyList, props);
        }
    }
}
