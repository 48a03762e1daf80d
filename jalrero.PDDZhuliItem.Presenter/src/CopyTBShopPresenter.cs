using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    public class CopyTBShopPresenter : ICopyTBShopPresenter
    {
        private ISaveTaobaoPresenter _saveTaobaoPresenter;

        public CopyTBShopPresenter(ISaveTaobaoPresenter saveTaobaoPresenter)
        {
            this._saveTaobaoPresenter = saveTaobaoPresenter;
        }

        /// <summary>
        /// 淘宝店铺在售的商品（名称，商品编号）
        /// </summary>
        public IList<Bean> GetShopItems(int shopId)
        {
            IList<Bean> items = new List<Bean>();
            for (long pageNo = 1; ; pageNo++)
            {
                Top.Api.Request.ItemsOnsaleGetRequest request = new Top.Api.Request.ItemsOnsaleGetRequest { Fields = "num_iid,title", PageNo = pageNo, PageSize = 200 };
                Top.Api.Response.ItemsOnsaleGetResponse response = ToolServer.Taobao.Item.GetOnsaleItemList(request, shopId);
                if (response == null || response.IsError || response.Items == null || response.Items.Count == 0)
                {
                    return items;
                }
                foreach (Top.Api.Domain.Item item in response.Items)
                {
                    items.Add(new Bean(item.Title, DataConvert.ToString(item.NumIid)));
                }
                if (items.Count >= response.TotalResults)
                {
                    return items;
                }
            }
        }

        /// <summary>
        /// 逐个抓取选中的商品，返回失败的条数
        /// </summary>
        public int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon)
        {
            return SaveCatchPresenter.SaveAll(dicItemKeyAndCommon, (key, common) => _saveTaobaoPresenter.SaveItem("https://item.taobao.com/item.htm?id=" + key, common));
        }
    }
}
