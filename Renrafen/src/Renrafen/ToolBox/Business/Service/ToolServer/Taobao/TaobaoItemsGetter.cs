using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// 淘宝宝贝列表下载接口
    /// </summary>
    internal class TaobaoItemsGetter
    {
        #region 淘宝宝贝接口块状态
        /// <summary>
        /// 淘宝商品块状态
        /// </summary>
        private enum ItemStateEnum
        {
            /// <summary>
            /// 无
            /// </summary>
            None,

            /// <summary>
            /// 出售中
            /// </summary>
            Onsale,

            /// <summary>
            /// 库存中
            /// </summary>
            Instock,

            /// <summary>
            /// 定时上架
            /// </summary>
            RegularShelved,

            /// <summary>
            /// 从未上架
            /// </summary>
            NeverOnShelf,

            /// <summary>
            /// 卖光下架
            /// </summary>
            SoldOut,

            /// <summary>
            /// 手动下架
            /// </summary>
            OffShelf,

            /// <summary>
            /// 等待上架
            /// </summary>
            ForShelved,

            /// <summary>
            /// 违规下架
            /// </summary>
            ViolationOffShelf,
        }

        #region 宝贝状态列表

        /// <summary>
        /// 淘宝宝贝状态列表
        /// </summary>
        private IList<ItemStateEnum> ItemStateEnumList
        {
            // Builds a new list on every access. Only Onsale and Instock are ever queried, in that
            // order.
            get
            {
                IList<ItemStateEnum> itemStateList = new List<ItemStateEnum>();
                itemStateList.Add(ItemStateEnum.Onsale);
                itemStateList.Add(ItemStateEnum.Instock);
                return itemStateList;
            }
        }
        #endregion

        /// <summary>
        /// 得到每个状态的最大页码
        /// </summary>
        /// <param name="sysShop">店铺信息</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>每个状态的最大页码</returns>
        private Dictionary<ItemStateEnum, int> GetPageCountForTaobao(
            Sys_shop sysShop,
            int pageSize)
        {
            Dictionary<ItemStateEnum, int> pageCount = new Dictionary<ItemStateEnum, int>();
            foreach (ItemStateEnum itemState in this.ItemStateEnumList)
            {
                // None is not in the list, but this guard keeps it from reaching the API if it is
                // ever added.
                if (itemState == ItemStateEnum.None)
                {
                    continue;
                }

                //出售中
                if (itemState == ItemStateEnum.Onsale)
                {
                    // PageSize 1 and a single field, because only TotalResults is read from this
                    // probe.
                    ItemsOnsaleGetRequest onsaleRequest = new ItemsOnsaleGetRequest();
                    onsaleRequest.Fields = "title";
                    onsaleRequest.PageNo = 1;
                    onsaleRequest.PageSize = 1;

                    ItemsOnsaleGetResponse onsaleResponse = this.GetItemsOnsaleGetResponse(onsaleRequest, sysShop);
                    // A state with no response gets no entry, so the download skips it entirely.
                    if (onsaleResponse == null)
                    {
                        continue;
                    }

                    // A state with zero results gets no entry either. Example: 450 results with
                    // pageSize 200 gives ceil(2.25) = 3 pages.
                    if (!pageCount.ContainsKey(itemState) && onsaleResponse.TotalResults > 0)
                    {
                        pageCount[itemState] = DataConvert.ToInt(Math.Ceiling(onsaleResponse.TotalResults / (pageSize * 1.0)));
                    }
                }
                else
                {
                    // Every state other than Onsale goes through the inventory request, with no
                    // further filter set here.
                    ItemsInventoryGetRequest inventoryRequest = new ItemsInventoryGetRequest();
                    inventoryRequest.Fields = "title";
                    inventoryRequest.PageNo = 1;
                    inventoryRequest.PageSize = 1;

                    ItemsInventoryGetResponse inventoryResponse = this.GetItemsInventoryGetResponse(inventoryRequest, sysShop);
                    if (inventoryResponse == null)
                    {
                        continue;
                    }

                    if (!pageCount.ContainsKey(itemState) && inventoryResponse.TotalResults > 0)
                    {
                        pageCount[itemState] = DataConvert.ToInt(Math.Ceiling(inventoryResponse.TotalResults / (pageSize * 1.0)));
                    }
                }
            }
            return pageCount;
        }
        #endregion

        /// <summary>
        /// 根据sysShopId取对应的淘宝宝贝编码和标题列表
        /// </summary>
        /// <param name="sysShop">系统店铺</param>
        /// <param name="dicItemCode">编码字典</param>
        /// <param name="dicItemName">标题字典</param>
        public void DownloadTaobaoItemList(
            Sys_shop sysShop,
            out Dictionary<string, string> dicItemCode,
            out Dictionary<string, string> dicItemName)
        {
            // Both outputs are always non-null, even when sysShop is null or nothing is found.
            dicItemCode = new Dictionary<string, string>();
            dicItemName = new Dictionary<string, string>();

            if (sysShop == null)
            {
                return;
            }

            // Page counts are computed with this same size, so the two must stay equal.
            int pageSize = 200;
            // Counts are taken once up front. Items added or removed during the download can shift
            // between pages.
            Dictionary<ItemStateEnum, int> dicPageCount = this.GetPageCountForTaobao(sysShop, pageSize);

            foreach (ItemStateEnum itemState in this.ItemStateEnumList)
            {
                if (itemState == ItemStateEnum.None)
                {
                    continue;
                }

                if (!dicPageCount.ContainsKey(itemState))
                {
                    continue;
                }

                //出售中
                if (itemState == ItemStateEnum.Onsale)
                {
                    // An empty or failed page is skipped and the remaining pages are still
                    // fetched.
                    for (int pageNo = 1; pageNo <= dicPageCount[itemState]; pageNo++)
                    {
                        ItemsOnsaleGetRequest onsaleRequest = new ItemsOnsaleGetRequest();
                        onsaleRequest.Fields = "num_iid,title,outer_id";
                        onsaleRequest.PageNo = pageNo;
                        onsaleRequest.PageSize = pageSize;

                        ItemsOnsaleGetResponse onsaleResponse = this.GetItemsOnsaleGetResponse(onsaleRequest, sysShop);
                        if (onsaleResponse == null || onsaleResponse.Items == null || onsaleResponse.Items.Count == 0)
                        {
                            continue;
                        }

                        this.AddToItemListForTaobao(
                            onsaleResponse.Items,
                            ref dicItemCode,
                            ref dicItemName);
                    }
                }
                else
                {
                    for (int pageNo = 1; pageNo <= dicPageCount[itemState]; pageNo++)
                    {
                        ItemsInventoryGetRequest inventoryRequest = new ItemsInventoryGetRequest();
                        inventoryRequest.Fields = "num_iid,title,outer_id";
                        inventoryRequest.PageNo = pageNo;
                        inventoryRequest.PageSize = pageSize;

                        ItemsInventoryGetResponse inventoryResponse = this.GetItemsInventoryGetResponse(inventoryRequest, sysShop);
                        if (inventoryResponse == null || inventoryResponse.Items == null || inventoryResponse.Items.Count == 0)
                        {
                            continue;
                        }

                        this.AddToItemListForTaobao(
                            inventoryResponse.Items,
                            ref dicItemCode,
                            ref dicItemName);
                    }
                }
            }
        }

        #region 淘宝接口操作块
        /// <summary>
        /// 获取淘宝在售商品列表响应
        /// </summary>
        /// <param name="onsaleRequest">淘宝在售商品列表请求</param>
        /// <param name="sysShop">店铺信息</param>
        /// <returns>淘宝在售商品列表响应</returns>
        private ItemsOnsaleGetResponse GetItemsOnsaleGetResponse(ItemsOnsaleGetRequest onsaleRequest, Sys_shop sysShop)
        {
            // sysShop is dereferenced without a check. Only DownloadTaobaoItemList guards against
            // null.
            DefaultTopClientExtend defaultTopClient = DefaultTopClientExtendFactory.GetTopClient(sysShop.Id);
            ItemsOnsaleGetResponse onsaleResponse = defaultTopClient.ExecuteWithRetry<ItemsOnsaleGetResponse>(onsaleRequest);
            // An error response is logged and still returned. Callers skip it only when its Items
            // is null or empty.
            if (onsaleResponse.IsError)
            {
                Log.WriteLog("淘宝查询在售商品列表接口异常" + onsaleResponse.ErrMsg);
            }
            return onsaleResponse;
        }

        /// <summary>
        /// 获取淘宝库存商品列表响应
        /// </summary>
        /// <param name="inventoryRequest">淘宝库存商品列表请求</param>
        /// <param name="sysShop">店铺信息</param>
        /// <returns>淘宝库存商品列表响应</returns>
        private ItemsInventoryGetResponse GetItemsInventoryGetResponse(ItemsInventoryGetRequest inventoryRequest, Sys_shop sysShop)
        {
            DefaultTopClientExtend defaultTopClient = DefaultTopClientExtendFactory.GetTopClient(sysShop.Id);
            ItemsInventoryGetResponse inventoryResponse = defaultTopClient.ExecuteWithRetry<ItemsInventoryGetResponse>(inventoryRequest);
            if (inventoryResponse.IsError)
            {
                Log.WriteLog("淘宝查询库存商品列表接口异常" + inventoryResponse.ErrMsg);
            }
            return inventoryResponse;
        }

        /// <summary>
        /// 将淘宝宝贝列表添加到列表中
        /// </summary>
        /// <param name="list">要添加的宝贝列表</param>
        /// <param name="dicItemCode">宝贝编码字典</param>
        /// <param name="dicItemName">宝贝名称字典</param>
        private void AddToItemListForTaobao(
            List<Item> list,
            ref Dictionary<string, string> dicItemCode,
            ref Dictionary<string, string> dicItemName)
        {
            // Both dictionaries map a value to itself and act as sets. The first occurrence across
            // pages and states is kept.
            foreach (Item item in list)
            {
                if (!string.IsNullOrEmpty(item.OuterId)
                    && !dicItemCode.ContainsKey(item.OuterId))
                {
                    // The lookup uses the raw value, but the trimmed one is stored. The indexer,
                    // not Add, avoids an exception when two raw values trim to the same key.
                    // Trimming also rewrites the item from the response.
                    item.OuterId = item.OuterId.Trim();
                    dicItemCode[item.OuterId] = item.OuterId;
                }

                if (!string.IsNullOrEmpty(item.Title)
                    && !dicItemName.ContainsKey(item.Title))
                {
                    item.Title = item.Title.Trim();
                    dicItemName[item.Title] = item.Title;
                }
            }
        }
        #endregion
    }
}
