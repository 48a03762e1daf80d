using Newtonsoft.Json;
using TELBEVEL;
using TELBEVEL.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace TELBEVEL.Request
{
    public class pddGoodsCatTemplateGetRequest : TELBEVEL.Request.IPDDRequest<TELBEVEL.Response.pddGoodsCatTemplateGetResponse>
    {
        /// <summary>
        /// 类目id
        /// </summary>
        public string cat_id
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "pdd.goods.cat.template.get";
        }

        public string GetMethod()
        {

            return "GET";
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {

            //全局参数
            DateTime date = System.DateTime.Now;
            string postUrl = AppInfo.RequestNewUrl;
            string md5Sign = "";
            string appTs = GetTimestamp(date);
            //机密参数
            IDictionary<string, string> dicSecret = GetUriParameters(appTs, token, appkey);
            md5Sign = appsecret + SortParamDictionary_Asc(dicSecret) + appsecret;
            string sign = GetMD5(md5Sign); //sign
            IDictionary<string, string> dicParam = GetUriParameters(appTs, token, appkey);
            dicParam.Add("sign", sign);

            return dicParam;
        }
        private IDictionary<string, string> GetUriParameters(string appTs, string token, string appkey)
        {

            PDDDictionary dicParam = new PDDDictionary();
            dicParam.Add("access_token", token);
            dicParam.Add("type", this.GetApiName());
            dicParam.Add("client_id", appkey);
            dicParam.Add("timestamp", appTs);
            dicParam.Add("data_type", "JSON");
            dicParam.Add("cat_id", cat_id);
            return (IDictionary<string, string>)dicParam;
        }




        /**
         * 签名
         * @param ConvertString
         * @return
         */
        public string GetMD5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");
            return t2;
        }



        /**
         * 将数组值对应key放在一个字符串中
         * @param param
         * @return
         */
        private string SortParamDictionary_Asc(IDictionary<string, string> param)
        {
            StringBuilder query = new StringBuilder();
            param = SortDictionary_Asc(param);
            foreach (KeyValuePair<string, string> item in param)
            {
                var key = item.Key;
                var value = item.Value;
                //检验参数是否为空
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key + value);
                }
            }
            return query.ToString();
        }

        public string GetParamJson(string appkey, string appsecret, string token)
        {
            //全局参数
            DateTime date = System.DateTime.Now;
            string appTs = GetTimestamp(date);
            //机密参数
            IDictionary<string, string> dicSecret = GetUriParameters(appTs, token, appkey);
            string md5Sign = appsecret + SortParamDictionary_Asc(dicSecret) + appsecret;
            string sign = GetMD5(md5Sign).ToUpper();

            dicSecret.Add("sign", sign);
            string jsonStr = "";
            jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(dicSecret, Newtonsoft.Json.Formatting.Indented).Replace("\\\"", ""); ;
            return jsonStr;
        }


        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            var myList = new List<KeyValuePair<string, string>>(dic);
            myList.Sort(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2)
            {
                return s1.Key.CompareTo(s2.Key);
            });
            dic.Clear();
            foreach (var item in myList)
            {
                dic.Add(item.Key, item.Value);
            }
            return dic;
        }
        /// <summary>
        /// 获取时间戳Timestamp
        /// </summary>
        /// <returns></returns>
        private string GetTimeStamp()
        {
            return Convert
                .ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0))
                .TotalSeconds).ToString();
        }

        private string GetTimestamp(DateTime date)
        {

            DateTime timeStampBegin = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return Convert.ToInt64((date - timeStampBegin).TotalSeconds).ToString();
        }



    }
}
