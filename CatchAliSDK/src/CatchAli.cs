using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using System.Data;
using Newtonsoft.Json;
namespace CatchAliSDK
{
    public class CatchAli
    {
      #region Alibaba
        public ItemAlibabaEntity GetItemResponse(string onlineKey, string url)
        {

            if (!string.IsNullOrEmpty(onlineKey))
            {
                ItemAlibabaEntity itemAlibabaEntity = null;
                string responsePcContent = string.Empty;
                string htmlResult = string.Empty;
                //通过解析query_offer_detail.htm页面上使用的接口数据来获取内容
                itemAlibabaEntity = GetItemAlibabaEntityByOnlinekey(onlineKey, ref responsePcContent);
                //获取类目id
                if (!string.IsNullOrEmpty(responsePcContent))
                {
                    Regex reg = new Regex(@"(?is)'catid':'(?<categryId>.*?)',", RegexOptions.IgnoreCase);
                    Match match = reg.Match(responsePcContent);
                    if (match != null && match.Success)
                    {
                        if (!string.IsNullOrEmpty(match.Groups["categryId"].Value))
                        {
                            string catId = match.Groups["categryId"].Value.ToString();
                        }
                    }
                }



                //抓取商品详情页面
                string itemDetailContent = GetSpItemContent(itemAlibabaEntity.DetailUrl, responsePcContent);
                itemAlibabaEntity.SpContent = itemDetailContent;

                String tempPriceValue = string.Empty;
                IList<string> list = NewGetSpPicturesList(out  tempPriceValue, responsePcContent, onlineKey);


                GetSpPropertyList(responsePcContent);
                itemAlibabaEntity.imgList = list;


                return itemAlibabaEntity;
            }
            return null;
        }
        private IList<sellPro> DownLoadSellPropertyByResponse(int sysId, int sortId, ItemAlibabaEntity itemAlibabaEntity)
        {
            IList<sellPro> itemSellProList = new List<sellPro>();
            DataTable sellProDaTa = new DataTable();


            #region 解析js中的销售属性
            //当为多销售属性时skuMap数量>1
            if (itemAlibabaEntity == null || itemAlibabaEntity.SkuProps == null || itemAlibabaEntity.SkuProps.Count == 0 || itemAlibabaEntity.SkuMap == null || itemAlibabaEntity.SkuMap.Count == 0)
            {
                return null;
            }
            Dictionary<string, SkuMap> sku_Dic = itemAlibabaEntity.SkuMap;
            List<SkuProp> skuProp_list = itemAlibabaEntity.SkuProps;
            List<string> spcKeyList = new List<string>();
            foreach (var skuMapItem in sku_Dic)
            {
                //拿到具体值 形如：黑色>1.5米>2006年
                Dictionary<string, string> proTypeDic = new Dictionary<string, string>();
                var sellPro = new sellPro();
                string tempKeyList = string.Empty;
                //JSON解析出来的数据是没顺序的
                foreach (var skuProps_Item in skuProp_list)
                {
                    //拿到的值应该是"黑色,1.5米,2006年"
                    if (skuProps_Item.Value != null && skuProps_Item.Value.Count > 0)
                    {
                        foreach (var value_Item in skuProps_Item.Value)
                        {
                            //黑色  1.5米 2006年
                            if (value_Item != null && !string.IsNullOrEmpty(value_Item.Name))
                            {
                                //解析时如果Key中存在该值
                                if (skuMapItem.Key.Contains(value_Item.Name))
                                {
                                    //如果判断出来的keys已经包含了,则不再添加
                                    string keysValue = tempKeyList + value_Item.Name;
                                    if (!proTypeDic.ContainsKey(skuProps_Item.prop) && !spcKeyList.Contains(keysValue))
                                    {
                                        //对解析出来的key进行替换
                                        string[] propValue = skuMapItem.Key.Replace("&gt;", ">").Split('>');
                                        //判断拿到的数据是否正确,是把item和itemKey一一对应
                                        foreach (var item in propValue)
                                        {
                                            if (item == value_Item.Name)
                                            {
                                                proTypeDic[skuProps_Item.prop] = value_Item.Name;
                                                //只要销售属性存在继续在后面加
                                                tempKeyList += value_Item.Name + ";";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //按照keys顺序添加进去
                spcKeyList.Add(tempKeyList);
                string propNameArry = string.Empty;
                if (proTypeDic != null && proTypeDic.Count > 0)
                {
                    foreach (var item in proTypeDic)
                    {
                        DataRow[] drArry = sellProDaTa.Select("name='" + DbUtil.OerateSpecialChar(item.Key) + "'");
                        if (drArry != null && drArry.Length > 0)
                        {
                            string valueTemp = item.Value.Replace(":", "：");
                            propNameArry = propNameArry + drArry[0]["keys"].ToString() + "_" + valueTemp + ":" + drArry[0]["keys"].ToString() + ":" + valueTemp + "|";
                        }
                    }
                }
                sellPro.Sellproinfos = propNameArry.Trim('|');
                sellPro.Price = Convert.ToDecimal(skuMapItem.Value.Price);
                sellPro.Price = Convert.ToDecimal(skuMapItem.Value.DiscountPrice);
                if (sellPro.Price <= 0)
                {
                    if (itemAlibabaEntity.PriceRanges != null && itemAlibabaEntity.PriceRanges.Count > 0)
                    {
                        sellPro.Price = Convert.ToDecimal(itemAlibabaEntity.PriceRanges[0].Price);
                    }
                    if (sellPro.Price <= 0)
                    {
                        if (itemAlibabaEntity.PriceUnit != null)
                        {
                            sellPro.Price = Convert.ToDecimal(itemAlibabaEntity.Price);
                        }
                    }
                }
                sellPro.Nums = Convert.ToInt32(skuMapItem.Value.CanBookCount);
                itemSellProList.Add(sellPro);
            }
            #endregion
            return itemSellProList;
        }
        /// <summary>
        /// 解析出销售属性和销售属性图片
        /// </summary>
        /// <param name="itemContent"></param>
        /// <returns></returns>
        private Dictionary<string, List<Dictionary<string, string>>> GetSpPropertyList(string itemContent)
        {
            Dictionary<string, List<Dictionary<string, string>>> sellPropertyDic = null;
            if (!string.IsNullOrEmpty(itemContent))
            {
                try
                {
                    sellPropertyDic = new Dictionary<string, List<Dictionary<string, string>>>();
                    String patternStr = "(?is)\"skuProps\":\\[(?<sellProInfo>.*?)\\],\\s*\"skuMap\"|\"skuProps\":\\[(?<sellProInfo>.*?)\\],";
                    Regex reg = new Regex(patternStr, RegexOptions.IgnoreCase);
                    Match match = reg.Match(itemContent);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["sellProInfo"].Value))
                    {
                        string sellProList = match.Groups["sellProInfo"].Value;
                        if (!string.IsNullOrEmpty(sellProList))
                        {
                            //使用下面分割才能拿到所有属性及属性对应的图片
                            patternStr = "(?is)\\{\"prop\":\"(?<sellProname>.*?)\",\"value\":\\[(?<sellProValues>.*?)\\]\\},?|\\{\"value\":\\[(?<sellProValues>.*?)\\],\"prop\":\"(?<sellProname>.*?)\"\\},?";
                            reg = new Regex(patternStr, RegexOptions.IgnoreCase);
                            MatchCollection matSellPropryCollection = reg.Matches(sellProList);
                            if (matSellPropryCollection != null && matSellPropryCollection.Count > 0)
                            {

                                foreach (Match matchItem in matSellPropryCollection)//循环销售属性
                                {

                                    if (matchItem != null && matchItem.Success && !string.IsNullOrEmpty(matchItem.Groups["sellProname"].Value) && !string.IsNullOrEmpty(matchItem.Groups["sellProValues"].Value) && matchItem.Groups["sellProValues"].Value.Contains("imageUrl"))
                                    {
                                        List<Dictionary<string, string>> sellProImageList = new List<Dictionary<string, string>>();
                                        Dictionary<string, string> sellProImgDic = null;
                                        patternStr = @"(?is)""imageUrl"":""(?<imgUrl>.*?)"",""name"":""(?<pName>.*?)""";
                                        reg = new Regex(patternStr, RegexOptions.IgnoreCase);
                                        MatchCollection matIitipCollection = reg.Matches(matchItem.Groups["sellProValues"].Value);
                                        if (matIitipCollection != null && matIitipCollection.Count > 0)
                                        {
                                            sellProImgDic = new Dictionary<string, string>();
                                            foreach (Match matchIteip2 in matIitipCollection)
                                            {
                                                if (matchIteip2 != null && matchIteip2.Success && !string.IsNullOrEmpty(matchIteip2.Groups["pName"].Value))
                                                {
                                                    sellProImgDic[matchIteip2.Groups["pName"].Value.Replace(":", "：")] = matchIteip2.Groups["imgUrl"].Value;
                                                }
                                            }
                                            sellProImageList.Add(sellProImgDic);
                                        }
                                        sellPropertyDic[matchItem.Groups["sellProname"].Value] = sellProImageList;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            if (sellPropertyDic != null)
            {
                foreach (var kvpItem in sellPropertyDic)//销售属性列表
                {
                    if (kvpItem.Value != null)
                    {

                        for (int i = 0; i < kvpItem.Value.Count; i++)//销售属性对应的图片列表
                        {
                            Dictionary<string, string> dicItem = kvpItem.Value[i];
                            if (dicItem != null)
                            {
                                foreach (var sellPro in dicItem)
                                {
                                    string img = string.Empty;
                                    if (!sellPro.Value.Contains("http") && !sellPro.Value.Contains("https"))
                                    {
                                        img = "http://img.china.alibaba.com/" + sellPro.Value;
                                    }
                                    else
                                    {
                                        img = sellPro.Value;
                                    }
                                    if (!string.IsNullOrEmpty(img))
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return sellPropertyDic;
        }
        //新抓取商品图片的规则
        private IList<string> NewGetSpPicturesList(out string diccountPrice, string pcContent, string onlinekey)
        {
            diccountPrice = string.Empty;
            //缩略图、主图、详情图url集合
            IList<String> imageList = new List<string>();
            try
            {
                string priceValue = string.Empty;
                String tempPriceValue = string.Empty;
                Match match = null;
                String patternStr = "(?is) \"discountPrice\":\"(?<discountPrice>.*?)\",";
                Regex reg = new Regex(patternStr);
                match = reg.Match(pcContent);
                if (match != null && match.Success && !String.IsNullOrEmpty(match.Groups["discountPrice"].Value))
                {
                    diccountPrice = match.Groups["discountPrice"].Value;
                }
                #region 中间图片处理
                List<string> list = new List<string>();
                String img = string.Empty;

                if (list == null || list.Count <= 0)
                {
                    img = string.Empty;
                    patternStr = @"(?is)<ul\sclass=""?nav nav-tabs fd-clr""?>(?<imgInfo>.*?)</ul>";
                    reg = new Regex(patternStr);
                    match = reg.Match(pcContent);
                    if (match.Success && !string.IsNullOrEmpty(match.Groups["imgInfo"].Value))
                    {
                        img = match.Groups["imgInfo"].Value;
                        patternStr = @"(?is)<li[^>](?<liImgDataInfo>.*?)>(?<imgResultList>.*?)</li>";
                        reg = new Regex(patternStr);
                        MatchCollection matchCollection = reg.Matches(img);
                        if (matchCollection != null && matchCollection.Count > 0)
                        {
                            foreach (Match m in matchCollection)
                            {
                                if (m != null && m.Groups["liImgDataInfo"].Value.Contains("original"))
                                {
                                    patternStr = @"(?is)""original"":""(?<imgUrl>.*?)""";
                                    reg = new Regex(patternStr);
                                    match = reg.Match(m.Groups["liImgDataInfo"].Value);
                                    if (match != null && match.Success)
                                    {
                                        list.Add(match.Groups["imgUrl"].Value);
                                    }
                                }
                            }
                        }
                    }
                }
                int index = 0;
                for (int i = 0; i < list.Count; i++)//主图
                {
                    String imgItem = list[i];
                    if (index < 6)
                    {
                        imageList.Add(imgItem);
                    }
                    index++;


                }


                #endregion

                return imageList;
            }
            catch (Exception e)
            {
                return imageList;
            }
        }
     
        /// <summary>
        /// 获取商品详情
        /// </summary>
        /// <param name="url">商品URL</param>
        /// <param name="pcContent">PC版页面HTML原始信息</param>
        /// <returns>商品详情</returns>
        private string GetSpItemContent(string url, string pcContent)
        {
            string result = string.Empty;
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }
            try
            {
                CommonApiClient client = new CommonApiClient();
                string html = client.Invoke(url, Encoding.GetEncoding("gb2312"), "get", true, url);

                //文档片段
                string jsonString = "(?is)offer_details=(?<Json>.*);";
                //文档片段
                Regex regex = new Regex(jsonString);
                Match match = regex.Match(html);
                if (match != null && match.Success)
                {
                    string jsonEntity = match.Groups["Json"].Value;//截取上例JSON返回数据

                    jsonString = @"(?is)\{""content"":""(?<content>.*)""\}";//截取html
                    regex = new Regex(jsonString);
                    match = regex.Match(jsonEntity);
                    if (match != null && match.Success)
                    {
                        result = match.Groups["content"].Value;//取出html源代码
                        result = result.Replace("\\", "");//去除\斜杠（阿里巴巴默认多加\）
                    }
                }
                else
                {
                    //这里是处理卖家自定义的详情模式
                    jsonString = "(?is)desc='(?<contentInfo>.*)';";
                    regex = new Regex(jsonString, RegexOptions.IgnoreCase);
                    match = regex.Match(html);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["contentInfo"].Value))
                    {
                        result = match.Groups["contentInfo"].Value;
                    }
                }
                #region 这里再加一层判断如果详情描述为空,改抓取新模式文字介绍中的图片
                string tempResult = string.Empty;
                Regex re = new Regex("src|background");
                MatchCollection matSrcCollection = re.Matches(result);
                if (matSrcCollection.Count == 0)
                {
                    re = new Regex(@"(?is)<div\sid=""mod-detail-easyoffer-dsc"".*?>(?<specContent>.*?)</div>");
                    Match match11 = re.Match(pcContent);
                    if (match11 != null && match11.Success)
                    {
                        result = result + "<div>" + match11.Groups["specContent"].Value + "</div>";
                    }
                }
                #endregion
            }
            catch (Exception)
            {

            }

            if (!string.IsNullOrEmpty(result))
            {
                Regex regx = new Regex(@"(?is)<img src='?[^<>]*?'? style='display: none;' />|(?is)<img[^>]*?src=""[^>]*?\.gif""[^>]*?style=""DISPLAY: none;?""[^>]*?>|(?is)<img[^>]*?style=""DISPLAY: none;?""[^>]*?src=""[^>]*?\.gif""[^>]*?>");
                result = regx.Replace(result, string.Empty);
            }
            return result;
        }
        #region 通过解析query_offer_detail.htm页面中请求的对象解析出商品详情页面展示的数据
        /// <summary>
        /// 解析商品信息通过reponse返回的数组
        /// </summary>
        /// <param name="onlinekey"></param>
        /// <param name="responsePcContent"></param>
        /// <returns></returns>
        private ItemAlibabaEntity GetItemAlibabaEntityByOnlinekey(string onlinekey, ref string responsePcContent)
        {
            //0.创建接口请求实体并初始化
            ItemAlibabaEntity itemAlibabaEntity = new ItemAlibabaEntity();
            CommonApiClient client;
            string responseAppContent;
            try
            {
                //获取此商品的详细信息
                client = new CommonApiClient();
                //1.发起对PC版W网站的http请求并获取返回的HTML源代码(有时访问出错,可以调用两次)
                String requstUrl = string.Format("https://detail.1688.com/offer/{0}.html", onlinekey);
                responsePcContent = client.Invoke(requstUrl, Encoding.GetEncoding("gb2312"), "get", false, requstUrl);
                //内容有为空的情况,这里进行重试
                if (!responsePcContent.Contains("lang=\"zh-CN\""))
                {
                    responsePcContent = client.Invoke(requstUrl, Encoding.GetEncoding("gb2312"), "post", false, requstUrl);
                }

                //2.发起对分开版m版网站的http请求并获取返回的HTML源代码
                string mobileUrl = string.Format("http://m.1688.com/offer/{0}.html", onlinekey);
                responseAppContent = client.Invoke(mobileUrl, Encoding.GetEncoding("utf-8"), "get", true, mobileUrl);

                //3.对获取的HTML源代码进行分析处理，拆解出其中的约定数据(这个逻辑用于产生分流应用，从而得到不同的内容模型)
                //window.wingxViewData[0]=
                string patternStr = @"(?is)window.wingxViewData\[0\]=(?<appItemContent>.*?)</script>";
                Regex reg = new Regex(patternStr, RegexOptions.IgnoreCase);
                Match match = reg.Match(responseAppContent);
                if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["appItemContent"].Value))//匹配成功
                {
                    responseAppContent = match.Groups["appItemContent"].Value;

                }
                else//处理分享页面
                {
                    //pc手阿里解析出来JSON包含大量\u0022\u0022等
                    //var iDetailData.sku.price 商品价格;iDetailData.sku.canBookCount
                    patternStr = @"(?is)var\s*iDetailConfig\s*=(?<pcItemContent>.*?);\s*var";
                    reg = new Regex(patternStr);
                    match = reg.Match(responsePcContent);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["pcItemContent"].Value))
                    {
                        String pcItemContent = match.Groups["pcItemContent"].Value;
                        pcItemContent = pcItemContent.Replace("'", "\"");
                        itemAlibabaEntity = JsonConvert.DeserializeObject<ItemAlibabaEntity>(pcItemContent);
                        //iDetailConfig.refPrice商品价格
                        patternStr = @"(?is)""refPrice"":""(?<price>.*?)"",";
                        reg = new Regex(patternStr);
                        match = reg.Match(pcItemContent);
                        if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["price"].Value))
                        {
                            itemAlibabaEntity.Price = match.Groups["price"].Value;
                        }
                    }
                    //解析商品名称
                    patternStr = @"(?is)<h1\s*class=""d-title"">(?<title>.*?)</h1>";
                    reg = new Regex(patternStr);
                    match = reg.Match(responsePcContent);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["title"].Value))
                    {
                        itemAlibabaEntity.Subject = match.Groups["title"].Value;
                    }
                    //解析商品属性列表
                    patternStr = @"(?is)<td\s*class=""de-feature"">(?<propName>.*?)</td>\s*<td\s*class=""de-value"">(?<propValue>.*?)</td>";
                    reg = new Regex(patternStr);
                    MatchCollection matsCollection = reg.Matches(responsePcContent);
                    if (matsCollection != null && matsCollection.Count > 0)
                    {
                        List<ProductFeatureList> ProductFeatureList = new List<ProductFeatureList>();
                        ProductFeatureList testdata = null;
                        foreach (Match matchItem in matsCollection)
                        {
                            testdata = new ProductFeatureList();
                            testdata.Name = matchItem.Groups["propName"].Value;
                            testdata.Value = matchItem.Groups["propValue"].Value;
                            ProductFeatureList.Add(testdata);
                        }
                        itemAlibabaEntity.ProductFeatureList = ProductFeatureList;
                    }
                    //解析详情地址
                    patternStr = @"(?is)<div[^>]*?data-tfs-url=""(?<detailUrl>[^""]*?)""[^>]*?>";
                    reg = new Regex(patternStr);
                    match = reg.Match(responsePcContent);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["detailUrl"].Value))
                    {
                        itemAlibabaEntity.DetailUrl = match.Groups["detailUrl"].Value;
                    }
                    //解析缩略图集合
                    patternStr = @"(?is)<li\s*class=""tab-trigger[^>]*?""\s*data-imgs='\{[^>]*?""original"":""(?<img>.*?)""[^>]*?\}'>";
                    reg = new Regex(patternStr);
                    MatchCollection imgMatchCollection = reg.Matches(responsePcContent);
                    if (imgMatchCollection != null && imgMatchCollection.Count > 0)
                    {
                        List<ImageList> ImageList = new List<ImageList>();
                        ImageList testdata = null;
                        foreach (Match m in imgMatchCollection)
                        {
                            testdata = new ImageList();
                            testdata.OriginalImageURI = m.Groups["img"].Value;
                            ImageList.Add(testdata);
                        }
                        itemAlibabaEntity.ImageList = ImageList;
                    }
                    //是否支持混批
                    patternStr = @"(?is)<em>供应商支持混批</em>";
                    reg = new Regex(patternStr);
                    match = reg.Match(responsePcContent);
                    if (match != null && match.Success)
                    {
                        itemAlibabaEntity.IsSupportMix = "true";
                    }
                    else
                    {
                        itemAlibabaEntity.IsSupportMix = "false";
                    }
                    #region 销售属性解析

                    patternStr = @"(?is)var\s*iDetailData\s*=(?<itemSku>.*?\});";
                    reg = new Regex(patternStr);
                    match = reg.Match(responsePcContent);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["itemSku"].Value))
                    {
                        string tempPriceFlag = Unicode_js_1(match.Groups["itemSku"].Value);

                        ItemAlibabaDetailData iDetailData = null;
                        try
                        {
                            iDetailData = JsonConvert.DeserializeObject<ItemAlibabaDetailData>(tempPriceFlag);
                        }
                        catch (Exception ex)
                        {
                            Renrafen.CommonUtil.Log.WriteLog("处理手阿里销售属性出现异常！" + ex);
                            Renrafen.CommonUtil.Log.WriteLog("源码：" + tempPriceFlag);
                        }
                        if (iDetailData != null && iDetailData.sku != null)
                        {
                            itemAlibabaEntity.CanBookedAmount = iDetailData.sku.canBookCount;
                            itemAlibabaEntity.SaledCount = iDetailData.sku.saleCount;
                            itemAlibabaEntity.SkuProps = iDetailData.sku.skuProps;
                            itemAlibabaEntity.SkuMap = iDetailData.sku.skuMap;
                            itemAlibabaEntity.PriceDisplay = iDetailData.sku.price;
                        }
                    }
                    #endregion

                    itemAlibabaEntity.IsOfferSupportOnlineTrade = "true";
                    itemAlibabaEntity.IsProcessing = "false";
                    itemAlibabaEntity.RateAverageStarLevel = "0";
                    return itemAlibabaEntity;
                }

                //4.分析处理获得的JSON数据结构
                responseAppContent = Unicode_js_1(responseAppContent);
                itemAlibabaEntity = JsonConvert.DeserializeObject<ItemAlibabaEntity>(responseAppContent);
            }
            catch (Exception)
            {
            }
            return itemAlibabaEntity;
        }
        //解析形如:\u8fd0\u52a8\u6b3e  转为可读的字符(运动款)
        private string Unicode_js_1(string str)
        {
            string reslut = "";
            Regex reg = new Regex(@"(?i)\\u([0-9a-f]{4})");
            reslut = reg.Replace(str, delegate(Match m1)
            {
                return ((char)Convert.ToInt32(m1.Groups[1].Value, 16)).ToString();
            });
            return reslut;
        }
        #endregion
        #endregion
    }

    public class LinkInfo
    {
        public string LinkUrl { get; set; }
        public string LinkName { get; set; }

    }
}
