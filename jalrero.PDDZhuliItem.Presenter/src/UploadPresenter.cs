using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.IService;
using TELBEVEL.Request;
using TELBEVEL.Response;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 上传采集的商品到拼多多：图片、规格、商品新增（关联源商品），结果写回商品
    /// </summary>
    public class UploadPresenter : IUploadPresenter
    {
        private IOrderListService _orderListService;
        private ICheckItemPresenter _checkItemPresenter;

        public UploadPresenter(IOrderListService orderListService, ICheckItemPresenter checkItemPresenter)
        {
            this._orderListService = orderListService;
            this._checkItemPresenter = checkItemPresenter;
        }

        /// <summary>
        /// 上传商品（pdd.goods.add），返回各店铺上传成功的数量
        /// </summary>
        public Dictionary<int, int> UploadItem(List<int> itemIds)
        {
            return (Dictionary<int, int>)ExcuteUseProgessBar.Excute("上传商品", UploadItem, new object[] { itemIds, false });
        }

        /// <summary>
        /// 提交商品（pdd.goods.edit.goods.commit）
        /// </summary>
        public Dictionary<int, int> CommitItem(List<int> itemIds)
        {
            return (Dictionary<int, int>)ExcuteUseProgessBar.Excute("提交商品", UploadItem, new object[] { itemIds, true });
        }

        /// <summary>
        /// 添加一个空商品到店铺，待编辑后上传
        /// </summary>
        public Sp_pddItem AddEmptyItem(int shopId)
        {
            return _orderListService.InsertOrUpdateSpItem(new Sp_pddItem { ShopId = shopId, Goods_type = "1", Upload_state = 0 });
        }

        private object UploadItem(params object[] parms)
        {
            List<int> itemIds = (List<int>)parms[0];
            bool commit = (bool)parms[1];
            Dictionary<int, int> shopIdAndCount = new Dictionary<int, int>();
            foreach (int itemId in itemIds)
            {
                Sp_pddItem item = _orderListService.GetSpItem(itemId);
                if (item == null || item.Upload_state == 1)
                {
                    continue;
                }
                try
                {
                    string checkMsg = _checkItemPresenter.CheckItem(item);
                    if (!string.IsNullOrEmpty(checkMsg))
                    {
                        throw new ApplicationException(checkMsg);
                    }
                    string goodsId = commit ? Commit(item) : Upload(item);
                    item.Upload_state = 1;
                    item.commitId = goodsId;
                    item.ErrorMsg = "";
                    item.uploadTime = DateTime.Now;
                    Pdd_uploadInfo uploadInfo = new Pdd_uploadInfo();
                    uploadInfo.Shopid = item.ShopId;
                    uploadInfo.Sysid = DataConvert.ToString(item.SysId);
                    uploadInfo.Itemonlinekey = item.fromItemKey;
                    uploadInfo.Modifytime = DateTime.Now;
                    _orderListService.InsertPddUploadInfo(uploadInfo);
                    shopIdAndCount[item.ShopId] = (shopIdAndCount.ContainsKey(item.ShopId) ? shopIdAndCount[item.ShopId] : 0) + 1;
                }
                catch (ApplicationException ex)
                {
                    item.ErrorMsg = ex.Message;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                    item.ErrorMsg = "上传错误";
                }
                _orderListService.SaveItem(item);
            }
            return shopIdAndCount;
        }

        private string Upload(Sp_pddItem item)
        {
            pddGoodsAddRequest req = new pddGoodsAddRequest();
            req.goods_name = item.Goods_name;
            req.goods_type = item.Goods_type;
            req.goods_desc = item.Goods_desc;
            req.cat_id = item.Cat_id;
            req.country_id = item.Country_id;
            req.warehouse = item.Warehouse;
            req.customs = item.Customs;
            req.is_customs = DataConvert.ToString(item.Is_customs == 1).ToLower();
            req.is_pre_sale = DataConvert.ToString(item.Is_pre_sale == "1").ToLower();
            req.pre_sale_time = item.Pre_sale_time;
            req.is_refundable = DataConvert.ToString(item.Is_refundable == "1").ToLower();
            req.is_folt = DataConvert.ToString(item.Is_folt == "1").ToLower();
            req.second_hand = DataConvert.ToString(item.SecondHand == "1").ToLower();
            req.shipment_limit_second = item.Shipment_limit_second;
            req.cost_template_id = item.templateid;
            req.customer_num = item.Customer_num;
            req.buy_limit = item.Buy_limit;
            req.order_limit = item.Order_limit;
            req.market_price = Fen(item.Market_price);
            req.outer_goods_id = item.out_goods_sn;
            req.goods_properties = GetGoodsProperties(item);
            string[] pics = UploadPictures(item);
            req.carousel_gallery = pics[0];
            req.detail_gallery = pics[1];
            req.image_url = req.thumb_url = req.hd_thumb_url = pics[2];
            req.skus_list = GetSkuList(item);
            pddGoodsAddResponse resp = ToolServer.Pdd.Item.pddGoodsAdd(req, GetGoodsRelationAddRequest(item), item.ShopId);
            if (resp == null || resp.goods_add_response == null || string.IsNullOrEmpty(resp.goods_add_response.goods_id))
            {
                throw new ApplicationException(ErrorMsg(resp));
            }
            return resp.goods_add_response.goods_id;
        }

        private string Commit(Sp_pddItem item)
        {
            GoodsEditGoodsCommitRequest req = new GoodsEditGoodsCommitRequest();
            req.goods_name = item.Goods_name;
            req.goods_type = item.Goods_type;
            req.goods_desc = item.Goods_desc;
            req.cat_id = item.Cat_id;
            req.country_id = item.Country_id;
            req.warehouse = item.Warehouse;
            req.customs = item.Customs;
            req.is_customs = DataConvert.ToString(item.Is_customs == 1).ToLower();
            req.is_pre_sale = DataConvert.ToString(item.Is_pre_sale == "1").ToLower();
            req.pre_sale_time = item.Pre_sale_time;
            req.is_refundable = DataConvert.ToString(item.Is_refundable == "1").ToLower();
            req.is_folt = DataConvert.ToString(item.Is_folt == "1").ToLower();
            req.second_hand = DataConvert.ToString(item.SecondHand == "1").ToLower();
            req.shipment_limit_second = item.Shipment_limit_second;
            req.cost_template_id = item.templateid;
            req.customer_num = item.Customer_num;
            req.buy_limit = item.Buy_limit;
            req.order_limit = item.Order_limit;
            req.market_price = Fen(item.Market_price);
            req.outer_goods_id = item.out_goods_sn;
            req.fabric = item.fabric;
            req.fabric_content = item.fabric_content;
            req.quanguolianbao = item.quan_guo_lian_bao;
            req.zhihuanbuxiu = item.zhi_huan_bu_xiu;
            req.goods_properties = GetGoodsProperties(item);
            string[] pics = UploadPictures(item);
            req.carousel_gallery = pics[0];
            req.detail_gallery = pics[1];
            req.image_url = req.thumb_url = req.hd_thumb_url = pics[2];
            req.skus_list = GetSkuList(item);
            GoodsEditGoodsCommitResponse resp = ToolServer.Pdd.Item.GoodsEditGoodsCommit(req, GetGoodsRelationAddRequest(item), item.ShopId);
            if (resp == null || resp.goods_update_response == null || string.IsNullOrEmpty(resp.goods_update_response.goods_id))
            {
                throw new ApplicationException(ErrorMsg(resp));
            }
            return resp.goods_update_response.goods_id;
        }

        /// <summary>
        /// 类目规则：必填的商品属性要有值；返回商品属性（JSON数组）
        /// </summary>
        private string GetGoodsProperties(Sp_pddItem item)
        {
            GetGoodsCatRuleRequest ruleReq = new GetGoodsCatRuleRequest();
            ruleReq.cat_id = item.Cat_id;
            GetGoodsCatRuleResponse rule = ToolServer.Pdd.Item.GetGoodsCatRule(ruleReq, item.ShopId);
            if (rule == null || rule.Response == null)
            {
                throw new ApplicationException(ErrorMsg(rule));
            }
            IList<Sp_property> properties = _orderListService.getPropertyByItemId(item.Id);
            JArray goodsProperties = new JArray();
            IList<goods_properties_rule_property> ruleProperties = rule.Response.goods_properties_rule == null ? null : rule.Response.goods_properties_rule.properties;
            foreach (goods_properties_rule_property ruleProperty in ruleProperties ?? new List<goods_properties_rule_property>())
            {
                bool hasValue = false;
                foreach (Sp_property property in properties)
                {
                    if (property.Template_pid == ruleProperty.id && !string.IsNullOrEmpty(property.Value))
                    {
                        JObject goodsProperty = new JObject();
                        goodsProperty["template_pid"] = DataConvert.ToLong(property.Template_pid);
                        goodsProperty["vid"] = DataConvert.ToLong(property.Vid);
                        goodsProperty["value"] = property.Value;
                        goodsProperties.Add(goodsProperty);
                        hasValue = true;
                    }
                }
                if (ruleProperty.required && !hasValue)
                {
                    throw new ApplicationException("类目属性" + ruleProperty.name + "未填写");
                }
            }
            return goodsProperties.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static string ErrorMsg(PDDResponse resp)
        {
            if (resp != null && resp.errorResponse != null)
            {
                return resp.errorResponse.error_msg;
            }
            return "上传失败";
        }

        /// <summary>
        /// 价格（元）转为分
        /// </summary>
        private static string Fen(string price)
        {
            return DataConvert.ToString(DataConvert.ToInt(DataConvert.ToDecimal(price) * 100));
        }

        /// <summary>
        /// 上传商品的本地图片，返回轮播图、详情图（JSON数组）与主图地址
        /// </summary>
        private string[] UploadPictures(Sp_pddItem item)
        {
            JArray carousel = new JArray();
            JArray detail = new JArray();
            foreach (Sp_img img in _orderListService.getImgByItemId(item.Id))
            {
                string url = UploadPicture(img.Url, item.ShopId);
                if (img.Type == "2")
                {
                    detail.Add(url);
                }
                else
                {
                    carousel.Add(url);
                }
            }
            return new string[] { carousel.ToString(Newtonsoft.Json.Formatting.None), detail.ToString(Newtonsoft.Json.Formatting.None), carousel.Count > 0 ? (string)carousel[0] : "" };
        }

        private static string UploadPicture(string path, int shopId)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new ApplicationException("图片不存在：" + path);
            }
            pddGoodsPictureUploadRequest req = new pddGoodsPictureUploadRequest();
            req.image = "data:image/jpeg;base64," + Convert.ToBase64String(File.ReadAllBytes(path));
            pddGoodsPictureUploadResponse resp = ToolServer.Pdd.Item.pddGoodsPictureUpload(req, shopId);
            if (resp == null || resp.UploadResult == null || string.IsNullOrEmpty(resp.UploadResult.url))
            {
                throw new ApplicationException("图片上传失败：" + ErrorMsg(resp));
            }
            return resp.UploadResult.url;
        }

        /// <summary>
        /// 商品的SKU（JSON数组）：SKU图片上传，规格换成拼多多的规格id
        /// </summary>
        private string GetSkuList(Sp_pddItem item)
        {
            Dictionary<string, string> specIds = GetSpecIds(item);
            JArray skus = new JArray();
            foreach (Sp_sku sku in _orderListService.getSkuByItemId(item.Id))
            {
                JArray specIdList = new JArray();
                foreach (string spec in (sku.Spec ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!specIds.ContainsKey(spec))
                    {
                        throw new ApplicationException("规格没有对应的拼多多规格：" + spec);
                    }
                    specIdList.Add(DataConvert.ToLong(specIds[spec]));
                }
                JObject skuJson = new JObject();
                skuJson["is_onsale"] = 1;
                skuJson["limit_quantity"] = DataConvert.ToInt(sku.Limit_quantity) > 0 ? DataConvert.ToInt(sku.Limit_quantity) : 999;
                skuJson["quantity"] = DataConvert.ToInt(sku.Quantity_delta);
                skuJson["out_sku_sn"] = sku.out_sku_sn ?? "";
                skuJson["thumb_url"] = string.IsNullOrEmpty(sku.Thumb_url) ? "" : UploadPicture(sku.Thumb_url, item.ShopId);
                skuJson["weight"] = DataConvert.ToInt(item.weight);
                skuJson["multi_price"] = DataConvert.ToInt(Fen(sku.Multi_price));
                skuJson["price"] = DataConvert.ToInt(Fen(sku.Price));
                skuJson["spec_id_list"] = specIdList.ToString(Newtonsoft.Json.Formatting.None);
                skus.Add(skuJson);
            }
            return skus.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// 商品的规格（规格名:规格值）对应的拼多多规格id：父规格取类目中同名的规格，规格id由拼多多生成后存下
        /// </summary>
        private Dictionary<string, string> GetSpecIds(Sp_pddItem item)
        {
            Dictionary<string, string> specIds = new Dictionary<string, string>();
            IList<goods_spec> parentSpecs = null;
            foreach (Sp_Props prop in _orderListService.getSpecByItemId(item.Id))
            {
                if (string.IsNullOrEmpty(prop.SpecId))
                {
                    if (parentSpecs == null)
                    {
                        pddGoodsSpecGetRequest specReq = new pddGoodsSpecGetRequest();
                        specReq.cat_id = item.Cat_id;
                        pddGoodsSpecGetResponse specResp = ToolServer.Pdd.Item.pddGoodsSpecGet(specReq, item.ShopId);
                        parentSpecs = (specResp != null && specResp.Response != null && specResp.Response.goods_spec_list != null) ? specResp.Response.goods_spec_list : new List<goods_spec>();
                    }
                    foreach (goods_spec parent in parentSpecs)
                    {
                        if (parent.parent_spec_name == prop.PropName)
                        {
                            prop.Pid = parent.parent_spec_id;
                        }
                    }
                    if (string.IsNullOrEmpty(prop.Pid))
                    {
                        throw new ApplicationException("类目没有规格：" + prop.PropName);
                    }
                    pddGoodsSpecIdGetRequest req = new pddGoodsSpecIdGetRequest();
                    req.parent_spec_id = prop.Pid;
                    req.spec_name = prop.PropVaule;
                    pddGoodsSpecIdGetResponse resp = ToolServer.Pdd.Item.pddGoodsSpecIdGet(req, item.ShopId);
                    if (resp == null || resp.goods_spec_get_response == null)
                    {
                        throw new ApplicationException(ErrorMsg(resp));
                    }
                    prop.SpecId = resp.goods_spec_get_response.spec_id;
                    _orderListService.InsertOrUpdateSpSpec(prop);
                }
                specIds[prop.PropName + ":" + prop.PropVaule] = prop.SpecId;
            }
            return specIds;
        }

        /// <summary>
        /// 关联源商品：源链接中的商品id与来源平台，源价格与运费（分）
        /// </summary>
        private static GoodsRelationAddRequest GetGoodsRelationAddRequest(Sp_pddItem item)
        {
            string url = item.CatchUrl ?? "";
            Match match = Regex.Match(url, @"[?&](id|goods_id|itemID|offerId)=(\d+)|/(\d+)\.html?", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return null;
            }
            GoodsRelationAddRequest relation = new GoodsRelationAddRequest();
            relation.outer_goods_id = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
            relation.source_type = (url.IndexOf("taobao") >= 0 || url.IndexOf("tmall") >= 0) ? "0" : url.IndexOf("jd") >= 0 ? "1" : url.IndexOf("1688") >= 0 ? "2" : "7";
            relation.postage = Fen(item.PostFee);
            relation.outer_high_goods_price = Fen(item.maxSinglePrice);
            relation.outer_low_goods_price = Fen(item.minSinglePrice);
            return relation;
        }
    }
}
