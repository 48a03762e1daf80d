using System;
using System.Collections.Generic;
using CatchTaobaoSDK;
using Newtonsoft.Json;
using CatchTaobaoSDK.JsonEntity;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    public static class SSItemUtil
    {
        /// <summary>
        /// Looks up one item in the item store by the url's id parameter and maps it into an
        /// ItemTaobaoEntity. The list holds at most one item and is empty when the call fails or
        /// the base info deserialises to null.
        /// </summary>
        public static IList<ItemTaobaoEntity> getItemGetListFromSSItem(string url, ref string price,ref long num,ref string desc)
        {
            // With no '?', IndexOf gives -1 and the whole url is parsed as the query. Example:
            // ".../item.htm?id=123&x=1" yields "id=123&x=1".
            String itemCode = url.Substring(url.IndexOf("?") + 1);
            Dictionary<String, string> dir = new Dictionary<string, string>();

            foreach (String s in itemCode.Split('&'))
            {
                // Pairs without exactly one '=' are skipped, and a repeated key keeps its last
                // value. Values are not URL-decoded.
                if (s.Split('=').Length == 2)
                {
                    dir[s.Split('=')[0]] = s.Split('=')[1];
                }
            }
            if (dir.ContainsKey("id"))
            {
                // A missing id leaves an empty item key, and the lookup is still sent.
                itemCode = dir["id"];
            }
            else
            { itemCode = ""; }

            IList<ItemTaobaoEntity> itemList = new List<ItemTaobaoEntity>();
            // Outputs are reset before the call, so a failed or empty lookup returns "" and 0 to
            // the caller.
            price = string.Empty;
            desc = string.Empty;
            num = 0;
            ISSDK.Request.ItemGetRequest request = new ISSDK.Request.ItemGetRequest();
            request.SysId = 1;
            request.ItemKey = itemCode;

            ISSDK.Response.ItemGetResponse responce = null;
            string appKey = "YOUR_APP_KEY";
            string appSecret = "YOUR_APP_SECRET";
            string baseServiceUrl = "http://itemstore.example/api/excute";
            ISSDK.ItemStoreApi itemstore = new ISSDK.ItemStoreApi(baseServiceUrl, appKey, appSecret);
            ISSDK.OpenResultDto resultDto = itemstore.ItemGet(request, out responce);
            if (resultDto.Success)
            {
                Catch catchPage = new Catch();
                CatchTaobaoSDK.Api60.ItemJsonEntity60 apiitems = JsonConvert.DeserializeObject<CatchTaobaoSDK.Api60.ItemJsonEntity60>(responce.ItemBaseInfo);
                desc = responce.ItemPcDesc;
                if (apiitems != null)
                {
                    ItemTaobaoEntity item = new ItemTaobaoEntity();
                    item.Data = new Data();
                    item.Data.ItemInfoModel = new ItemInfoModel();
                    item.Data.ItemInfoModel.Title = apiitems.data.item.title;
                    item.Data.ItemInfoModel.CategoryId = apiitems.data.item.categoryId;

                    #region Props
                    if (apiitems.data != null && apiitems.data.props != null && apiitems.data.props.groupProps != null && apiitems.data.props.groupProps.Count > 0)
                    {
                        List<Prop> PropList = new List<Prop>();
                        // Only the first property group is read; each key of each BaseInfo
                        // dictionary becomes one Prop. Props stays unset when there are no groups.
                        if (apiitems.data.props.groupProps[0].BaseInfo != null && apiitems.data.props.groupProps[0].BaseInfo.Count > 0)
                        {
                            foreach (Dictionary<string, string> baseDic in apiitems.data.props.groupProps[0].BaseInfo)
                            {
                                foreach (string k in baseDic.Keys)
                                {
                                    Prop prop = new Prop();
                                    prop.Name = k;
                                    prop.Value = baseDic[k];

                                    PropList.Add(prop);
                                }
                            }
                        }
                        item.Data.Props = PropList;
                    }
                    #endregion

                    if (apiitems.data != null && apiitems.data.item != null && apiitems.data.item.images != null)
                    {
                        List<string> imgs = new List<string>();
                        foreach (string tb in apiitems.data.item.images)
                        {
                            imgs.Add(tb);
                        }

                        item.Data.ItemInfoModel.picsPath = imgs;
                    }

                    #region DescInfo
                    if (apiitems.data != null && apiitems.data.item != null)
                    {
                        item.Data.DescInfo = new DescInfo();
                        // itemCode is spliced in unescaped inside the already percent-encoded data
                        // parameter.
                        item.Data.DescInfo.PcDescUrl = "https://h5api.m.taobao.com/h5/mtop.taobao.detail.getdesc/6.0/?api=mtop.taobao.detail.getdesc&v=6.0&data=%7B%22id%22%3A%22" + itemCode + "%22%2C%22type%22%3A%221%22%7D";
                    }
                    #endregion

                    #region SkuModel                    
                    // SkuModel and SkuProps are always created, so callers get an empty list
                    // rather than null when there is no sku data.
                    item.Data.SkuModel = new SkuModel();
                    item.Data.SkuModel.SkuProps = new List<SkuPropMobile>();

                    if (apiitems.data != null && apiitems.data.item != null && apiitems.data.skuBase != null && apiitems.data.skuBase.props != null)
                    {
                        foreach (CatchTaobaoSDK.Api60.PropsItem props in apiitems.data.skuBase.props)
                        {
                            SkuPropMobile skuProp = new SkuPropMobile();
                            skuProp.PropName = props.name;
                            skuProp.PropId = props.pid;
                            skuProp.Values = new List<Value>();
                            foreach (CatchTaobaoSDK.Api60.ValuesItem valuesItem in props.values)
                            {
                                Value value = new Value();
                                value.Name = valuesItem.name;
                                value.ValueId = DataConvert.ToInt(valuesItem.vid);
                                value.ImgUrl = valuesItem.image;

                                skuProp.Values.Add(value);
                            }

                            item.Data.SkuModel.SkuProps.Add(skuProp);
                        }
                    }

                    bool isTmall = false;
                    // The flag depends only on taobaoPcDescUrl containing "sellerType=C".
                    // GetMobilePromoPriceSkuList also fills price and num through its ref
                    // parameters.
                    if (apiitems.data != null && apiitems.data.item != null && apiitems.data.item.taobaoPcDescUrl.IndexOf("sellerType=C") >= 0)
                    {
                        isTmall = true;
                    }
                    item.SkuList = catchPage.GetMobilePromoPriceSkuList(responce.ItemBaseInfo, isTmall, apiitems, ref price, ref num);    
                    #endregion

                    if (apiitems.data != null && apiitems.data.apiStack != null && apiitems.data.apiStack.Count >= 1)
                    {
                        try
                        {
                            // Only the first apiStack entry is read. Any failure here is logged,
                            // and the item is still added without PostFee.
                            CatchTaobaoSDK.Api60.ApiStackEntity60 api = JsonConvert.DeserializeObject<CatchTaobaoSDK.Api60.ApiStackEntity60>(apiitems.data.apiStack[0].value);
                            if (api != null && api.delivery != null && !string.IsNullOrEmpty(api.delivery.PostAge))
                            {
                                // PostAge must hold exactly one ':'. The part after it is trimmed
                                // and stripped of 元 and 块, e.g. "快递: 10.00元" gives "10.00".
                                if (api.delivery.PostAge.Split(':').Length == 2)
                                {
                                    item.Data.ItemInfoModel.PostFee = api.delivery.PostAge.Split(':')[1].Trim().Replace("元", "").Replace("块", "");
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            Log.WriteLog("获取运费失败"+err);
                        }
                    }
                    itemList.Add(item);
                }
                
            }
            return itemList;
        }

        /// <summary>
        /// Stores the item only when both the id parameter and itemName are non-empty. The upload
        /// response is discarded, so the caller gets no result.
        /// </summary>
        public static void UploadToSSItem(string url, string itemName, string ItemBaseInfo, string PCDesc)
        {
            String itemCode = url.Substring(url.IndexOf("?") + 1);
            Dictionary<String, string> dir = new Dictionary<string, string>();

            foreach (String s in itemCode.Split('&'))
            {
                if (s.Split('=').Length == 2)
                {
                    dir[s.Split('=')[0]] = s.Split('=')[1];
                }
            }
            if (dir.ContainsKey("id"))
            {
                itemCode = dir["id"];
            }
            else
            { itemCode = ""; }

            if (!string.IsNullOrEmpty(itemCode) && !string.IsNullOrEmpty(itemName))
            {
                ISSDK.Request.ItemUploadRequest request = new ISSDK.Request.ItemUploadRequest();
                request.SysId = 1;
                request.ItemKey = itemCode;
                request.ItemName = itemName;
                request.ItemBaseInfo = ItemBaseInfo;
                request.ItemPcDesc = PCDesc;

                ISSDK.Response.ItemUploadResponse responce = null;
                string appKey = "YOUR_APP_KEY";
                string appSecret = "YOUR_APP_SECRET";
                string baseServiceUrl = "http://itemstore.example/api/excute";
                ISSDK.ItemStoreApi itemstore = new ISSDK.ItemStoreApi(baseServiceUrl, appKey, appSecret);
                itemstore.ItemUpload(request, out responce);
            }
        }

        /// <summary>
        /// Spaces separate keywords; blank pieces are dropped and the rest joined with commas, e.g.
        /// " red  shoe " becomes "red,shoe". The response is returned whatever the call's result,
        /// and null keywords throw.
        /// </summary>
        public static ISSDK.Response.ItemSearchResponse GetItemSearchResponse(string keywords,int num)
        {
            
            keywords = keywords.Trim();
            string keys = "";
            if (keywords.IndexOf(" ") >= 0)
            {
                foreach (string key in keywords.Split(' '))
                {
                    if (!string.IsNullOrEmpty(key.Trim()))
                        keys += key.Trim() + ",";
                }
            }
            else
            {
                keys=keywords;
            }
            // Also strips commas the caller typed around a single keyword, e.g. ",abc," becomes
            // "abc".
            keys = keys.Trim(',');
            ISSDK.Request.ItemSearchRequest request = new ISSDK.Request.ItemSearchRequest();
            request.SysId = 1;
            request.ItemNameKeys = keys;
            request.ReturnNameNum = num;

            ISSDK.Response.ItemSearchResponse responce = null;
            string appKey = "YOUR_APP_KEY";
            string appSecret = "YOUR_APP_SECRET";
            string baseServiceUrl = "http://itemstore.example/api/excute";
            ISSDK.ItemStoreApi itemstore = new ISSDK.ItemStoreApi(baseServiceUrl, appKey, appSecret);
            itemstore.ItemSearch(request, out responce);
            return responce;
        }

        
    }
}
