using System;
using System.Web;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using TELBEVEL.Domain;
using TELBEVEL.Response;
using TELBEVEL.Util;
using TELBEVEL.Request;
using System.Runtime.CompilerServices;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 获取商家商品列表[ /api/router{GET /api/router/pdd.goods.list.get}]
    /// </summary>
    public class GetGoodsRequest : IPDDRequest<GetGoodsResponse>
    {
        /// <summary>
        /// 商品上下架状态
        /// </summary>
        public string IsOnsale { get; set; }

        /// <summary>
        /// 商品外部编码
        /// </summary>
        public string outerID { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string goodsName { get; set; }

        /// <summary>
        /// 要返回的页码，默认1
        /// </summary>
        public string page { get; set; }

        /// <summary>
        /// 每页数量，默认10
        /// </summary>
        public string pageSize { get; set; }

        public string type { get; set; }

        /// <summary>
        /// 获取API名称。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName()
        {
            return "pdd.goods.list.get";
        }


        /// <summary>
        /// 获取http的方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod()
        {
            return "GET";
        }

        /// <summary>
        /// 获取请求参数列表（含签名）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime t = DateTime.Now;

            var timestamp = AppInfo.RequestNewUrl;

             timestamp = GetTimeStamp(t);
            //3、计算签名
            IDictionary<string, string> paramtestdic = getparasign(timestamp, token, appkey);
            string deststr = appsecret + makeSignRaw(paramtestdic) + appsecret;
            string sign = GetMD5(deststr);
            //四、组合必需参数和业务参数，加上签名，成为最终的参数列表：
            IDictionary<string, string> paramdic = getpara(timestamp, token, appkey);
            paramdic.Add("sign", sign);
            return paramdic;
        }
         /// <summary>
        /// 参数列表
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDictionary<string, string> getparasign(string timestamp, string token, string appkey)
        {
            PDDDictionary paramdic = new PDDDictionary();
            paramdic.Add("access_token", token);
            paramdic.Add("client_id", appkey);
            paramdic.Add("type", this.GetApiName());
            paramdic.Add("data_type", "JSON");
            paramdic.Add("version", "v1");
            paramdic.Add("timestamp", timestamp);
            paramdic.Add("is_onsale", this.IsOnsale);
            paramdic.Add("outer_id", this.outerID);
            paramdic.Add("goods_name", this.goodsName);
            paramdic.Add("page", this.page);
            paramdic.Add("page_size", this.pageSize);
            return paramdic;
        }

        /// <summary>
        /// 参数列表
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDictionary<string, string> getpara(string timestamp, string token, string appkey)
        {
            PDDDictionary paramdic = new PDDDictionary();
            paramdic.Add("access_token", token);
            paramdic.Add("client_id", appkey);
            paramdic.Add("type", this.GetApiName());
            paramdic.Add("data_type", "JSON");
            paramdic.Add("version", "v1");
            paramdic.Add("timestamp", timestamp);
            paramdic.Add("is_onsale", this.IsOnsale);
            paramdic.Add("outer_id", this.outerID);
            paramdic.Add("goods_name", this.goodsName);
            paramdic.Add("page", this.page);
            paramdic.Add("page_size", this.pageSize);
            return paramdic;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetParamJson(string appkey, string appsecret, string token)
        {
            return "";
        }
        /// <summary>
        /// 产生拉取方式sign验证码。
        /// </summary>
        /// <param name="ConvertString">需要进行MD5加密码的字符串。</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMD5(String ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");

            return t2;

        }
        /// <summary>
        /// 签名拼串
        /// </summary>
        /// <param name="paramDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string makeSignRaw(IDictionary<string, string> paramDic)
        {
            StringBuilder desstr = new StringBuilder();
            //按字母排序
            paramDic = SortDictionary_Asc(paramDic);
            var enumerator = paramDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string key = enumerator.Current.Key;
                string value = enumerator.Current.Value;
                if (!String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(value))
                {
                    desstr.Append(key + value);
                }
            }
            return desstr.ToString();
        }
        /// <summary>
        /// 格式化排序
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> myList = new List<KeyValuePair<string, string>>(dic);
            myList.Sort((KeyValuePair<string, string> s1, KeyValuePair<string, string> s2) =>
            {
                return s1.Key.CompareTo(s2.Key);
            });
            dic.Clear();
            foreach (KeyValuePair<string, string> entry in myList)
            {
                dic.Add(entry.Key, entry.Value);
            }
            return dic;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetTimeStamp(DateTime now)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return Convert.ToInt64((now - startTime).TotalSeconds).ToString();
        }
    }
}
