using System;
using System.Collections.Generic;
using System.Text;
using TELBEVEL.Response;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace TELBEVEL.Request
{
    public class pddGoodsMaterialQueryRequest : IPDDRequest<TELBEVEL.Response.pddGoodsMaterialQueryResponse>
    {



        /// <summary>
        /// 拼多多商品ID List,最多同时支持10个， 数据需要Json格式，例如：[123,234]
        /// </summary>
        /// <example>[1432443,1322529]</example>
        public string goods_id_list { get; set; }



        /// <summary>
        /// 需要查询的素材类型.1: 全部 2: 商品app主图 3: 商品首屏轮播图 4: 商品sku图 5: 详情长图 6: 商品主图.数据类型：Json，比如查询所有的素材类型，此时需要传“[1,2,3,4,5,6]”
        /// </summary>
        /// <example>[2,3,4]</example>
        public string type_list { get; set; }



        public string GetApiName()
        {
            return "pdd.goods.material.query";
        }

        /// <summary>
        ///get post
        /// </summary>
        /// <returns></returns>
        public string GetMethod()
        {
            return "POST";
        }


        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime localTime = System.DateTime.Now;
            string url = AppInfo.RequestNewUrl;
            string md5str = "";
            string stamp = ConvertDateTimeInt(localTime);
            IDictionary<string, string> parameters = GetBusinessParams(stamp, token, appkey);
            md5str = appsecret + GetStr(parameters) + appsecret;
            string sign = GetMD5(md5str).ToUpper();
            IDictionary<string, string> param = GetRequestParams(stamp, token, appkey);
            param.Add("sign", sign);
            return param;


        }
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <param name="token"></param>
        /// <param name="appkey"></param>
        /// <returns></returns>
        private IDictionary<string, string> GetBusinessParams(string timeStamp, string token, string appkey)
        {
            return new PDDDictionary
            {
                { "access_token", token },
                { "type", this.GetApiName() },
                { "data_type", "JSON" },
				{ "client_id", appkey },
                { "timestamp", timeStamp },
{ "goods_id_list", this.goods_id_list },
{ "type_list", this.type_list },

            };
        }
        /// <summary>
        /// 获取参数段
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <param name="token"></param>
        /// <param name="appkey"></param>
        /// <returns></returns>
        private IDictionary<string, string> GetRequestParams(string timeStamp, string token, string appkey)
        {
            return new PDDDictionary
            {
                { "access_token", token },
                { "type", GetApiName() },
                { "data_type", "JSON" },
                { "client_id", appkey },
                { "timestamp", timeStamp },
{ "goods_id_list", goods_id_list },
{ "type_list", type_list },

            };
        }


        public string GetMD5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] t = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < t.Length; i++)
            {
                sb.Append(t[i].ToString("x2"));
            }
            return sb.ToString();     //  把加密后的字符串从Byte[]转换为String  
        }
        /// <summary>
        /// 返回字符串
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private string GetStr(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            parameters = SortDictionary_Asc(parameters);
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                var key = kv.Key;
                var value = parameters[kv.Key];
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key + value);
                }
            }
            return query.ToString();
        }
        /// <summary>
        /// 获取参数类型json
        /// </summary>
        /// <returns></returns>
        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime localTime = System.DateTime.Now;
            string stamp = ConvertDateTimeInt(localTime);
            IDictionary<string, string> parameters = GetBusinessParams(stamp, token, appkey);
            string url = appsecret + GetStr(parameters) + appsecret;
            string text = GetMD5(url);
            text = text.ToUpper();
            parameters.Add("sign", text);
            string jsonStr = "";
            jsonStr = JsonConvert.SerializeObject(parameters, Newtonsoft.Json.Formatting.Indented).Replace("\r\n", ""); 
            return jsonStr;
        }


        
        /// <summary>
        /// 字典排序
        /// 升序
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> infoIds
    = new List<KeyValuePair<string, string>>(dic);
            infoIds.Sort(delegate (KeyValuePair<string, string> s1,
                         KeyValuePair<string, string> s2) {
                return s1.Key.CompareTo(s2.Key);
            });
            dic.Clear();
            foreach (KeyValuePair<string, string> temp in infoIds)
            {
                dic.Add(temp.Key, temp.Value);
            }
            return dic;
        }

        /// <summary>
        /// 获取时间戳(UTC)
        /// </summary>
        /// <returns></returns>
        private string GetTimeStamp()
        {
            return Convert.ToInt64(
                   (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 获取时间戳(UTC)
        /// </summary>
        /// <returns></returns>
        private string ConvertDateTimeInt(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return Convert.ToInt64((time - startTime).TotalSeconds).ToString();
        }




    }
}
