using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using TELBEVEL.Response;
using Renrafen.CommonUtil;
using Newtonsoft.Json;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 【非淘系API】获取素材文件信息
    /// </summary>
    public class pddGoodsFileInfoGetRequest : IPDDRequest<pddGoodsFileInfoGetResponse>
    {
        public string url_list { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.file.info.get";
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

            dicParam.Add("url_list", this.url_list);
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

            dicParam.Add("url_list", this.url_list);
            return dicParam;
        }
        /// <summary>
        /// 获取md5
        /// </summary>
        /// <param name="ConvertString">待加密字符</param>
        /// <returns>加密完成字符串</returns>
        public string GetMD5(string ConvertString)
        {
            MD5 md5 = MD5.Create();//实例化一个md5对像
                                   // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString));
            // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
            var result = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                result.Append(bytes[i].ToString("X2"));//加密结果"X2"大写，"x2"小写
            }
            return result.ToString().ToUpper();
        }
        private string sortParamSignStr(IDictionary<string, string> paramsDic)
        {
            StringBuilder dicSignStr = new StringBuilder();
            paramsDic = SortDictionary_Asc(paramsDic);
            foreach (var item in paramsDic)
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
            string timeStamp = TimeStamp(dtNow);
            IDictionary<string, string> dicParams = new Dictionary<string, string>();
            dicParams = JdSignDictionary(timeStamp, token, appkey);
            string appSecret = appsecret + sortParamSignStr(dicParams) + appsecret;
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
