using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using TELBEVEL.Response;

/// <summary>
///GoodsEditGoodsCommit
/// </summary>
namespace TELBEVEL.Request
{
    public class GoodsEditGoodsCommitRequest : IPDDRequest<GoodsEditGoodsCommitResponse>
    {

        /// <summary>
        /// 商品标题(UTF-8格式下小于60字符)
        /// </summary>
        public string goods_name { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        public string goods_type { get; set; }

        /// <summary>
        /// 商品描述(UTF-8格式下小于100字符)
        /// </summary>
        public string goods_desc { get; set; }

        /// <summary>
        /// （品类id，必填）商品的类目相关ID，
        /// 品类数值查询接口：pdd.cats.get
        /// </summary>
        public string cat_id { get; set; }

        /// <summary>
        /// 简短标题(UTF-8格式下小于20字符)；跨境品-简短标题
        /// </summary>
        public string tiny_name { get; set; }

        /// <summary>
        /// 国家ID
        /// </summary>
        public string country_id { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string warehouse { get; set; }

        /// <summary>
        /// 保税区仓库：DC_QUANYU_FXHG，DC_QUANYU_HUABAN；
        /// 海外直邮商品：DC_QUANYU_SH
        /// </summary>
        public string customs { get; set; }

        /// <summary>
        /// 是否启用保税区清关服务。
        /// 1: "保税",
        /// 0: "非保税"
        /// </summary>
        public string is_customs { get; set; }

        /// <summary>
        /// 市场价(单位：分，取值范围[1,99999999999])
        /// </summary>
        public string market_price { get; set; }

        /// <summary>
        /// 预售模式。
        /// 0:"非预售",
        /// 1:"现货",
        /// 2:"预售(付定金)",
        /// 3:"预售(付全款)"
        /// </summary>
        public string is_pre_sale { get; set; }

        /// <summary>
        /// 若预售模式为付定金或全款，则该项为商品承诺发货的时间
        /// </summary>
        public string pre_sale_time { get; set; }

        /// <summary>
        /// 商品承诺24小时发货时间（457200：预计5天发货;604800：7天发货;1209600：预计14天（仅少数类目支持）发货）Doc_Link<http://mod.pinduoduo.com/doc/admin/api_standard/appeal_goods.html#35>
        /// </summary>
        public string shipment_limit_second { get; set; }

        /// <summary>
        /// 商品运费模板ID，0代表包邮,可以通过pdd.freight.template.get获取
        /// </summary>
        public string cost_template_id { get; set; }

        /// <summary>
        /// 客服电话
        /// </summary>
        public string customer_num { get; set; }

        /// <summary>
        /// 单次购买限量（0-不限制）
        /// </summary>
        public string buy_limit { get; set; }

        /// <summary>
        /// 全店订单累计购买限量（不给传，前端不限制）
        /// </summary>
        public string order_limit { get; set; }

        /// <summary>
        /// 是否支持7天无理由退货（true|false）
        /// </summary>
        public string is_refundable { get; set; }

        /// <summary>
        /// 是否是二手商品（true:是，false否）
        /// </summary>
        public string second_hand { get; set; }

        /// <summary>
        /// 是否瑕疵品（true|false）
        /// </summary>
        public string is_folt { get; set; }

        /// <summary>
        /// 面料
        /// </summary>
        public string fabric { get; set; }

        /// <summary>
        /// 成分
        /// </summary>
        public string fabric_content { get; set; }

        /// <summary>
        /// 温馨提示
        /// </summary>
        public string warm_tips { get; set; }

        /// <summary>
        /// 保质期
        /// </summary>
        public string shelf_life { get; set; }

        /// <summary>
        /// 生产开始日期
        /// </summary>
        public string start_production_date { get; set; }

        /// <summary>
        /// 生产结束日期
        /// </summary>
        public string end_production_date { get; set; }

        /// <summary>
        /// 生产许可证
        /// </summary>
        public string production_license { get; set; }

        /// <summary>
        /// 生产标准编号 / string
        /// </summary>
        public string production_standard_number { get; set; }

        /// <summary>
        /// Sku信息JSON（前置接口成功后返回的数组），https://open.pinduoduo.com/application/document/api?id=pdd.goods.skus.price.create
        /// </summary>
        public string skus_list { get; set; }

        /// <summary>
        /// 外部商品ID
        /// </summary>
        public string outer_goods_id { get; set; }

        /// <summary>
        /// 高清商品列表图URL
        /// </summary>
        public string hd_thumb_url { get; set; }

        /// <summary>
        /// 商品列表小图
        /// </summary>
        public string thumb_url { get; set; }

        /// <summary>
        /// 主图URL
        /// </summary>
        public string image_url { get; set; }

        /// <summary>
        /// 商品轮播图，以逗号分隔
        /// </summary>
        public string carousel_gallery { get; set; }

        /// <summary>
        /// 商详大图，以逗号分隔
        /// </summary>
        public string detail_gallery { get; set; }

        /// <summary>
        /// 发票状态
        /// </summary>
        public string invoice_status { get; set; }

        /// <summary>
        /// 商品属性
        /// </summary>
        public string goods_properties { get; set; }

        /// <summary>
        /// 全国联保：true:支持联保，false:不支持联保
        /// </summary>
        public string quanguolianbao { get; set; }

        /// <summary>
        /// 只换不修，枚举值：true|false
        /// </summary>
        public string zhihuanbuxiu { get; set; }

        /// <summary>
        /// 是否海外商品，海外商品由于与国内不同的监管政策，因此不允许上传自己的商品描述图/支持平台审核管控。1-海外商品，0-国内商品
        /// </summary>
        public string oversea_goods { get; set; }

        public String GetApiName()
        {
            return "pdd.goods.edit.goods.commit";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime now = DateTime.Now;
            String apiname = AppInfo.RequestNewUrl;


            var strParam = "";

            var timestamp = ConvertDateTimeInt(now);
            IDictionary<string, string> signParameters = BuildParameters(timestamp, token, appkey);
            strParam = appsecret + ConvertDictionaryToString(signParameters) + appsecret;
            var sign = GetMD5(strParam);
            IDictionary<string, string> parameters = BuildParameters(timestamp, token, appkey);
            parameters.Add("sign", sign);
            return parameters;
        }

        private IDictionary<string, string> BuildParameters(string timestamp, string token, string appkey)
        {
            IDictionary<string, string> parameters = new PDDDictionary();
            parameters.Add("access_token", token);
            parameters.Add("type", GetApiName());
            parameters.Add("data_type", "JSON");
            parameters.Add("client_id", appkey);
            parameters.Add("timestamp", timestamp);
            parameters.Add("goods_name", goods_name);
            parameters.Add("goods_type", goods_type);
            parameters.Add("goods_desc", goods_desc);
            parameters.Add("cat_id", cat_id);
            parameters.Add("tiny_name", tiny_name);
            parameters.Add("country_id", country_id);
            parameters.Add("warehouse", warehouse);
            parameters.Add("customs", customs);
            parameters.Add("is_customs", is_customs);
            parameters.Add("market_price", market_price);
            parameters.Add("is_pre_sale", is_pre_sale);
            parameters.Add("pre_sale_time", pre_sale_time);
            parameters.Add("shipment_limit_second", shipment_limit_second);
            parameters.Add("cost_template_id", cost_template_id);
            parameters.Add("customer_num", customer_num);
            parameters.Add("buy_limit", buy_limit);
            parameters.Add("order_limit", order_limit);
            parameters.Add("is_refundable", is_refundable);
            parameters.Add("second_hand", second_hand);
            parameters.Add("is_folt", is_folt);
            parameters.Add("fabric", fabric);
            parameters.Add("fabric_content", fabric_content);
            parameters.Add("warm_tips", warm_tips);
            parameters.Add("shelf_life", shelf_life);
            parameters.Add("start_production_date", start_production_date);
            parameters.Add("end_production_date", end_production_date);
            parameters.Add("production_license", production_license);
            parameters.Add("production_standard_number", production_standard_number);
            parameters.Add("skus_list", skus_list);
            parameters.Add("outer_goods_id", outer_goods_id);
            parameters.Add("hd_thumb_url", hd_thumb_url);
            parameters.Add("thumb_url", thumb_url);
            parameters.Add("image_url", image_url);
            parameters.Add("carousel_gallery", carousel_gallery);
            parameters.Add("detail_gallery", detail_gallery);
            parameters.Add("invoice_status", invoice_status);
            parameters.Add("goods_properties", goods_properties);
            parameters.Add("quanguolianbao", quanguolianbao);
            parameters.Add("zhihuanbuxiu", zhihuanbuxiu);
            parameters.Add("oversea_goods", oversea_goods);
            return parameters;
        }


        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime now = DateTime.Now;
            var timestamp = ConvertDateTimeInt(now);
            IDictionary<string, string> parameters = BuildParameters(timestamp, token, appkey);
            var signSource = appsecret + ConvertDictionaryToString(parameters) + appsecret;
            var sign = GetMD5(signSource);
            sign = sign.ToUpper();
            parameters.Add("sign", sign);

            var strParam = JsonConvert.SerializeObject(parameters, Formatting.Indented).Replace("\r\n", "");
            return strParam;
        }

        public String GetMD5(String ConvertString)
        {
            var md5 = System.Security.Cryptography.MD5.Create();
            var result = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString));
            var strResult = new System.Text.StringBuilder();
            for (var i = 0; i < result.Length; i++)
            {
                strResult.Append(result[i].ToString("X2"));
            }
            return strResult.ToString();
        }

        private string ConvertDictionaryToString(IDictionary<string, string> dict)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            dict = SortDictionary_Asc(dict);

            foreach (KeyValuePair<string, string> temp in dict)
            {
                string key = temp.Key;
                string value = temp.Value;
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(key))
                {
                    sb.Append(key + value);
                }
            }
            return sb.ToString();
        }
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>(dic);

            list.Sort((KeyValuePair<string, string> firstPair, KeyValuePair<string, string> nextPair) =>
            {
                return firstPair.Key.CompareTo(nextPair.Key);
            });

            dic.Clear();

            foreach (KeyValuePair<string, string> pair in list)
            {
                dic.Add(pair.Key, pair.Value);
            }
            return dic;
        }

        /// <summary>
        /// DateTime转换为Unix时间戳
        /// </summary>
        /// <param name="time">DateTime</param>
        /// <returns>Unix时间戳格式</returns>
        private String ConvertDateTimeInt(System.DateTime time)
        {
            System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            var t = Convert.ToInt64((time - startTime).TotalSeconds).ToString();
            return t;
        }
    }
}
