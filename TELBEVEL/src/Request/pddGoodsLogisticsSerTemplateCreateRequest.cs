using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using TELBEVEL.Response;
using Newtonsoft.Json;
using Renrafen.CommonUtil;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 【非淘系API】开发商新建物流服务运费模板
    /// </summary>
    public class pddGoodsLogisticsSerTemplateCreateRequest : IPDDRequest<pddGoodsLogisticsSerTemplateCreateResponse>
    {
        public string templateId { get; set; }

        public string templateType { get; set; }

        public string mallId { get; set; }

        public string templateName { get; set; }

        public string catList { get; set; }

        public string priceUnit { get; set; }

        public string serviceAreaList { get; set; }

        public string operateName { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.logistics.ser.template.create";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime dtNow = DateTime.Now; //获取当前时间
            string pRequestUrl = AppInfo.RequestNewUrl; //获取请求地址
            string appSecret = "";
            string timeStamp = TimeStamp(dtNow);
            IDictionary<string, string> dicParams = new Dictionary<string, string>();
            dicParams = JdSignDictionary(timeStamp, token, appkey);
            appSecret = appsecret + sortParamSignStr(dicParams) + appsecret;
            string signMd5 = GetMD5(appSecret);
            IDictionary<string, string> dicAllParams = new Dictionary<string, string>();
            dicAllParams = JdDictionary(timeStamp, token, appkey);
            dicAllParams.Add("sign", signMd5);
            return dicAllParams;
        }
        private IDictionary<string, string> JdSignDictionary(string time, string token, string appKey)
        {
            PDDDictionary dicParam = new PDDDictionary();
            dicParam.Add("access_token", token);

            dicParam.Add("method", this.GetApiName());
            dicParam.Add("type", "pdd");
            dicParam.Add("client_id", appKey);
            dicParam.Add("timestamp", time);


            dicParam.Add("template_id", this.templateId);
            dicParam.Add("template_type", this.templateType);
            dicParam.Add("mall_id", this.mallId);
            dicParam.Add("template_name", this.templateName);
            dicParam.Add("cat_list", this.catList);
            dicParam.Add("price_unit", this.priceUnit);
            dicParam.Add("service_area_list", this.serviceAreaList);
            dicParam.Add("operate_name", this.operateName);
            return dicParam;
        }
        private IDictionary<string, string> JdDictionary(string time, string token, string appKey)
        {
            PDDDictionary dicParam = new PDDDictionary();
            dicParam.Add("access_token", token);

            dicParam.Add("method", this.GetApiName());
            dicParam.Add("type", "pdd");
            dicParam.Add("client_id", appKey);
            dicParam.Add("timestamp", time);


            dicParam.Add("template_id", this.templateId);
            dicParam.Add("template_type", this.templateType);
            dicParam.Add("mall_id", this.mallId);
            dicParam.Add("template_name", this.templateName);
            dicParam.Add("cat_list", this.catList);
            dicParam.Add("price_unit", this.priceUnit);
            dicParam.Add("service_area_list", this.serviceAreaList);
            dicParam.Add("operate_name", this.operateName);
            return dicParam;
        }
        /// <summary>
        /// 获取md5
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public string GetMD5(string ConvertString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");
            return t2;
        }
        private string sortParamSignStr(IDictionary<string, string> param)
        {
            StringBuilder dicSignStr = new StringBuilder();
            param = SortDictionary_Asc(param);
            foreach (var item in param)
            {
                if (!string.IsNullOrEmpty(item.Key) && !string.IsNullOrEmpty(item.Value))
                {
                    dicSignStr.Append(item.Key + item.Value);
                }

            }
            return dicSignStr.ToString();
        }
        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime dtNow = DateTime.Now; //获取当前时间
            string appSecret = "";
            string timeStamp = TimeStamp(dtNow);
            IDictionary<string, string> dicParams = new Dictionary<string, string>();
            dicParams = JdSignDictionary(timeStamp, token, appkey);
            appSecret = appsecret + sortParamSignStr(dicParams) + appsecret;
            string signMd5 = GetMD5(appSecret);
            signMd5 = signMd5.ToUpper();
            dicParams.Add("sign", signMd5);
            string str = "";
            str = JsonConvert.SerializeObject(dicParams, Newtonsoft.Json.Formatting.Indented).Replace("\"[", "");
            return str;
        }
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> mapList = new List<KeyValuePair<string, string>>(dic);
            mapList.Sort((KeyValuePair<string, string> firstPair, KeyValuePair<string, string> nextPair) =>
            {
                return firstPair.Key.CompareTo(nextPair.Key);
            });
            dic.Clear();
            foreach (KeyValuePair<string, string> pair in mapList)
            {
                dic.Add(pair.Key, pair.Value);
            }
            return dic;
        }
        /// <summary>
        /// 获取秒级时间戳
        /// </summary>
        /// <returns></returns>
        private string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        private string TimeStamp(DateTime time)
        {
            DateTime Jan1st1970 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return Convert.ToInt64((time - Jan1st1970).TotalSeconds).ToString();
        }
    }
}
