using CatchTaobaoSDK.Api60;
using CatchTaobaoSDK.JsonEntity;
using Renrafen.CommonUtil;
using TELBEVEL.Util;
using TBDataConvert = Renrafen.CommonUtil.DataConvert;
using TBLog = Renrafen.CommonUtil.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.IO.Compression;
using System.IO;
using Sku = Top.Api.Domain.Sku;

namespace CatchTaobaoSDK
{
    public class Catch
    {
        #region property
        /// <summary>
        /// 淘宝登录展示窗口
        /// </summary>
        TBLoginForm tblogin;

        public TBLoginForm TBLoginview
        {
            get { return tblogin; }
            set { tblogin = value; }
        }
        #endregion property
        #region GetItemResponse
        /// <summary>
        /// 获取宝贝内容信息
        /// </summary>
        /// <param name="onlineKey"></param>
        /// <param name="isSnatchPromoPrice">是否采集促销价</param>
        /// <param name="price">店铺价格，范围价格最低值</param>
        /// <param name="num">宝贝数量</param>
        /// <returns></returns>
        public ItemTaobaoEntity GetItemResponse(string onlineKey, bool isSnatchPromoPrice, out string price, out long num)
        {
            ItemTaobaoEntity body = null;
            price = string.Empty;
            num = 0;
            try
            {
                body = GetItemResponsePella(onlineKey, 0, isSnatchPromoPrice, out price, out num);
            }
            catch (Exception ex)
            {
                body = null;
                TBLog.WriteLog(ex);
            }
            if (body == null)
            {
                body = GetItemResponsePella2(onlineKey, 0, isSnatchPromoPrice, out price, out num);
            }
            return body;
        }

        /// <summary>
        /// 获取宝贝内容信息Pella
        /// </summary>
        /// <param name="onlineKey"></param>
        /// <param name="isSnatchPromoPrice">是否采集促销价</param>
        /// <param name="price">店铺价格，范围价格最低值</param>
        /// <param name="num">宝贝数量</param>
        /// <returns></returns>
        private ItemTaobaoEntity GetItemResponsePella(string onlineKey, int tryNum, bool isSnatchPromoPrice, out string price, out long num)
        {
            return GetItemResponsePella(onlineKey, tryNum, isSnatchPromoPrice, out price, out num, 0);
        }

        /// <summary>
        /// 获取宝贝内容信息Pella
        /// </summary>
        /// <param name="onlineKey"></param>
        /// <param name="isSnatchPromoPrice">是否采集促销价</param>
        /// <param name="price">店铺价格，范围价格最低值</param>
        /// <param name="num">宝贝数量</param>
        /// <returns></returns>
        private ItemTaobaoEntity GetItemResponsePella(string onlineKey, int tryNum, bool isSnatchPromoPrice, out string price, out long num, int replayNum)
        {
            ItemTaobaoEntity body = null;
            price = string.Empty;
            num = 0;
            try
            {
                string url = "https://hws.m.taobao.com/cache/wdetail/5.0/?id=" + onlineKey;
                bool ishaitao = false;
                int iTimerequest = 1;
                string resContent = GetHtmlCode(url, Encoding.GetEncoding("gb2312"), "GET", true, url, ref iTimerequest);
                FormatResContent(resContent);
                ishaitao = false;
                body = TBConvertToModel(resContent, ref price, ref num, isSnatchPromoPrice, onlineKey, ref ishaitao);
                if (body == null)
                {
                    if (ishaitao == true)
                    {
                        string haitaourlhaitao = "https://item.taobao.com/item.htm?id=" + onlineKey + "";
                        haitaourlhaitao = Uri.EscapeDataString(haitaourlhaitao);
                        string haitaourl = "http://proxy.example/utilsapi/proxy?codeurl=" + haitaourlhaitao;
                        string haitaoContent = GetHtmlCode(haitaourl, Encoding.GetEncoding("gb2312"), "GET", true, haitaourl, ref iTimerequest);
                        ItemJsonEntity60 itemJsonEntity = null;
                        int h = 0;
                        while (string.IsNullOrEmpty(haitaoContent) || (haitaoContent.Contains("台式机哈哈") || haitaoContent.Contains("F_SHARE_10000_10001_getDetail_E") || haitaoContent.Contains("F_SHARE_10000_10003_getDetail")))
                        {
                            h = h + 1;
                            System.Threading.Thread.Sleep(1000);
                            if (h > 60)
                            {
                                break;
                            }
                            if (h % 2 == 0)
                            {
                                haitaourl = "http://proxy.example/utilsapi/proxy?codeurl=" + haitaourlhaitao;
                                haitaoContent = GetHtmlCode(haitaourl, Encoding.GetEncoding("gb2312"), "GET", true, haitaourl, ref iTimerequest);
                            }

                            if (string.IsNullOrEmpty(haitaoContent) || haitaoContent.Contains("台式机哈哈") || haitaoContent.Contains("F_SHARE_10000_10001_getDetail_E") || haitaoContent.Contains("F_SHARE_10000_10003_getDetail"))
                            {
                                haitaoContent = string.Empty;
                            }
                            if (!string.IsNullOrEmpty(haitaoContent) && !haitaoContent.Contains("FAIL_SYS_SESSION_EXPIRED::Session失效"))
                            {
                                int ih = 0;
                                do
                                {
                                    if (!string.IsNullOrEmpty(haitaoContent) && !haitaoContent.Contains("FAIL_SYS_SESSION_EXPIRED::Session失效"))
                                    {
                                        ih = ih + 1;

                                        iTimerequest = 1;
                                        System.Threading.Thread.Sleep(1000);
                                        haitaoContent = GetHtmlCode(haitaourl, Encoding.GetEncoding("gb2312"), "GET", true, url, ref iTimerequest);
                                    }
                                    else
                                    {
                                        ih = 3;
                                    }
                                } while (ih < 3);
                            }

                            if (string.IsNullOrEmpty(haitaoContent))
                            {
                                haitaourl = "http://proxy.example/utilsapi/proxy?codeurl=" + haitaourlhaitao;
                                haitaoContent = GetHtmlCode(haitaourl, Encoding.GetEncoding("gb2312"), "GET", true, haitaourl, ref iTimerequest);
                                TBLog.WriteLog("此次请求获取宝贝详情内容为：" + haitaoContent);
                            }
                        }

                        try
                        {
                            itemJsonEntity = JsonConvert.DeserializeObject<ItemJsonEntity60>(haitaoContent);
                        }
                        catch (Exception)
                        {
                            TBLog.WriteLog("本次宝贝内容获取失败，正在等待重试！宝贝内容：" + haitaoContent);
                            if (replayNum < 4)
                            {
                                TBLog.WriteLog("宝贝" + onlineKey + "第" + (replayNum + 1) + "次请求失败正在请求！");
                                replayNum = replayNum + 1;
                                return GetItemResponsePella(onlineKey, tryNum, isSnatchPromoPrice, out price, out num, replayNum);
                            }
                        }
                        if (itemJsonEntity != null)
                        {
                            body = new ItemTaobaoEntity();
                            body.Body = haitaoContent;
                            body.Data = new Data();
                            body.Data.ItemInfoModel = new ItemInfoModel();
                            body.Data.ItemInfoModel.Title = itemJsonEntity.data.item.title;
                            body.Data.ItemInfoModel.CategoryId = itemJsonEntity.data.item.categoryId;

                            if (itemJsonEntity.data != null && itemJsonEntity.data.props != null && itemJsonEntity.data.props.groupProps != null && itemJsonEntity.data.props.groupProps.Count > 0)
                            {
                                List<Prop> propList = new List<Prop>();
                                if (itemJsonEntity.data.props.groupProps[0].BaseInfo != null && itemJsonEntity.data.props.groupProps[0].BaseInfo.Count > 0)
                                {
                                    foreach (var itempropkv in itemJsonEntity.data.props.groupProps[0].BaseInfo)
                                    {
                                        foreach (var ipropkey in itempropkv.Keys)
                                        {
                                            Prop prop = new Prop();
                                            prop.Name = ipropkey;
                                            prop.Value = itempropkv[ipropkey];
                                            propList.Add(prop);
                                        }
                                    }
                                }
                                body.Data.Props = propList;
                            }
                            if (itemJsonEntity.data != null && itemJsonEntity.data.item != null && itemJsonEntity.data.item.images != null)
                            {
                                List<string> picsPath = new List<string>();
                                foreach (var imgItem in itemJsonEntity.data.item.images)
                                {
                                    picsPath.Add(imgItem);
                                }
                                body.Data.ItemInfoModel.picsPath = picsPath;
                            }
                            if (itemJsonEntity.data != null && itemJsonEntity.data.item != null)
                            {
                                body.Data.DescInfo = new DescInfo();
                                body.Data.DescInfo.PcDescUrl = "https://hws.m.taobao.com/cache/desc/5.0/?type=0&id=" + onlineKey + "&item_biz_type=0&language=zh-CN&supportWebp=true";
                            }
                            body.Data.SkuModel = new SkuModel();
                            body.Data.SkuModel.SkuProps = new List<SkuPropMobile>();
                            if (itemJsonEntity.data != null && itemJsonEntity.data.item != null && itemJsonEntity.data.skuBase != null && itemJsonEntity.data.skuBase.props != null)
                            {
                                foreach (var skuprop in itemJsonEntity.data.skuBase.props)
                                {
                                    SkuPropMobile sku = new SkuPropMobile();
                                    sku.PropName = skuprop.name;
                                    sku.PropId = skuprop.pid;
                                    sku.Values = new List<Value>();
                                    foreach (var value in skuprop.values)
                                    {
                                        Value v = new Value();
                                        v.Name = value.name;
                                        v.ValueId = TBDataConvert.ToInt(value.vid);
                                        v.ImgUrl = value.image;
                                        sku.Values.Add(v);
                                    }
                                    body.Data.SkuModel.SkuProps.Add(sku);
                                }
                            }
                            bool isTaobao = false;
                            if (itemJsonEntity.data != null && itemJsonEntity.data.item != null && itemJsonEntity.data.item.taobaoPcDescUrl.IndexOf("hitaobao") >= 0)
                            {
                                isTaobao = true;
                            }
                            body.SkuList = GetMobilePromoPriceSkuList(haitaoContent, isTaobao, itemJsonEntity, ref price, ref num);
                            if (!string.IsNullOrEmpty(resContent))
                            {
                                price = GetPriceMobile(body.SkuList, resContent, isSnatchPromoPrice, price, body.Data.ItemInfoModel.ItemId, haitaoContent);
                                long newnum = NumSum(body.SkuList, resContent);
                                if (newnum != 0)
                                {
                                    num = newnum;
                                }
                            }
                            if (itemJsonEntity.data != null && itemJsonEntity.data.apiStack != null && itemJsonEntity.data.apiStack.Count >= 1)
                            {
                                try
                                {
                                    var stackInfo = JsonConvert.DeserializeObject<ApiStackEntity60>(itemJsonEntity.data.apiStack[0].value);
                                    if (stackInfo != null && stackInfo.delivery != null && !string.IsNullOrEmpty(stackInfo.delivery.PostAge))
                                    {
                                        if (stackInfo.delivery.PostAge.Split(':').Length == 2)
                                        {
                                            body.Data.ItemInfoModel.PostFee = stackInfo.delivery.PostAge.Split(':')[1].Trim().Replace("元", "").Replace("快递", "");
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    TBLog.WriteLog("运费模板解析json失败！" + ex);
                                }
                            }
                            return body;
                        }
                        else
                        {
                            TBLog.WriteLog("本次内容请求失败，返回内容为：" + haitaoContent);
                            if (replayNum < 4)
                            {
                                TBLog.WriteLog("宝贝" + onlineKey + "第" + (replayNum + 1) + "次请求失败正在请求！");
                                System.Threading.Thread.Sleep(30000);
                                replayNum = replayNum + 1;
                                return GetItemResponsePella(onlineKey, tryNum, isSnatchPromoPrice, out price, out num, replayNum);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TBLog.WriteLog("代理商宝贝爬取错误！" + onlineKey);
                TBLog.WriteLog("代理商宝贝爬取错误！error：", ex);
                body = null;
            }

            return body;
        }

        /// <summary>
        /// 获取宝贝内容信息2
        /// </summary>
        /// <param name="onlineKey"></param>
        /// <param name="isSnatchPromoPrice">是否采集促销价</param>
        /// <param name="price">店铺价格，范围价格最低值</param>
        /// <param name="num">宝贝数量</param>
        /// <returns></returns>
        private ItemTaobaoEntity GetItemResponsePella2(string onlineKey, int tryNum, bool isSnatchPromoPrice, out string price, out long num)
        {
            ItemTaobaoEntity body = null;
            price = string.Empty;
            num = 0;
            CommonApiClient client = new CommonApiClient();
            try
            {
                string timeStamp = SecurityUtil.GetTimeStamp();
                string url = "http://item-api.example/api/item/detail?num_iid=" + onlineKey + "&timestamp=" + timeStamp + "&sign=" + SecurityUtil.GenSign(timeStamp, "your_app_key", "your_app_secret", onlineKey);
                string resContent = client.Invoke(url, Encoding.GetEncoding("gb2312"), "GET", true, url);

                ItemJsonEntity60 itemJsonEntity = null;
                ProxyJson proxyjson = null;
                try
                {
                    proxyjson = JsonConvert.DeserializeObject<ProxyJson>(resContent);
                    if (proxyjson != null && proxyjson.code == 0 && !string.IsNullOrEmpty(proxyjson.data))
                    {
                        itemJsonEntity = JsonConvert.DeserializeObject<ItemJsonEntity60>(proxyjson.data);
                        resContent = proxyjson.data;
                    }
                }
                catch (Exception)
                {
                    TBLog.WriteLog("本次宝贝代理转内容获取失败，正在等待重试！宝贝内容：" + resContent);
                }

                if (itemJsonEntity != null)
                {
                    body = new ItemTaobaoEntity();
                    body.Body = resContent;
                    body.Data = new Data();
                    body.Data.ItemInfoModel = new ItemInfoModel();
                    body.Data.ItemInfoModel.Title = itemJsonEntity.data.item.title;
                    body.Data.ItemInfoModel.CategoryId = itemJsonEntity.data.item.categoryId;

                    if (itemJsonEntity.data != null && itemJsonEntity.data.props != null && itemJsonEntity.data.props.groupProps != null && itemJsonEntity.data.props.groupProps.Count > 0)
                    {
                        List<Prop> propList = new List<Prop>();
                        if (itemJsonEntity.data.props.groupProps[0].BaseInfo != null && itemJsonEntity.data.props.groupProps[0].BaseInfo.Count > 0)
                        {
                            foreach (var itempropkv in itemJsonEntity.data.props.groupProps[0].BaseInfo)
                            {
                                foreach (var ipropkey in itempropkv.Keys)
                                {
                                    Prop prop = new Prop();
                                    prop.Name = ipropkey;
                                    prop.Value = itempropkv[ipropkey];
                                    propList.Add(prop);
                                }
                            }
                        }
                        body.Data.Props = propList;
                    }
                    if (itemJsonEntity.data != null && itemJsonEntity.data.item != null && itemJsonEntity.data.item.images != null)
                    {
                        List<string> picsPath = new List<string>();
                        foreach (var imgItem in itemJsonEntity.data.item.images)
                        {
                            picsPath.Add(imgItem);
                        }
                        body.Data.ItemInfoModel.picsPath = picsPath;
                    }
                    if (itemJsonEntity.data != null && itemJsonEntity.data.item != null)
                    {
                        body.Data.DescInfo = new DescInfo();
                        body.Data.DescInfo.PcDescUrl = "https://hws.m.taobao.com/cache/desc/5.0/?type=0&id=" + onlineKey + "&item_biz_type=0&language=zh-CN&supportWebp=true";
                    }
                    body.Data.SkuModel = new SkuModel();
                    body.Data.SkuModel.SkuProps = new List<SkuPropMobile>();
                    if (itemJsonEntity.data != null && itemJsonEntity.data.item != null && itemJsonEntity.data.skuBase != null && itemJsonEntity.data.skuBase.props != null)
                    {
                        foreach (var skuprop in itemJsonEntity.data.skuBase.props)
                        {
                            SkuPropMobile sku = new SkuPropMobile();
                            sku.PropName = skuprop.name;
                            sku.PropId = skuprop.pid;
                            sku.Values = new List<Value>();
                            foreach (var value in skuprop.values)
                            {
                                Value v = new Value();
                                v.Name = value.name;
                                v.ValueId = TBDataConvert.ToInt(value.vid);
                                v.ImgUrl = value.image;
                                sku.Values.Add(v);
                            }
                            body.Data.SkuModel.SkuProps.Add(sku);
                        }
                    }
                    bool isTaobao = false;
                    if (itemJsonEntity.data != null && itemJsonEntity.data.item != null && itemJsonEntity.data.item.taobaoPcDescUrl.IndexOf("hitaobao") >= 0)
                    {
                        isTaobao = true;
                    }
                    body.SkuList = GetMobilePromoPriceSkuList(resContent, isTaobao, itemJsonEntity, ref price, ref num);
                    if (itemJsonEntity.data != null && itemJsonEntity.data.apiStack != null && itemJsonEntity.data.apiStack.Count >= 1)
                    {
                        try
                        {
                            var stackInfo = JsonConvert.DeserializeObject<ApiStackEntity60>(itemJsonEntity.data.apiStack[0].value);
                            if (stackInfo != null && stackInfo.delivery != null && !string.IsNullOrEmpty(stackInfo.delivery.PostAge))
                            {
                                if (stackInfo.delivery.PostAge.Split(':').Length == 2)
                                {
                                    body.Data.ItemInfoModel.PostFee = stackInfo.delivery.PostAge.Split(':')[1].Trim().Replace("元", "").Replace("快递", "");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TBLog.WriteLog("运费模板解析json失败！" + ex);
                        }
                    }
                    return body;
                }
                else
                {
                    TBLog.WriteLog("本次内容请求失败，返回内容为：" + resContent);
                }
            }
            catch (Exception ex)
            {
                TBLog.WriteLog("代理商宝贝爬取错误！" + onlineKey);
                TBLog.WriteLog("代理商宝贝爬取错误！error：", ex);
            }

            return body;
        }
        #endregion GetItemResponse
        #region Request request
        /// <summary>
        /// 网页请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="encoding"></param>
        /// <param name="methon"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        private string GetHtmlCode(string url, Encoding encoding, string methon, bool cookie, string Refurl, ref int iTimerequest)
        {
            string result = string.Empty;
            CommonApiClient client = new CommonApiClient();
            System.Net.CookieCollection cookiecoll = new System.Net.CookieCollection();
            if (url.Contains(".taobao.com"))
            {
                System.Net.Cookie cookietb = new System.Net.Cookie("t", "your_t_cookie_value");
                cookietb.Domain = ".taobao.com";
                cookiecoll.Add(cookietb);
            }
            else
            {
                System.Net.Cookie cookietb = new System.Net.Cookie("t", "your_t_cookie_value");
                cookietb.Domain = ".tmall.com";
                cookiecoll.Add(cookietb);
            }

            if (url.Contains(".taobao.com") || url.Contains(".tmall.com"))
            {
                string tbcookiepath = TBAppConfig.CurrentDomainDirectory + "item.config";
                string tbcookiestring = "";
                if (File.Exists(tbcookiepath))
                {
                    try
                    {
                        StreamReader re = new StreamReader(tbcookiepath);
                        tbcookiestring = re.ReadToEnd();
                        re.Close();
                        if (!string.IsNullOrEmpty(tbcookiestring))
                        {
                            cookiecoll = new System.Net.CookieCollection();
                            Cookie cookieitem, cookiemodel;
                            foreach (string tbkey in tbcookiestring.Split(';'))
                            {
                                if (tbkey.Split('=').Length == 2)
                                {
                                    if (url.Contains(".taobao.com"))
                                    {
                                        cookieitem = new System.Net.Cookie(tbkey.Split('=')[0].Trim(), tbkey.Split('=')[1].Trim());
                                        cookieitem.Domain = ".taobao.com";
                                        cookiemodel = cookieitem;
                                        cookiecoll.Add(cookiemodel);
                                    }
                                    else
                                    {
                                        cookieitem = new System.Net.Cookie(tbkey.Split('=')[0].Trim(), tbkey.Split('=')[1].Trim());
                                        cookieitem.Domain = ".tmall.com";
                                        cookiemodel = cookieitem;
                                        cookiecoll.Add(cookiemodel);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            result = client.Invoke(url, encoding, methon, cookie, Refurl, cookiecoll);
            {
                int nLoopindex = 0;
                while (string.IsNullOrEmpty(result) && nLoopindex < 3)
                {
                    nLoopindex++;
                    result = client.Invoke(url, encoding, methon, cookie, Refurl, cookiecoll);
                    System.Threading.Thread.Sleep(1000);
                }
                if (string.IsNullOrEmpty(result))
                {
                    TBLog.WriteLog("本次请求页面内容为空，url：" + url);
                }

                if (!string.IsNullOrEmpty(result) && iTimerequest < 3)
                {
                    if (result.Contains("内部错误，请稍后重试"))
                    {
                        TBLog.WriteLog("本次请求页面内容：" + result);
                        return string.Empty;
                    }
                    if (result.Contains("FAIL_SYS_SESSION_EXPIRED"))
                    {
                        iTimerequest = iTimerequest + 1;
                        System.Threading.Thread.Sleep(iTimerequest * 1000);
                        return GetHtmlCode(url, encoding, methon, cookie, Refurl, ref iTimerequest);
                    }
                }
                return result;
            }
        }
        #endregion Request request

        #region Convert Model
        /// <summary>
        /// 解析响应内容并转化为model
        /// </summary>
        /// <param name="resContent"></param>
        /// <param name="price">价格</param>
        /// <param name="num">数量</param>
        /// <returns></returns>
        private ItemTaobaoEntity TBConvertToModel(string resContent, ref string price, ref long num, bool isSnatchPromoPrice, string onlineKey, ref bool isRestricted)
        {
            if (string.IsNullOrEmpty(resContent))
            {
                return null;
            }
            ItemTaobaoEntity model = null;
            string apiStepValue = string.Empty;
            try
            {
                model = JsonConvert.DeserializeObject<ItemTaobaoEntity>(resContent);
                List<Sku> lstSku = null;
                if (model.Data != null && model.Data.SkuModel != null)
                {
                    if (model.Data.ApiStack != null && model.Data.ApiStack.Count > 0)
                    {
                        apiStepValue = model.Data.ApiStack[0].Value;
                    }
                    if (string.IsNullOrEmpty(apiStepValue) && model.Data.Extras != null)
                    {
                        apiStepValue = model.Data.Extras.DefDyn;
                    }
                    bool isTaobao = false;
                    if (model.Data.ItemInfoModel != null && !string.IsNullOrEmpty(model.Data.ItemInfoModel.ItemUrl) && model.Data.ItemInfoModel.ItemUrl.Contains("hitaobao"))
                    {
                        isTaobao = true;
                    }
                    lstSku = GetSkuListMobile(resContent, apiStepValue, model.Data.SkuModel, ref price, ref num, isSnatchPromoPrice);
                    if (model.Data.ItemInfoModel != null && !string.IsNullOrEmpty(model.Data.ItemInfoModel.ItemId))
                    {
                        if (isSnatchPromoPrice)
                        {
                            lstSku = GetMobilePromoPriceSkuList(model.Data.ItemInfoModel.ItemId, lstSku, ref price, ref num, isSnatchPromoPrice, isTaobao);
                        }
                    }
                    model.SkuList = lstSku;
                }
                price = GetPriceMobile(lstSku, resContent, isSnatchPromoPrice, price, model.Data.ItemInfoModel.ItemId);
                num = NumSum(lstSku, resContent);
            }
            catch (Exception ex)
            {
                TBLog.WriteLog("解析宝贝内容JSON过程出错，可加QQ12345678讨论，宝贝内容:" + resContent, ex);
                if (resContent.Contains("F_SHARE_10000_10001_getDetail_E") || resContent.Contains("台式机哈哈") || resContent.Contains("F_SHARE_10000_10003_getDetail") || resContent.Contains("504 Gateway Time-out"))
                {
                    isRestricted = true;
                    return null;
                }
                resContent = FormatResContentEntity(onlineKey);
                try
                {
                    model = JsonConvert.DeserializeObject<ItemTaobaoEntity>(resContent);
                }
                catch
                {
                    isRestricted = true;
                    return null;
                }
                List<Sku> lstSku = null;
                if (model.Data != null && model.Data.SkuModel != null)
                {
                    if (model.Data.ApiStack != null && model.Data.ApiStack.Count > 0)
                    {
                        apiStepValue = model.Data.ApiStack[0].Value;
                    }
                    else if (model.Data.Extras != null)
                    {
                        apiStepValue = model.Data.Extras.DefDyn;
                    }
                    bool isTaobao = false;
                    if (model.Data.ItemInfoModel != null && !string.IsNullOrEmpty(model.Data.ItemInfoModel.ItemUrl) && model.Data.ItemInfoModel.ItemUrl.Contains("hitaobao"))
                    {
                        isTaobao = true;
                    }
                    lstSku = GetSkuListMobile(resContent, apiStepValue, model.Data.SkuModel, ref price, ref num, isSnatchPromoPrice);
                    if (model.Data.ItemInfoModel != null && !string.IsNullOrEmpty(model.Data.ItemInfoModel.ItemId))
                    {
                        if (isSnatchPromoPrice)
                        {
                            lstSku = GetMobilePromoPriceSkuList(model.Data.ItemInfoModel.ItemId, lstSku, ref price, ref num, isSnatchPromoPrice, isTaobao);
                        }
                    }
                    model.SkuList = lstSku;
                }
                price = GetPriceMobile(lstSku, resContent, isSnatchPromoPrice, price, model.Data.ItemInfoModel.ItemId);
                num = NumSum(lstSku, resContent);
                return model;
            }
            return model;
        }

        /// <summary>
        /// 获取Pella宝贝URL返回内容
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string FormatResContentEntity(string key)
        {
            string url = "https://hws.m.taobao.com/cache/wdetail/5.0/?id=" + key;
            string result = string.Empty;
            HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create(UrlUtil.SiteUrl(url));
            httpWebReq.Timeout = 30000;
            httpWebReq.Method = "GET";
            httpWebReq.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/538.1 (KHTML, like Gecko) Chrome/53.0.3289.2 Safari/538.1";
            httpWebReq.Headers.Add("Accept-Encoding", "gzip, deflate");
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebReq.GetResponse();
            if (httpWebResponse.ContentEncoding.ToLower() == "gzip")
            {
                using (Stream stream = httpWebResponse.GetResponseStream())
                {
                    using (var zipStream = new GZipStream(stream, CompressionMode.Decompress))
                    using (var reader = new StreamReader(zipStream, Encoding.UTF8))
                        result = reader.ReadToEnd();
                }
            }
            else
            {
                using (Stream stream = httpWebResponse.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream, Encoding.Default))
                        result = reader.ReadToEnd();
                }
            }
            return result;
        }
        #endregion Convert Model

        #region change price
        /// <summary>
        /// 调整到正常价格
        /// </summary>
        /// <param name="lstSku">skulist</param>
        /// <param name="responseContent">宝贝详情</param>
        /// <param name="isSnatchPromoPrice">是否采集促销价</param>
        /// <returns>价格</returns>
        private string GetPriceMobile(List<Sku> lstSku, string responseContent, bool isSnatchPromoPrice, string oPric, string itemId)
        {
            return GetPriceMobile(lstSku, responseContent, isSnatchPromoPrice, oPric, itemId, string.Empty);
        }

        /// <summary>
        /// 调整到正常价格
        /// </summary>
        /// <param name="lstSku">skulist</param>
        /// <param name="responseContent">宝贝详情</param>
        /// <param name="isSnatchPromoPrice">是否采集促销价</param>
        /// <param name="itemContent">已获取的宝贝内容</param>
        /// <returns>价格</returns>
        private string GetPriceMobile(List<Sku> lstSku, string responseContent, bool isSnatchPromoPrice, string oPric, string itemId, string itemContent)
        {
            string parToken = @"(?<=""price"":)[^""]*";
            Regex regex = new Regex(parToken);
            Match match = regex.Match(responseContent);
            if (match != null && match.Success)
            {
                responseContent = match.Value;
            }
            string price = string.Empty;
            decimal MinSalePrice = 0;
            if (lstSku != null && lstSku.Count > 0)
            {
                foreach (Sku sku in lstSku)
                {
                    if (string.IsNullOrEmpty(price))
                    {
                        price = sku.Price;
                    }
                    else
                    {
                        if (TBDataConvert.ToDecimal(price) > TBDataConvert.ToDecimal(sku.Price))
                        {
                            price = sku.Price;
                        }
                    }
                }
            }
            else
            {
                price = oPric;
            }
            if (TBDataConvert.ToDecimal(price) <= 0)
            {
                string promoPricePattern = @"""priceText"":""(.*?)""";
                Regex regProPri = new Regex(promoPricePattern);
                MatchCollection mcProPri = regProPri.Matches(responseContent);
                if (mcProPri != null && mcProPri.Count > 0)
                {
                    foreach (Match mh in mcProPri)
                    {
                        if (!isSnatchPromoPrice)
                        {
                            if (MinSalePrice == 0)
                            {
                                MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                            }
                            else
                            {
                                if (TBDataConvert.ToDecimal(MinSalePrice) < TBDataConvert.ToDecimal(TBDataConvert.ToDecimal(mh.Groups[1].Value)))
                                {
                                    MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                                }
                            }
                        }
                        else
                        {
                            if (MinSalePrice == 0)
                            {
                                MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                            }
                            else
                            {
                                if (TBDataConvert.ToDecimal(MinSalePrice) > TBDataConvert.ToDecimal(TBDataConvert.ToDecimal(mh.Groups[1].Value)))
                                {
                                    MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                                }
                            }
                        }

                    }
                }
                price = TBDataConvert.ToString(MinSalePrice);
                if (price == "0")
                {
                    int tryNum = 1;
                    string url = "https://item.taobao.com/item.htm?id=" + itemId + "";
                    url = Uri.EscapeDataString(url);
                    string codeurl = "http://proxy.example/utilsapi/proxy?codeurl=" + url;
                    string content = "";
                    if (string.IsNullOrEmpty(itemContent))
                    {
                        content = GetHtmlCode(codeurl, Encoding.GetEncoding("gb2312"), "GET", true, codeurl, ref tryNum);
                    }
                    else
                    {
                        content = itemContent;
                    }
                    string promoPricePatternFinal = @"""priceText"":""(.*?)""";
                    Regex regPropricep = new Regex(promoPricePatternFinal);
                    MatchCollection mcPropricep = regPropricep.Matches(content);
                    if (mcPropricep != null && mcPropricep.Count > 0)
                    {
                        foreach (Match mh in mcPropricep)
                        {
                            if (!isSnatchPromoPrice)
                            {
                                if (MinSalePrice == 0)
                                {
                                    MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                                }
                                else
                                {
                                    if (TBDataConvert.ToDecimal(MinSalePrice) < TBDataConvert.ToDecimal(TBDataConvert.ToDecimal(mh.Groups[1].Value)))
                                    {
                                        MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                                    }
                                }
                            }
                            else
                            {
                                if (MinSalePrice == 0)
                                {
                                    MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                                }
                                else
                                {
                                    if (TBDataConvert.ToDecimal(MinSalePrice) > TBDataConvert.ToDecimal(TBDataConvert.ToDecimal(mh.Groups[1].Value)))
                                    {
                                        MinSalePrice = TBDataConvert.ToDecimal(mh.Groups[1].Value);
                                    }
                                }
                            }

                        }
                    }
                    price = TBDataConvert.ToString(MinSalePrice);
                }
            }
            return price;
        }


        /// <summary>
        /// 返回价格数量
        /// </summary>
        /// <param name="lstSku">skulist</param>
        /// <param name="responseContent">宝贝详情</param>
        /// <returns>数量</returns>
        private long NumSum(List<Sku> lstSku, string responseContent)
        {
            long num = 0;
            if (lstSku != null && lstSku.Count > 0)
            {
                foreach (Sku sku in lstSku)
                {
                    num += sku.Quantity;
                }
            }
            if (num <= 0)
            {
                string parAttr = @"(?<=,quantity:)([^}]{0,})";
                Regex rAttr = new Regex(parAttr);
                Match mAttr = rAttr.Match(responseContent);
                if (mAttr != null && mAttr.Success && !string.IsNullOrEmpty(mAttr.Groups[1].Value))
                {
                    num = TBDataConvert.ToLong(mAttr.Groups[1].Value);
                }
            }
            return num;
        }
        #endregion

        #region GetSkuRelevent
        /// <summary>
        /// 获取手机端促销价
        /// </summary>
        /// <param name="itemId">宝贝id</param>
        /// <param name="skuList">sku列表</param>
        /// <param name="price">价格</param>
        /// <param name="num">数量</param>
        /// <param name="isSnatchpromoPrice">是否爬取促销价格</param>
        /// <param name="isTaobao">是否为天猫</param>
        /// <returns>skulist</returns>
        public List<Sku> GetMobilePromoPriceSkuList(string itemId, List<Sku> skuList, ref string price, ref long num, bool isSnatchpromoPrice, bool isTaobao)
        {
            price = string.Empty;
            int tryNum = 1;
            long skuNum = 0;
            if (string.IsNullOrEmpty(itemId))
            {
                return skuList;
            }
            string news = "https://item.taobao.com/item.htm?id=" + itemId + "";
            news = Uri.EscapeDataString(news);
            string codeurl = "http://proxy.example/utilsapi/proxy?codeurl=" + news;
            string promotionPricePacketlt = GetHtmlCode(codeurl, Encoding.GetEncoding("gb2312"), "GET", true, codeurl, ref tryNum);
            if (string.IsNullOrEmpty(promotionPricePacketlt))
            {
                int i = 0;
                do
                {
                    if (string.IsNullOrEmpty(promotionPricePacketlt))
                    {
                        i = i + 1;
                        tryNum = 1;
                        promotionPricePacketlt = GetHtmlCode(codeurl, Encoding.GetEncoding("gb2312"), "GET", true, codeurl, ref tryNum);
                    }
                    else
                    {
                        i = 3;
                    }
                } while (i < 3);
            }
            Dictionary<string, Sku2Info> dicSkuInfoPC = new Dictionary<string, Sku2Info>();
            Dictionary<string, Sku2Info_T> dicSkuInfoMobile = new Dictionary<string, Sku2Info_T>();
            if (!string.IsNullOrEmpty(promotionPricePacketlt))
            {
                Regex reg = null;
                string pattern = @"({.*})";
                if (isTaobao)
                {

                    reg = new Regex(pattern);
                    Match m = reg.Match(promotionPricePacketlt);
                    if (m != null && m.Groups[1].Success && !string.IsNullOrEmpty(m.Groups[1].Value))
                    {
                        string json = m.Groups[1].Value.Replace("\\", string.Empty) + ";}";
                        ItemTaobaoSkuCore itemTaobaoSkuCore = JsonConvert.DeserializeObject<ItemTaobaoSkuCore>(json);
                        dicSkuInfoPC = itemTaobaoSkuCore.sku2Info;
                    }
                }
                else
                {
                    pattern = @"({.*})";
                    reg = new Regex(pattern, RegexOptions.IgnoreCase);
                    Match m = reg.Match(promotionPricePacketlt);
                    if (m != null && m.Success && !string.IsNullOrEmpty(m.Groups[1].Value))
                    {
                        string tgoldStr = m.Groups[1].Value.Replace("\\", string.Empty);
                        if (!string.IsNullOrEmpty(tgoldStr))
                        {
                            if (tgoldStr.Contains("HTAO_SKU"))
                            {
                                reg = new Regex("(.*)(;HTAO_SKU_NOT_PROMOTION_L)(.*)", RegexOptions.IgnoreCase);
                                tgoldStr = reg.Replace(tgoldStr, string.Empty);
                            }
                            pattern = @"((?<=\w+:{)((?<!{).)*?})";
                            reg = new Regex(pattern, RegexOptions.IgnoreCase);
                            MatchCollection mTgold = reg.Matches(tgoldStr);
                            if (mTgold != null && mTgold.Count > 0)
                            {
                                foreach (Match mTg in mTgold)
                                {
                                    if (mTg != null && mTg.Success && !string.IsNullOrEmpty(mTg.Groups[1].Value))
                                    {
                                        string key = TBDataConvert.ToString(mTg.Groups[2].Value);
                                        if (!string.IsNullOrEmpty(key))
                                        {
                                            reg = new Regex("{\"price\":(.*?),.*?}", RegexOptions.IgnoreCase);
                                            Match rm = reg.Match(key);
                                            if (rm != null && rm.Success)
                                            {
                                                Sku2Info_T rskuinfo = new Sku2Info_T();
                                                rskuinfo.price = new Price();
                                                rskuinfo.price.priceText = TBDataConvert.ToString(rm.Groups[1].Value);
                                                rskuinfo.quantity = TBDataConvert.ToString(rm.Groups[2].Value);
                                                dicSkuInfoMobile[TBDataConvert.ToString(mTg.Groups[1].Value)] = rskuinfo;
                                            }
                                            else
                                            {
                                                reg = new Regex("{\\\"price\\\":(.*?)}", RegexOptions.IgnoreCase);
                                                rm = reg.Match(key);
                                                if (rm != null && rm.Success)
                                                {
                                                    Sku2Info_T rskuinfo = new Sku2Info_T();
                                                    rskuinfo.price = new Price();
                                                    rskuinfo.price.priceText = TBDataConvert.ToString(rm.Groups[1].Value);
                                                    rskuinfo.quantity = TBDataConvert.ToString(rm.Groups[2].Value);
                                                    dicSkuInfoMobile[TBDataConvert.ToString(mTg.Groups[1].Value)] = rskuinfo;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (skuList != null && skuList.Count > 0)
            {
                for (int i = 0; i < skuList.Count; i++)
                {
                    if (isTaobao)
                    {
                        if (dicSkuInfoPC != null && dicSkuInfoPC.Count > 0)
                        {
                            if (dicSkuInfoPC.ContainsKey(skuList[i].SkuId.ToString()))
                            {
                                Sku2Info sk = dicSkuInfoPC[skuList[i].SkuId.ToString()];
                                decimal newPrice = TBDataConvert.ToDecimal(sk.price.priceText);
                                decimal orgPrice = TBDataConvert.ToDecimal(skuList[i].Price);
                                if (newPrice > 0)
                                {
                                    skuList[i].Price = System.Math.Round(newPrice, 2).ToString();
                                    skuList[i].Quantity = TBDataConvert.ToLong(sk.quantity);
                                    if (string.IsNullOrEmpty(price))
                                    {
                                        price = skuList[i].Price;
                                    }
                                    else
                                    {
                                        if (Convert.ToDecimal(price) > Convert.ToDecimal(skuList[i].Price))
                                        {
                                            price = skuList[i].Price;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dicSkuInfoMobile != null && dicSkuInfoMobile.Count > 0)
                        {
                            if (dicSkuInfoMobile.ContainsKey(skuList[i].SkuId.ToString()))
                            {
                                Sku2Info_T sk = dicSkuInfoMobile[skuList[i].SkuId.ToString()];
                                decimal newPrice = TBDataConvert.ToDecimal(sk.price.priceText);
                                decimal orgPrice = TBDataConvert.ToDecimal(skuList[i].Price);
                                if (newPrice < orgPrice)
                                {
                                    skuList[i].Price = System.Math.Round(newPrice, 2).ToString();
                                    skuList[i].Quantity = TBDataConvert.ToLong(sk.quantity);
                                    if (string.IsNullOrEmpty(price))
                                    {
                                        price = sk.price.priceText;
                                    }
                                    if (Convert.ToDecimal(price) > Convert.ToDecimal(newPrice))
                                    {
                                        price = skuList[i].Price;
                                    }
                                }
                            }
                        }
                    }
                    skuNum = skuNum + skuList[i].Quantity;
                }
            }
            else
            {
                if (dicSkuInfoPC.ContainsKey("-1"))
                {
                    Sku2Info sk = dicSkuInfoPC["-1"];
                    price = sk.price.priceText;
                    skuNum = TBDataConvert.ToLong(sk.quantity);
                }
                else if (dicSkuInfoMobile.ContainsKey("-1"))
                {
                    Sku2Info_T sk = dicSkuInfoMobile["-1"];
                    price = sk.price.priceText;
                    skuNum = TBDataConvert.ToLong(sk.quantity);
                }
            }
            num = skuNum;
            return skuList;
        }


        /// <summary>
        /// 获取手机端促销价
        /// </summary>
        /// <param name="newResContent">宝贝内容</param>
        /// <param name="isTaobao">是否为天猫</param>
        /// <param name="itemJsonEntity60">宝贝实体</param>
        /// <param name="price">价格</param>
        /// <param name="num">数量</param>
        /// <returns>skulist</returns>
        public List<Sku> GetMobilePromoPriceSkuList(string newResContent, bool isTaobao, ItemJsonEntity60 itemJsonEntity60, ref string price, ref long num)
        {
            price = "";
            num = 0;
            long skuNum = 0;
            Dictionary<string, Sku2Info> dicSkuInfoPC = new Dictionary<string, Sku2Info>();
            Dictionary<string, Sku2Info_T> dicSkuInfoMobile = new Dictionary<string, Sku2Info_T>();
            if (!string.IsNullOrEmpty(newResContent))
            {
                Regex reg = null;
                string pattern = @"({.*})";
                if (isTaobao)
                {

                    reg = new Regex(pattern);
                    Match m = reg.Match(newResContent);
                    if (m != null && m.Groups[1].Success && !string.IsNullOrEmpty(m.Groups[1].Value))
                    {
                        string json = m.Groups[1].Value.Replace("\\", string.Empty) + ";}";
                        ItemTaobaoSkuCore itemTaobaoSkuCore = JsonConvert.DeserializeObject<ItemTaobaoSkuCore>(json);
                        dicSkuInfoPC = itemTaobaoSkuCore.sku2Info;
                    }
                    if (itemJsonEntity60 != null && itemJsonEntity60.data != null && itemJsonEntity60.data.skuBase != null && itemJsonEntity60.data.skuBase.skus != null)
                    {
                        foreach (var skus in itemJsonEntity60.data.skuBase.skus)
                        {
                            if (!dicSkuInfoPC.ContainsKey(skus.skuId))
                            {
                                JObject jobj = (JObject)JsonConvert.DeserializeObject(itemJsonEntity60.data.mockData);
                                if (jobj["skuCore"] != null && jobj["skuCore"]["sku2info"] != null && jobj["skuCore"]["sku2info"][skus.skuId] != null && jobj["skuCore"]["sku2info"][skus.skuId]["price"] != null)
                                {
                                    Sku2Info bct = new Sku2Info();
                                    bct.price = new SkuCorePrice();
                                    bct.price.priceText = TBDataConvert.ToString(jobj["skuCore"]["sku2info"][skus.skuId]["price"]["priceText"]);
                                    bct.price.priceTitle = TBDataConvert.ToString(jobj["skuCore"]["sku2info"][skus.skuId]["price"]["priceTitle"]);
                                    bct.price.priceMoney = TBDataConvert.ToString(jobj["skuCore"]["sku2info"][skus.skuId]["price"]["priceMoney"]);
                                    bct.quantity = "0";
                                    dicSkuInfoPC.Add(skus.skuId, bct);
                                }

                            }
                        }
                    }
                }
                else
                {
                    pattern = @"({.*})";
                    reg = new Regex(pattern, RegexOptions.IgnoreCase);
                    Match m = reg.Match(newResContent);
                    if (m != null && m.Success && !string.IsNullOrEmpty(m.Groups[1].Value))
                    {
                        string tgoldStr = m.Groups[1].Value.Replace("\\", string.Empty);
                        if (!string.IsNullOrEmpty(tgoldStr))
                        {
                            if (tgoldStr.Contains("HTAO_SKU"))
                            {
                                reg = new Regex("(.*)(;HTAO_SKU_NOT_PROMOTION_L)(.*)", RegexOptions.IgnoreCase);
                                tgoldStr = reg.Replace(tgoldStr, string.Empty);
                            }
                            pattern = @"((?<=\w+:{)((?<!{).)*?})";
                            reg = new Regex(pattern, RegexOptions.IgnoreCase);
                            MatchCollection mTgold = reg.Matches(tgoldStr);
                            if (mTgold != null && mTgold.Count > 0)
                            {
                                foreach (Match mTg in mTgold)
                                {
                                    if (mTg != null && mTg.Success && !string.IsNullOrEmpty(mTg.Groups[1].Value))
                                    {
                                        string key = TBDataConvert.ToString(mTg.Groups[2].Value);
                                        if (!string.IsNullOrEmpty(key))
                                        {
                                            reg = new Regex("{\"price\":(.*?),.*?}", RegexOptions.IgnoreCase);
                                            Match rm = reg.Match(key);
                                            if (rm != null && rm.Success)
                                            {
                                                Sku2Info_T rskuinfo = new Sku2Info_T();
                                                rskuinfo.price = new Price();
                                                rskuinfo.price.priceText = TBDataConvert.ToString(rm.Groups[1].Value);
                                                rskuinfo.quantity = TBDataConvert.ToString(rm.Groups[2].Value);
                                                dicSkuInfoMobile[TBDataConvert.ToString(mTg.Groups[1].Value)] = rskuinfo;
                                            }
                                            else
                                            {
                                                reg = new Regex("{\\\"price\\\":(.*?)}", RegexOptions.IgnoreCase);
                                                rm = reg.Match(key);
                                                if (rm != null && rm.Success)
                                                {
                                                    Sku2Info_T rskuinfo = new Sku2Info_T();
                                                    rskuinfo.price = new Price();
                                                    rskuinfo.price.priceText = TBDataConvert.ToString(rm.Groups[1].Value);
                                                    rskuinfo.quantity = TBDataConvert.ToString(rm.Groups[2].Value);
                                                    dicSkuInfoMobile[TBDataConvert.ToString(mTg.Groups[1].Value)] = rskuinfo;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            List<Sku> lstSku = new List<Sku>();
            if (itemJsonEntity60.data.skuBase.skus != null)
            {
                foreach (var sk in itemJsonEntity60.data.skuBase.skus)
                {
                    Sku skun = new Sku();
                    skun.Properties = sk.propPath;
                    skun.SkuId = TBDataConvert.ToLong(sk.skuId);
                    string propertiesName = string.Empty;
                    //propPath":"1627207:75055144"
                    string[] lstPro = sk.propPath.Split(';');
                    foreach (string pro in lstPro)
                    {
                        if (!string.IsNullOrEmpty(pro))
                        {
                            if (pro.Split(':').Length == 2)
                            {
                                string propid = pro.Split(':')[0];
                                string vid = pro.Split(':')[1];
                                foreach (var p in itemJsonEntity60.data.skuBase.props)
                                {
                                    if (p.pid == propid)
                                    {
                                        string pname = p.name;
                                        bool isDone = false;
                                        foreach (var v in p.values)
                                        {
                                            if (v.vid == vid)
                                            {
                                                string vname = v.name;
                                                propertiesName = propertiesName + propid + ":" + vid + ":" + pname + ":" + vname + ";";
                                                isDone = true;
                                                break;
                                            }
                                        }
                                        if (isDone)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    skun.PropertiesName = propertiesName.Trim(';');
                    lstSku.Add(skun);
                }
            }
            if (lstSku != null && lstSku.Count > 0)
            {
                for (int i = 0; i < lstSku.Count; i++)
                {
                    if (isTaobao)
                    {
                        if (dicSkuInfoPC != null && dicSkuInfoPC.Count > 0)
                        {
                            if (dicSkuInfoPC.ContainsKey(lstSku[i].SkuId.ToString()))
                            {
                                Sku2Info sk = dicSkuInfoPC[lstSku[i].SkuId.ToString()];
                                decimal newPrice = TBDataConvert.ToDecimal(sk.price.priceText);
                                decimal orgPrice = TBDataConvert.ToDecimal(lstSku[i].Price);
                                if (newPrice > 0)
                                {
                                    lstSku[i].Price = System.Math.Round(newPrice, 2).ToString();
                                    lstSku[i].Quantity = TBDataConvert.ToLong(sk.quantity);
                                    if (string.IsNullOrEmpty(price))
                                    {
                                        price = lstSku[i].Price;
                                    }
                                    else
                                    {
                                        if (Convert.ToDecimal(price) > Convert.ToDecimal(lstSku[i].Price))
                                        {
                                            price = lstSku[i].Price;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dicSkuInfoMobile != null && dicSkuInfoMobile.Count > 0)
                        {
                            if (dicSkuInfoMobile.ContainsKey(lstSku[i].SkuId.ToString()))
                            {
                                Sku2Info_T sk = dicSkuInfoMobile[lstSku[i].SkuId.ToString()];
                                decimal newPrice = TBDataConvert.ToDecimal(sk.price.priceText);
                                decimal orgPrice = TBDataConvert.ToDecimal(lstSku[i].Price);
                                if (newPrice < orgPrice || orgPrice == 0)
                                {
                                    lstSku[i].Price = System.Math.Round(newPrice, 2).ToString();
                                    lstSku[i].Quantity = TBDataConvert.ToLong(sk.quantity);
                                    if (string.IsNullOrEmpty(price))
                                    {
                                        price = sk.price.priceText;
                                    }
                                    if (Convert.ToDecimal(price) > Convert.ToDecimal(newPrice))
                                    {
                                        price = lstSku[i].Price;
                                    }
                                }
                            }
                        }
                    }
                    skuNum = skuNum + lstSku[i].Quantity;
                }
            }
            else
            {
                if (dicSkuInfoPC.ContainsKey("-1"))
                {
                    Sku2Info sk = dicSkuInfoPC["-1"];
                    price = sk.price.priceText;
                    skuNum = TBDataConvert.ToLong(sk.quantity);
                }
                else if (dicSkuInfoMobile.ContainsKey("-1"))
                {
                    Sku2Info_T sk = dicSkuInfoMobile["-1"];
                    price = sk.price.priceText;
                    skuNum = TBDataConvert.ToLong(sk.quantity);
                }
            }
            num = skuNum;
            return lstSku;
        }

        /// <summary>
        /// 获取SKU
        /// </summary>
        /// <param name="orResponseContent">响应内容</param>
        /// <param name="responseContent">价格内容</param>
        /// <param name="skuModel">SKU模型</param>
        /// <returns>sku集合</returns>
        private List<Sku> GetSkuListMobile(string orResponseContent, string responseContent, SkuModel skuModel, ref string price, ref long num, bool isSnatchpromoPrice)
        {
            List<Sku> lstSku = new List<Sku>();
            try
            {
                Dictionary<string, string> dicPriceUnits = new Dictionary<string, string>();
                Dictionary<string, string> dicSkuProperties = new Dictionary<string, string>();
                bool isMember = false;
                string memberValue = string.Empty;
                if (skuModel != null && skuModel.SkuProps != null && skuModel.SkuProps.Count > 0)
                {
                    string key = string.Empty;
                    string val = string.Empty;
                    foreach (SkuPropMobile prop in skuModel.SkuProps)
                    {
                        if (prop.Values != null && prop.Values.Count > 0 && !string.IsNullOrEmpty(prop.PropId) && !string.IsNullOrEmpty(prop.PropName))
                        {
                            if (prop.PropName == "尺码" && prop.PropId.IndexOf('-') > -1)
                            {
                                memberValue = prop.PropId;
                                prop.PropId = "2675-5926";
                                isMember = true;
                            }
                            foreach (Value val2 in prop.Values)
                            {
                                if (val2.ValueId != 0 && !string.IsNullOrEmpty(val2.Name))
                                {
                                    key = prop.PropId + ":" + val2.ValueId;
                                    val = prop.PropId + ":" + val2.ValueId + ":" + prop.PropName + ":" + val2.Name;
                                    dicSkuProperties[key] = val;
                                }
                            }
                        }
                    }
                }
                string propsPattern = @"""skus"":{(.*?)}";
                Regex regProp = new Regex(propsPattern);
                Match mProp = regProp.Match(orResponseContent);
                if (mProp != null && mProp.Success && !string.IsNullOrEmpty(mProp.Groups[1].Value))
                {
                    string skuIdPattern = @"""(\d+)"":(\[(.*?)\])";
                    Regex regSkuById = new Regex(skuIdPattern);
                    MatchCollection mcSkuById = regSkuById.Matches(mProp.Groups[1].Value);
                    if (mcSkuById != null && mcSkuById.Count > 0)
                    {
                        foreach (Match ms in mcSkuById)
                        {
                            if (ms != null && ms.Success && !string.IsNullOrEmpty(ms.Groups[2].Value) && !string.IsNullOrEmpty(ms.Groups[1].Value))
                            {
                                string sid = ms.Groups[1].Value;
                                string value = ms.Groups[2].Value;
                                if (isMember)
                                {
                                    value = value.Replace(memberValue + ":", "2675:5926");
                                }
                                dicPriceUnits[sid] = value;
                            }
                        }
                    }
                }
                string promoPricePattern = @"""(\w*)"":({(.*?)},(.*?)""quantity"":(\d+))";
                Regex regProPri = new Regex(promoPricePattern);
                MatchCollection mcProPri = regProPri.Matches(responseContent);
                if (mcProPri != null && mcProPri.Count > 0)
                {
                    string skuId = string.Empty;
                    string parJson = string.Empty;
                    string properties = string.Empty;
                    string propertiestmall = string.Empty;
                    Sku sku = null;
                    decimal MinSalePrice = 0;
                    foreach (Match mh in mcProPri)
                    {
                        if (mh != null && mh.Success && !string.IsNullOrEmpty(mh.Groups[1].Value) && !string.IsNullOrEmpty(mh.Groups[2].Value))
                        {
                            skuId = mh.Groups[1].Value;
                            parJson = mh.Groups[2].Value;
                            PriceUnitsEntity priceUnits = JsonConvert.DeserializeObject<PriceUnitsEntity>(parJson);

                            if (priceUnits != null && !string.IsNullOrEmpty(skuId))
                            {
                                sku = new Sku();
                                if (dicPriceUnits.ContainsKey(skuId))
                                {
                                    properties = dicPriceUnits[skuId];
                                    sku.Properties = properties;
                                    propertiestmall = properties;
                                    if (!string.IsNullOrEmpty(properties))
                                    {
                                        string[] lstPropTmall = properties.Split(';');
                                        if (lstPropTmall != null && lstPropTmall.Length > 0)
                                        {
                                            for (int i = 0; i < lstPropTmall.Length; i++)
                                            {
                                                if (dicSkuProperties.ContainsKey(lstPropTmall[i]))
                                                {
                                                    propertiestmall = propertiestmall.Replace(lstPropTmall[i], dicSkuProperties[lstPropTmall[i]]);
                                                }
                                            }
                                        }
                                        sku.PropertiesName = propertiestmall;
                                    }

                                    if (priceUnits.PriceUnits != null && priceUnits.PriceUnits.Count > 0)
                                    {
                                        decimal promotionPrice = 0;
                                        if (isSnatchpromoPrice)
                                        {
                                            promotionPrice = Convert.ToDecimal(priceUnits.PriceUnits[0].Price);
                                            foreach (var unit in priceUnits.PriceUnits)
                                            {
                                                if (Convert.ToDecimal(unit.Price) < promotionPrice)
                                                {
                                                    promotionPrice = Convert.ToDecimal(unit.Price);
                                                }
                                            }
                                            if (promotionPrice < 0)
                                            {
                                                if (MinSalePrice <= 0)
                                                {
                                                    foreach (Match mshj in mcProPri)
                                                    {
                                                        PriceUnitsEntity PriceUnitjson = JsonConvert.DeserializeObject<PriceUnitsEntity>(mshj.Groups[2].Value);
                                                        decimal PromotionPricej = 0;
                                                        if (PriceUnitjson.PriceUnits != null && PriceUnitjson.PriceUnits.Count > 0)
                                                        {
                                                            PromotionPricej = Convert.ToDecimal(PriceUnitjson.PriceUnits[0].Price);
                                                            foreach (var unit in PriceUnitjson.PriceUnits)
                                                            {
                                                                if (Convert.ToDecimal(unit.Price) < PromotionPricej || PromotionPricej < 0)
                                                                {
                                                                    PromotionPricej = Convert.ToDecimal(unit.Price);
                                                                }
                                                            }
                                                        }
                                                        if (MinSalePrice <= 0)
                                                        {
                                                            MinSalePrice = PromotionPricej;
                                                        }
                                                        else
                                                        {
                                                            if (MinSalePrice > PromotionPricej)
                                                            {
                                                                MinSalePrice = PromotionPricej;
                                                            }
                                                        }
                                                    }
                                                }
                                                promotionPrice = MinSalePrice;
                                            }
                                        }
                                        else
                                        {
                                            promotionPrice = Convert.ToDecimal(priceUnits.PriceUnits[0].Price);
                                            foreach (var unit in priceUnits.PriceUnits)
                                            {
                                                if (Convert.ToDecimal(unit.Price) > promotionPrice)
                                                {
                                                    promotionPrice = Convert.ToDecimal(unit.Price);
                                                }
                                            }
                                        }
                                        sku.Price = Convert.ToString(promotionPrice);
                                        sku.Created = DateTime.Now.ToString("yyyy-MM-dd");
                                        sku.Modified = DateTime.Now.ToString("yyyy-MM-dd");

                                        sku.SkuId = Convert.ToInt64(skuId);
                                        sku.Quantity = Convert.ToInt64(priceUnits.Quantity);
                                        num = num + sku.Quantity;
                                        if (string.IsNullOrEmpty(price))
                                        {
                                            price = sku.Price;
                                        }
                                        else
                                        {
                                            if (Convert.ToDecimal(price) > Convert.ToDecimal(sku.Price))
                                            {
                                                price = sku.Price;
                                            }
                                        }
                                        lstSku.Add(sku);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TBLog.WriteLog(ex);
            }
            return lstSku;
        }
        #endregion GetSkuRelevent
        #region other
        /// <summary>
        /// 格式化响应内容
        /// </summary>
        /// <param name="resContent"></param>
        /// <returns></returns>
        private string FormatResContent(string resContent)
        {
            string parToken = @"\(({.*)";
            Regex regex = new Regex(parToken);
            Match match = regex.Match(resContent);
            string result = string.Empty;
            if (match != null && match.Success)
            {
                result = match.Groups[1].Value.ToString();
            }
            bool bReturn = true;
            if (result == "{\"ret\":[\"SUCCESS::调用成功\"]")
            {
                parToken = @"""quantity"":(\d+)";
                regex = new Regex(parToken);
                Match mr = regex.Match(resContent);
                if (mr != null && mr.Success)
                {
                    int inum = TBDataConvert.ToInt(mr.Groups[1].Value.ToString());
                    if (inum <= 0)
                    {
                        bReturn = false;
                    }
                }
            }
            if (match != null && match.Success)
            {
                if (result == "{\"ret\":[\"SUCCESS::调用成功\"]")
                {
                    if (bReturn)
                    {
                        return "{\"ret\":[\"SUCCESS::调用成功\"]}";
                    }
                }
                return "宝贝已经下架";
            }
            else
            {
                return "{\"ret\":[\"SUCCESS::调用成功\"]}";
            }
        }
        #endregion other

    }
}
