using System;
using System.Net;
using System.Collections.Generic;

using Newtonsoft.Json;
using System.Web.UI.WebControls;

namespace TELBEVEL
{
    public class Gallery
    {
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("url")]
        public string url { get; set; }

        [JsonProperty("priority")]
        public string priority { get; set; }

        [JsonProperty("height")]
        public string height { get; set; }

        [JsonProperty("width")]
        public string width { get; set; }
    }

    public class Sku
    {
        [JsonProperty("sold_quantity")]
        public string sold_quantity { get; set; }

        [JsonProperty("price")]
        public string price { get; set; }

        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }

        [JsonProperty("limit_quantity")]
        public string limit_quantity { get; set; }

        [JsonProperty("market_price")]
        public string market_price { get; set; }

        [JsonProperty("group_price")]
        public string group_price { get; set; }

        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("normal_price")]
        public string normal_price { get; set; }

        [JsonProperty("specs")]
        public IList<Spec> specList { get; set; }

        [JsonProperty("spec")]
        public string spec { get; set; }

        [JsonProperty("quantity")]
        public string quantity { get; set; }

        [JsonProperty("priority")]
        public string priority { get; set; }

        [JsonProperty("sku_id")]
        public string sku_id { get; set; }

        [JsonProperty("init_quantity")]
        public string init_quantity { get; set; }

        [JsonProperty("is_onsale")]
        public string is_onsale { get; set; }

        [JsonProperty("weight")]
        public string weight { get; set; }
    }

    public class ShopItemData
    {
        [JsonProperty("total")]
        public string total { get; set; }

        [JsonProperty("goods_list")]
        public List<GoodInfo> goodsList { get; set; }
    }

    public class GetShopItemResponse
    {
        public string Body { get; set; }

        [JsonProperty("success")]
        public string success { get; set; }

        [JsonProperty("errorCode")]
        public double errorCode { get; set; }

        [JsonProperty("errorMsg")]
        public string errorMsg { get; set; }

        [JsonProperty("result")]
        public ShopItemData ShopItemData { get; set; }
    }

    public class getLoginVerificationCodeRequest
    {
        public string username { get; set; }

        public getLoginVerificationCodeResponse GetLoginVerificationCode()
        {
            string url1 = "https://hub.helper.example/CountryCode/GetCountryCodeForPDD";
            IDictionary<string, string> param = new Dictionary<string, string>();
            param.Add("username", username);
            HttpWebRequest request1 = PostDateFunc.GetWebRequest(url1, "5200");
            string responseText1 = PostDateFunc.PostGetSellInfo(request1, param);

            if (string.IsNullOrEmpty(responseText1))
            {
                var response = new getLoginVerificationCodeResponse();
                response.Body = responseText1;
                return response;
            }

            try
            {
                var response2 = (getLoginVerificationCodeResponse)JsonClassDic.JsonStringToEntity(responseText1, typeof(getLoginVerificationCodeResponse));
                if (response2 == null)
                {
                    return null;
                }
                response2.Body = responseText1;
                return response2;
            }
            catch
            {
                var response3 = new getLoginVerificationCodeResponse();
                response3.Body = responseText1;
                return response3;
            }
        }
    }

    public class CountryListGetResponse
    {
        public string Body { get; set; }

        [JsonProperty("result")]
        public IList<countryInfo> countryInfoList { get; set; }

        [JsonProperty("error_code")]
        public string error_code { get; set; }

        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
    }

    public class countryInfo
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("country_name")]
        public string country_name { get; set; }
    }

    public class PDDDictionary : Dictionary<string, string>
    {
        public PDDDictionary() : base() { }

        public PDDDictionary(IDictionary<string, string> dictionary) : base(dictionary) { }

        public void Add(string key, object value) {
            string valueStr = null;

            if (value == null) {
                valueStr = null;
            } else if (value is string) {
                valueStr = (string)value;
            } else if (value is DateTime?) {
                valueStr = ((DateTime?) value).Value.ToString("yyyy-MM-dd HH:mm:ss");
            } else if (value is int?) {
                valueStr = ((Int32?) value).Value.ToString();
            } else if (value is long?) {
                valueStr = ((Int64?) value).Value.ToString();
            } else if (value is double?) {
                valueStr = ((Double?) value).Value.ToString();
            } else if (value is bool?) {
                valueStr = ((bool?) value).Value.ToString().ToLower();
            } else {
                valueStr = value.ToString();
            }

            Add(key, valueStr);
        }

        public new void Add(string key, string value) {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)) {
                base.Add(key, value); 
            }
        }

        public void AddAll(IDictionary<string,string> dict) {
            if (dict != null && dict.Count > 0) {
                foreach (KeyValuePair<string, string> kvp in dict) {
                    Add(kvp.Key, kvp.Value);
                }
            }
        }
    }
}
