using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using ShopLookup;
using TopApi;
using System;
using System.Collections;
using System.Collections.Generic;

namespace ShopItems
{
    /// <summary>
    /// 从关联平台获取店铺商品库商品列表
    /// </summary>
    internal partial class ShopItemCollector
    {
        /// <summary>
        /// Gathers outer ids and titles from the shop's on-sale and in-warehouse item lists. Both
        /// maps are always created, so callers get empty maps rather than null when the shop is
        /// null or has no items.
        /// </summary>
        public void CollectShopItems(Sys_shop entity, out Dictionary<string, string> dicSysId, out Dictionary<string, string> dicTitle)
        {
            dicSysId = new Dictionary<string, string>();
            dicTitle = new Dictionary<string, string>();
            if (entity == null)
            {
                return;
            }
            // The same page size drives both the page count and each page request. If they
            // differed, pages would be skipped or fetched twice. For example, 450 results give 3
            // pages of 200.
            int preCount = 200;
            // A kind whose count probe fails or reports zero items gets no entry. That kind is
            // then passed over below.
            Dictionary<ItemListKind, int> dicPageCount = GetSysGoodsTotalCount(entity, preCount);
            foreach (ItemListKind type in GetSysGoodsTotalEnumList())
            {
                if (type == ItemListKind.None)
                {
                    continue;
                }
                if (!dicPageCount.ContainsKey(type))
                {
                    continue;
                }
                if (type == ItemListKind.OnSale)
                {
                    for (int i = 1; i <= dicPageCount[type]; i++)
                    {
                        Top.Api.Request.ItemsOnsaleGetRequest request = new Top.Api.Request.ItemsOnsaleGetRequest();
                        request.Fields = "approve_status,cid,has_discount,has_invoice,has_showcase,has_warranty,is_lightning_consignment,is_xinpin,list_time,num,outer_id,pic_url,price,product_id,seller_cids,skus,sold_quantity,template_id,title,type,valid_thru,delist_time,stuff_status,props_name, freeze_num, outer_weight, weight, sale_props, auto_fill, o2o_bind_service, violation, child_stuff_status, violation_status";
                        request.PageNo = i;
                        request.PageSize = preCount;
                        var rsp = GetItemsOnsaleGetResponse(request, entity);
                        // A failed or empty page is skipped without stopping the loop, so later
                        // pages are still fetched.
                        if (rsp == null || rsp.Items == null || rsp.Items.Count == 0)
                        {
                            continue;
                        }
                        // Titles and ids from both lists go into the same maps, so an item in both
                        // lists is recorded once.
                        SetShopListingCode(rsp.Items, ref dicSysId, ref dicTitle);
                    }
                }
                else
                {
                    for (int i = 1; i <= dicPageCount[type]; i++)
                    {
                        Top.Api.Request.ItemsInventoryGetRequest request = new Top.Api.Request.ItemsInventoryGetRequest();
                        request.Fields = "approve_status,cid,has_discount,has_invoice,has_showcase,has_warranty,is_lightning_consignment,is_xinpin,list_time,num,outer_id,pic_url,price,product_id,seller_cids,skus,sold_quantity,template_id,title,type,valid_thru,delist_time,stuff_status,props_name, freeze_num, outer_weight, weight, sale_props, auto_fill, o2o_bind_service, violation, child_stuff_status, violation_status";
                        request.PageNo = i;
                        request.PageSize = preCount;
                        var rsp = GetItemsInventoryGet(request, entity);
                        if (rsp == null || rsp.Items == null || rsp.Items.Count == 0)
                        {
                            continue;
                        }
                        SetShopListingCode(rsp.Items, ref dicSysId, ref dicTitle);
                    }
                }
            }
        }

        /// <summary>
        /// This order sets the query order. On-sale items are read first, so their values are the
        /// ones kept when duplicates occur.
        /// </summary>
        private IList<ItemListKind> GetSysGoodsTotalEnumList()
        {
            IList<ItemListKind> list = new List<ItemListKind>();
            list.Add(ItemListKind.OnSale);
            list.Add(ItemListKind.InWareHouse);
            return list;
        }

        /// <summary>
        /// Each kind is probed with a one-item page only to read TotalResults. The result maps a
        /// kind to a page count, not an item count.
        /// </summary>
        private Dictionary<ItemListKind, int> GetSysGoodsTotalCount(Sys_shop entity, int pageSize)
        {
            Dictionary<ItemListKind, int> dicPageCount = new Dictionary<ItemListKind, int>();
            foreach (ItemListKind type in GetSysGoodsTotalEnumList())
            {
                if (type == ItemListKind.None)
                {
                    continue;
                }
                if (type == ItemListKind.OnSale)
                {
                    Top.Api.Request.ItemsOnsaleGetRequest request = new Top.Api.Request.ItemsOnsaleGetRequest();
                    request.Fields = "iid, num";
                    request.PageNo = 1;
                    request.PageSize = 1;
                    var rsp= GetItemsOnsaleGetResponse(request, entity);
                    if (rsp == null)
                    {
                        continue;
                    }
                    if (!dicPageCount.ContainsKey(type))
                    {
                        if (rsp.TotalResults > 0)
                        {
                            // Rounds up so that a partial last page is fetched. For example, 401
                            // results at 200 per page give 3 pages.
                            dicPageCount[type] = DataConvert.ToInt(Math.Ceiling((double)rsp.TotalResults / (pageSize * 1.0)));
                        }
                    }
                }
                else
                {
                    Top.Api.Request.ItemsInventoryGetRequest request = new Top.Api.Request.ItemsInventoryGetRequest();
                    request.Fields = "iid, num";
                    request.PageNo = 1;
                    request.PageSize = 1;
                    var rsp = GetItemsInventoryGet(request, entity);
                    if (rsp == null)
                    {
                        continue;
                    }
                    if (!dicPageCount.ContainsKey(type))
                    {
                        if (rsp.TotalResults > 0)
                        {
                            dicPageCount[type] = DataConvert.ToInt(Math.Ceiling((double)rsp.TotalResults / (pageSize * 1.0)));
                        }
                    }
                }
            }
            return dicPageCount;
        }

        private Top.Api.Response.ItemsOnsaleGetResponse GetItemsOnsaleGetResponse(Top.Api.Request.ItemsOnsaleGetRequest request, Sys_shop entity)
        {
            TopApiClient dao = ShopLookup2.CreateToolInfo(entity.Id);
            var rsp = dao.ExecuteRequest<Top.Api.Response.ItemsOnsaleGetResponse>(request);
            // An error is only logged. The response still goes back, and callers decide from its
            // counts and items.
            if (rsp.IsError)
            {
                Log.WriteLog("获取淘宝在售商品出错：" + rsp.ErrMsg);
            }
            return rsp;
        }

        private Top.Api.Response.ItemsInventoryGetResponse GetItemsInventoryGet(Top.Api.Request.ItemsInventoryGetRequest request, Sys_shop entity)
        {
            TopApiClient dao = ShopLookup2.CreateToolInfo(entity.Id);
            var rsp = dao.ExecuteRequest<Top.Api.Response.ItemsInventoryGetResponse>(request);
            if (rsp.IsError)
            {
                Log.WriteLog("获取淘宝仓库商品出错：" + rsp.ErrMsg);
            }
            return rsp;
        }

        /// <summary>
        /// The keys equal the values, so the maps act as sets. The items passed in are modified
        /// because their OuterId and Title are trimmed in place.
        /// </summary>
        private void SetShopListingCode(List<Top.Api.Domain.Item> items, ref Dictionary<string, string> dicSysId, ref Dictionary<string, string> dicTitle)
        {
            foreach (var item in items)
            {
                // The duplicate check uses the untrimmed value, but the key stored is the trimmed
                // one. Indexer assignment means a trimmed key that already exists is overwritten
                // and no exception is thrown.
                if (!string.IsNullOrEmpty(item.OuterId) && !dicSysId.ContainsKey(item.OuterId))
                {
                    item.OuterId = item.OuterId.Trim();
                    dicSysId[item.OuterId] = (item.OuterId);
                }

                if (!string.IsNullOrEmpty(item.Title) && !dicTitle.ContainsKey(item.Title))
                {
                    item.Title = item.Title.Trim();
                    dicTitle[item.Title] = (item.Title);
                }
            }
        }
    }
}
