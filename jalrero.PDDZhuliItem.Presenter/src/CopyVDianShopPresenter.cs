using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using VdianSdk.Request.Product;
using VdianSdk.Response.Product;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    public class CopyVDianShopPresenter : ICopyVDianShopPresenter
    {
        private ISaveWDPresenter _saveWDPresenter;

        public CopyVDianShopPresenter(ISaveWDPresenter saveWDPresenter)
        {
            this._saveWDPresenter = saveWDPresenter;
        }

        /// <summary>
        /// 微店店铺的商品（名称，商品编号）
        /// </summary>
        public IList<Bean> GetShopItems(int shopId)
        {
            IList<Bean> items = new List<Bean>();
            for (int pageNum = 1; ; pageNum++)
            {
                VGetProductItemListRequest request = new VGetProductItemListRequest { PageNum = pageNum, PageSize = 100, ApiVersion = "1.0" };
                VGetProductItemListResponse response = ToolServer.VDian.Order.VGetProductItemList(request, shopId);
                if (response == null || response.IsError || response.Result == null || response.Result.Items == null || response.Result.Items.Count == 0)
                {
                    return items;
                }
                foreach (VGetProductItemListResponse.ListItem item in response.Result.Items)
                {
                    items.Add(new Bean(item.ItemName, item.ItemId));
                }
                if (items.Count >= response.Result.TotalNum)
                {
                    return items;
                }
            }
        }

        /// <summary>
        /// 逐个抓取选中的商品，返回失败的条数
        /// </summary>
        public int CopyVDianShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon)
        {
            return SaveCatchPresenter.SaveAll(dicItemKeyAndCommon, (key, common) => _saveWDPresenter.SaveItem("https://weidian.com/item.html?itemID=" + key, common));
        }
    }
}
