using System;
using System.Collections.Generic;
using PDDZhuli.Common;
using TELBEVEL.Request;
using TELBEVEL.Response;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using static Renrafen.ToolBox.Tool.ToolServer;
using System.Text.RegularExpressions;
using Spec = TELBEVEL.Spec;

namespace jalrero.PDDZhuliCreatVideo.Presenter
{
    public class UploadPresenter : IUploadPresenter
    {
        IOrderListPresenter _orderListPresenter;
        IOrderListPresenter OrderListPresenter
        {
            get
            {
                if (_orderListPresenter == null)
                {
                    _orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return _orderListPresenter;
            }
            set
            {
                _orderListPresenter = value;
            }
        }
        public static GoodsRelationAddRequest GetGoodsRelationAddRequest(string catchUrl
            , string postFee, string minValue, string MaxValue)
        {
            GoodsRelationAddRequest GoodsRelationAdd = new GoodsRelationAddRequest();
            string catchgoodsId = "";
            try
            {
                if (!string.IsNullOrEmpty(catchUrl))
                {
                    if (catchUrl.IndexOf("taobao")>=0 || catchUrl.IndexOf("tmall") >= 0)
                    {
                        if (catchUrl.IndexOf("?") >= 0)
                        {
                            catchgoodsId = catchUrl.Substring(catchUrl.IndexOf("?") + 1);
                            Dictionary<string, string> data = new Dictionary<string, string>();
                            foreach (string c in catchgoodsId.Split('&'))
                            {
                                if (c.Split('=').Length == 2)
                                {
                                    data[c.Split('=')[0]] = c.Split('=')[1];
                                }
                            }
                            if (data.ContainsKey("id"))
                            {
                                catchgoodsId = data["id"];
                            }
                            else
                            {
                                catchgoodsId = "";
                            }
                            if (string.IsNullOrEmpty(catchgoodsId))
                            {
                                Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                            }
                            else
                            {
                                GoodsRelationAdd.outer_goods_id = catchgoodsId;
                                GoodsRelationAdd.source_type = "0";
                            }
                        }
                        else
                        {
                            Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                        }

                    }
                    else if (catchUrl.IndexOf("pinduoduo") >= 0 || catchUrl.IndexOf("yangkeduo") >= 0)
                    {
                        if (catchUrl.IndexOf("?") >= 0)
                        {
                            catchgoodsId = catchUrl.Substring(catchUrl.IndexOf("?") + 1);
                            Dictionary<string, string> data = new Dictionary<string, string>();
                            foreach (string c in catchgoodsId.Split('&'))
                            {
                                if (c.Split('=').Length == 2)
                                {
                                    data[c.Split('=')[0]] = c.Split('=')[1];
                                }
                            }
                            if (data.ContainsKey("goods_id"))
                            {
                                catchgoodsId = data["goods_id"];
                            }
                            else
                            {
                                catchgoodsId = "";
                            }
                            if (string.IsNullOrEmpty(catchgoodsId))
                            {
                                Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                            }
                            else
                            {
                                GoodsRelationAdd.outer_goods_id = catchgoodsId;
                                GoodsRelationAdd.source_type = "7";
                            }
                        }
                        else
                        {
                            Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                        }
                    }
                    else if (catchUrl.IndexOf("weidian") >= 0)
                    {
                        string regexStr = ToolServer.ConfigData.GetSysConfig("AppConfig", "Weidian", "SnatchUrl", "");
                        if (string.IsNullOrEmpty(regexStr))
                        {
                            regexStr = @"(?is)http(s)?://weidian.com/item.html[?]itemID=(?<itemCode>[^\?/#&]*)|http(s)?://weidian.com/i/(?<itemCode>[^\?/#&]*)|(?is)http(s)?://h5.weidian.com/m/weidian-buyer/item/index.html.*?itemId=(?<itemCode>[^\?/#&]*)|(?is)http(s)?://h5.weidian.com/m/fxbuyer/item.html.*?itemID=(?<itemCode>[^\?/#&]*)|(?is)http(s)?://weidian.com/item/.*?itemID=(?<itemCode>[^\?/#&]*)";
                        }
                        Regex regex = new Regex(regexStr, RegexOptions.IgnoreCase);
                        Match match = regex.Match(catchUrl);
                        if (match.Success)
                        {
                            ProductInfo productData = new ProductInfo();
                            productData.Url = catchUrl;
                            if (match.Groups["itemCode"].Success)
                                catchgoodsId = match.Groups["itemCode"].Value;
                        }
                        if (string.IsNullOrEmpty(catchgoodsId))
                        {
                            Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                        }
                        else
                        {
                            GoodsRelationAdd.outer_goods_id = catchgoodsId;
                            GoodsRelationAdd.source_type = "7";
                        }
                    }
                    else if (catchUrl.IndexOf("jd") >= 0)
                    {
                        string regexStr = @"(?is)(http|https)://item.jd.(com|hk)/(?<itemCode>\w*)";
                        Regex regex = new Regex(regexStr, RegexOptions.IgnoreCase);
                        Match match = regex.Match(catchUrl);
                        if (match.Success)
                        {
                            ProductInfo productData = new ProductInfo();
                            productData.Url = catchUrl;
                            if (match.Groups["itemCode"].Success)
                                catchgoodsId = match.Groups["itemCode"].Value;
                        }
                        if (string.IsNullOrEmpty(catchgoodsId))
                        {
                            Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                        }
                        else
                        {
                            GoodsRelationAdd.outer_goods_id = catchgoodsId;
                            GoodsRelationAdd.source_type = "1";
                        }
                    }
                    else if (catchUrl.IndexOf("vvic") >= 0)
                    {
                        if (catchUrl.IndexOf("item/") >= 0)
                        {
                            catchgoodsId = catchUrl.Substring(catchUrl.IndexOf("item/") + 5);
                            if (catchgoodsId.IndexOf(".") >= 0)
                            {
                                catchgoodsId = catchgoodsId.Substring(0, catchgoodsId.IndexOf("."));
                            }
                            if (catchgoodsId.IndexOf("?") >= 0)
                            {
                                catchgoodsId = catchgoodsId.Substring(0, catchgoodsId.IndexOf("?"));
                            }
                            if (string.IsNullOrEmpty(catchgoodsId))
                            {
                                Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                            }
                            else
                            {
                                GoodsRelationAdd.outer_goods_id = catchgoodsId;
                                GoodsRelationAdd.source_type = "7";
                            }
                        }
                        else
                        {
                            Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                        }
                    }
                    else if (catchUrl.IndexOf("1688") >= 0)
                    {
                        string regexStr = ToolServer.ConfigData.GetSysConfig("AppConfig", "Alibaba", "SnatchUrl", "");
                        if (string.IsNullOrEmpty(regexStr))
                        {
                            regexStr = @"http[s]{0,1}://detail\.china\.alibaba\.com/buyer/offerdetail/(?<itemCode>\d+)|http[s]{0,1}://wholesale\.china\.alibaba\.com/.*?offerId=(?<itemCode>\d+)|http[s]{0,1}://detail\.china\.alibaba\.com/page/offerdetail_(?<itemCode>\d+).htm|http[s]{0,1}://detail\.china\.alibaba\.com/offer/(?<itemCode>\d+)\.htm|http[s]{0,1}://[\S]*((\.com)|(\.cn))/offer/(?<itemCode>\d+)|http[s]{0,1}://detail\.1688\.com/buyer/offerdetail/(?<itemCode>\d+)|http[s]{0,1}://wholesale\.1688\.com/.*?offerId=(?<itemCode>\d+)|http[s]{0,1}://detail\.1688\.com/page/offerdetail_(?<itemCode>\d+)\.htm|http[s]{0,1}://detail\.1688\.com/offer/(?<itemCode>\d+)\.htm|http[s]{0,1}://(\w*\.)?(\w*\.)\.1688\.com/.*?offerId=(?<itemCode>\d+)|http[s]{0,1}://([^\.]*\.)1688\.com/detail/(?<itemCode>\d+)\.html";
                        }
                        Regex regex = new Regex(regexStr, RegexOptions.IgnoreCase);
                        Match match = regex.Match(catchUrl);
                        if (match.Success)
                        {
                            ProductInfo productData = new ProductInfo();
                            productData.Url = catchUrl;
                            if (match.Groups["itemCode"].Success)
                                catchgoodsId = match.Groups["itemCode"].Value;

                        }
                        if (string.IsNullOrEmpty(catchgoodsId))
                        {
                            Log.WriteLog("上传拼多多关联商品失败0" + catchUrl);
                        }
                        else
                        {
                            GoodsRelationAdd.outer_goods_id = catchgoodsId;
                            GoodsRelationAdd.source_type = "2";
                        }
                    }
                }
            }
            catch (Exception)
            {
                GoodsRelationAdd.outer_goods_id = "574719207098";
                GoodsRelationAdd.source_type = "7";
            }
            if (string.IsNullOrEmpty(GoodsRelationAdd.source_type))
            {
                GoodsRelationAdd.source_type = "7";
            }
            if (string.IsNullOrEmpty(GoodsRelationAdd.outer_goods_id) || DataConvert.ToLong(GoodsRelationAdd.outer_goods_id) == 0)
            {
                GoodsRelationAdd.outer_goods_id = "574719207098";
                GoodsRelationAdd.source_type = "7";
            }
            if (string.IsNullOrEmpty(postFee))
            {
                GoodsRelationAdd.postage ="0";
            } 
            else
            {
                GoodsRelationAdd.postage = DataConvert.ToString(DataConvert.ToInt(DataConvert.ToDecimal(postFee) * 100));
            }
            decimal OuterhighPrice = DataConvert.ToDecimal(MaxValue);
            decimal OuterlowPrice = DataConvert.ToDecimal(minValue);
            //价格存储为分
            GoodsRelationAdd.outer_high_goods_price = DataConvert.ToString(DataConvert.ToInt(OuterhighPrice * 100));
            GoodsRelationAdd.outer_low_goods_price = DataConvert.ToString(DataConvert.ToInt(OuterlowPrice * 100));
            return GoodsRelationAdd;
        }
        public void UploadItem(List<string> ItemIdList)
        {
            string hintmsg = "修改上传商品信息";
            ExcuteDelegate excuteDelegate = UploadItem;
            ExcuteUseProgessBar.Excute(hintmsg, excuteDelegate, new object[] { ItemIdList });
        }
        public object UploadItem(params object[] parms)
        {
            List<string> ItemIdList = parms[0] as List<string>;
            foreach (string Id in ItemIdList)
            {
                Sp_pddItem item = OrderListPresenter.GetItemById(Id);
                if (item != null)
                {
                    if (item.picPath != "批量改价为原商品加10%")
                    {
                      
                        if (!string.IsNullOrEmpty(item.RelationStatus) 
                            && item.CatchUrl != null && item.CatchUrl.IndexOf(item.RelationStatus)>=0 && DataConvert.ToDecimal(item.maxTeamPrice) < DataConvert.ToDecimal(item.UploadPrice))
                        {
                            item.ErrorMsg = "当前商品价格已经合格。无需再次提交";
                            OrderListPresenter.UpdateItem(item);
                            continue;
                        }
                        if (item.UploadPrice == "无需提交修改")
                        {
                            item.ErrorMsg = "当前商品已合规，无需再提交修改";
                            OrderListPresenter.UpdateItem(item);
                            continue;
                        }
                        if (string.IsNullOrEmpty(item.CatchUrl) || DataConvert.ToDecimal(item.UploadPrice) == 0)
                        {
                            if (item.UploadPrice.IndexOf("价格合格") >= 0)
                            {
                                GoodsRelationAddRequest GoodsRelationAdd = GetGoodsRelationAddRequest(item.CatchUrl, item.CatchPost, DataConvert.ToString(item.CatchPrice), DataConvert.ToString(item.CatchPrice));
                                GoodsRelationAdd.GoodsId = Id;
                                GoodsRelationAddResponse addGoodsResp = ToolServer.Pdd.Item.GoodsRelationAdd(GoodsRelationAdd, item.ShopId);
                                if (addGoodsResp != null && addGoodsResp.goods_relation_add_response != null
                                    && DataConvert.ToBoolean(addGoodsResp.goods_relation_add_response.is_success))
                                {
                                    item.RelationStatus = GoodsRelationAdd.outer_goods_id;
                                    item.ErrorMsg = "修改成功";
                                    item.UploadPrice = "无需提交修改";
                                }
                                else
                                {
                                    item.ErrorMsg = addGoodsResp == null ? "上传错误" : addGoodsResp.Body;
                                }

                                OrderListPresenter.UpdateItem(item);
                                continue;

                            }
                            item.ErrorMsg = "请先填入商品抓取源链接并获取预提交价格";
                            OrderListPresenter.UpdateItem(item);
                            continue;
                        }
                    }

                    try
                    {
                        pddGoodsDetailGetRequest goodsDetail = new pddGoodsDetailGetRequest();
                        goodsDetail.GoodsId = Id;
                        pddGoodsDetailGetResponse goodsDetailResp = ToolServer.Pdd.Item.pddGoodsDetailGet(goodsDetail, item.ShopId);
                        if (goodsDetailResp != null && goodsDetailResp.Response != null)
                        {
                            pddGoodsInformationUpdateRequest pddGoodsInformationUpdate = new pddGoodsInformationUpdateRequest();
                            pddGoodsInformationUpdate.buy_limit = goodsDetailResp.Response.buy_limit;
                            string carousel_gallery = "";
                            carousel_gallery += "[";
                            foreach (string pic in goodsDetailResp.Response.carousel_gallery_list)
                            {
                                carousel_gallery += "\"" + pic + "\",";
                            }
                            carousel_gallery = carousel_gallery.Trim(',');
                            carousel_gallery += "]";
                            string detail_gallery = "";
                            detail_gallery += "[";
                            foreach (string pic in goodsDetailResp.Response.detail_gallery_list)
                            {
                                detail_gallery += "\"" + pic + "\",";
                            }
                            detail_gallery = detail_gallery.Trim(',');
                            detail_gallery += "]";
                            pddGoodsInformationUpdate.carousel_gallery = carousel_gallery;
                            pddGoodsInformationUpdate.cat_id = goodsDetailResp.Response.cat_id;
                            pddGoodsInformationUpdate.cost_template_id = goodsDetailResp.Response.cost_template_id;
                            pddGoodsInformationUpdate.country_id = goodsDetailResp.Response.country_id;
                            pddGoodsInformationUpdate.customer_num = goodsDetailResp.Response.customer_num;
                            pddGoodsInformationUpdate.customs = goodsDetailResp.Response.customs;
                            pddGoodsInformationUpdate.detail_gallery = detail_gallery;
                            pddGoodsInformationUpdate.goods_desc = goodsDetailResp.Response.goods_desc;
                            pddGoodsInformationUpdate.goods_id = goodsDetailResp.Response.goods_id;
                            pddGoodsInformationUpdate.goods_name = goodsDetailResp.Response.goods_name;
                            pddGoodsInformationUpdate.goods_type = goodsDetailResp.Response.goods_type;
                            pddGoodsInformationUpdate.hd_thumb_url = goodsDetailResp.Response.hd_thumb_url;
                            pddGoodsInformationUpdate.image_url = goodsDetailResp.Response.image_url;
                            pddGoodsInformationUpdate.is_customs = DataConvert.ToString(DataConvert.ToBoolean(goodsDetailResp.Response.is_customs)).ToLower();
                            pddGoodsInformationUpdate.is_folt = DataConvert.ToString(DataConvert.ToBoolean(goodsDetailResp.Response.is_folt)).ToLower();
                            pddGoodsInformationUpdate.is_pre_sale = DataConvert.ToString(DataConvert.ToBoolean(goodsDetailResp.Response.is_pre_sale)).ToLower();
                            pddGoodsInformationUpdate.is_refundable = DataConvert.ToString(DataConvert.ToBoolean(goodsDetailResp.Response.is_refundable)).ToLower();
                            pddGoodsInformationUpdate.market_price = goodsDetailResp.Response.market_price;
                            pddGoodsInformationUpdate.order_limit = goodsDetailResp.Response.order_limit;
                            pddGoodsInformationUpdate.outer_goods_id = goodsDetailResp.Response.outer_goods_id;
                            if (!DataConvert.ToBoolean(pddGoodsInformationUpdate.is_pre_sale) && !string.IsNullOrEmpty(goodsDetailResp.Response.pre_sale_time))
                            {
                                DateTime newPreSaleTime = DataConvert.ToDateTime(DateTime.Now.ToShortDateString()).AddSeconds(-1);
                                pddGoodsInformationUpdate.pre_sale_time = ConvertDateTimeInt(newPreSaleTime);
                            }
                            else
                            {
                                pddGoodsInformationUpdate.pre_sale_time = goodsDetailResp.Response.pre_sale_time;
                            }
                            pddGoodsInformationUpdate.second_hand = DataConvert.ToString(DataConvert.ToBoolean(goodsDetailResp.Response.second_hand));
                            pddGoodsInformationUpdate.shipment_limit_second = goodsDetailResp.Response.shipment_limit_second;
                            if (item.picPath == "批量改价为原商品加10%")
                            {
                                pddGoodsInformationUpdate.market_price = DataConvert
                                    .ToString(DataConvert.ToInt
                                    (DataConvert.ToDecimal(item.UploadPrice) * 100) + 1000);
 
                            }
                            string skus_list = "";
                            skus_list += "[";
                            string skus_listTemp = "";
                            foreach (Sku skus in goodsDetailResp.Response.sku_list)
                            {
                                if (item.picPath == "批量改价为原商品加10%")
                                {
                                    skus.multi_price = DataConvert.ToString(DataConvert.ToInt(DataConvert.ToDecimal(item.UploadPrice) * 100));
                                    skus.price = DataConvert.ToString(DataConvert.ToInt(skus.multi_price)+100);
                                }
                                else
                                {
                                    if (DataConvert.ToDecimal(skus.multi_price) > DataConvert.ToDecimal(item.UploadPrice) * 100)
                                    {
                                        skus.multi_price = DataConvert.ToString(DataConvert.ToInt(DataConvert.ToDecimal(item.UploadPrice) * 100));

                                    }
                                }
                                string spec_id_list = "";
                                if (skus.specList != null && skus.specList.Count > 0)
                                {
                                    spec_id_list += "[";
                                    foreach (Spec spec in skus.specList)
                                    {
                                        spec_id_list += spec.spec_id + ",";
                                    }
                                    spec_id_list = spec_id_list.Trim(',');
                                    spec_id_list += "]";
                                }
                                if (string.IsNullOrEmpty(spec_id_list))
                                {
                                    spec_id_list = "[]";
                                }
                                skus_listTemp = skus_listTemp + "{\"is_onsale\":"
                                                                                        + skus.is_onsale
                                                                                        + ",\"limit_quantity\":"
                                                                                        + skus.limit_quantity
                                                                                        + ",\"quantity\":"
                                                                                        + skus.quantity
                                                                                        + ",\"out_sku_sn\":\""
                                                                                        + skus.out_sku_sn + "\",\"thumb_url\":\""
                                                                                        + skus.thumb_url + "\",\"weight\":"
                                                                                        + skus.weight + ",\"multi_price\":"
                                                                                        + skus.multi_price
                                                                                        + ",\"price\":"
                                                                                        + skus.price
                                                                                        + ",\"spec_id_list\":\""
                                                                                        + spec_id_list
                                                                                        + "\"},";
                            }
                            skus_list += skus_listTemp.Trim(',');
                            skus_list += "]";
                            pddGoodsInformationUpdate.skus_list = skus_list;
                            pddGoodsInformationUpdate.thumb_url = goodsDetailResp.Response.thumb_url;
                            pddGoodsInformationUpdate.tiny_name = goodsDetailResp.Response.tiny_name;
                            pddGoodsInformationUpdate.warehouse = goodsDetailResp.Response.warehouse;
                            pddGoodsInformationUpdate.warm_tips = goodsDetailResp.Response.warm_tips;
                            decimal maxPrice = DataConvert.ToDecimal(item.minSinglePrice);
                            if (maxPrice == 0)
                            {
                                maxPrice = DataConvert.ToDecimal(item.CatchPrice);
                            }
                            decimal minPrice = DataConvert.ToDecimal(item.maxSinglePrice);
                            if (minPrice == 0)
                            {
                                minPrice = DataConvert.ToDecimal(item.CatchPrice);
                            }
                            if (minPrice < maxPrice)
                            {
                                decimal t = maxPrice;
                                maxPrice = minPrice;
                                minPrice = t;
                            }
                            GoodsRelationAddRequest GoodsRelationAdd = GetGoodsRelationAddRequest(item.CatchUrl, item.CatchPost, DataConvert.ToString(maxPrice), DataConvert.ToString(minPrice));
                            GoodsRelationAdd.GoodsId = Id;
                            pddGoodsInformationUpdateResponse resp = ToolServer.Pdd.Item.pddGoodsInformationUpdate(pddGoodsInformationUpdate, GoodsRelationAdd, item.ShopId);
                            if ((resp != null) && (resp.goods_update_response != null) && (!string.IsNullOrEmpty(resp.goods_update_response.goods_commit_id)))
                            {
                                item.ErrorMsg = "修改成功";
                                item.UploadPrice = "无需提交修改";
                                item.picPath = "";
                                OrderListPresenter.UpdateItem(item);
                            }
                            else
                            {
                                item.ErrorMsg = resp.Body;
                                OrderListPresenter.UpdateItem(item);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        Log.WriteLog(exp);
                        item.ErrorMsg = "上传错误";
                        OrderListPresenter.UpdateItem(item);
                    }

                }
            }
            return new object();
        }
        /// <summary>
        /// 将时间转化为整数
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string ConvertDateTimeInt(DateTime time)
        {
            if (DateTime.MinValue == time)
            {
                return "";
            }
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return Convert.ToInt64((time - startTime).TotalSeconds).ToString();
        }
    }
    public class ProductInfo
    {
        /// <summary>
        /// 商品链接
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 平台商品编号
        /// </summary>
        public string ItemCode { get; set; }

        /// <summary>
        /// 商品系统编号
        /// </summary>
        public int SysId { get; set; }
    }
}
