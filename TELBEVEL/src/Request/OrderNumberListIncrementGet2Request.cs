using System;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using System.Collections.Generic;
using TELBEVEL.Response;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

/// 
/// OrderNumberListIncrementGet2Request
/// 
namespace TELBEVEL.Request
{
    public class OrderNumberListIncrementGet2Request : IPDDRequest<OrderNumberListIncrementGet2Response>
    {
        public int Page { get; set; }
        
        public int PageSize { get; set; }


        public DateTime Start_Updated_At { get; set; }


        public DateTime End_Updated_At { get; set; }


        public int OrderStatus { get; set; }

        public int Is_Lucky_Flag { get; set; }

        public int Refund_Status { get; set; }

        public string type { get; set; }

        public DateTime Start_Confirm_At { set; get; }

        public DateTime End_Confirm_At { set; get; }

        #region IPDDRequest 成员

        public string GetApiName()
        {
            return "拼多多商家后台订单查询接口";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime dt = DateTime.Now;
            var baseApi = TELBEVEL.AppInfo.RequestNewUrl;
            string S = "";
            string timestamp = ConvertDataTimeStamp(dt);
            IDictionary<string, string> paramsToSign = AddCommonParam(timestamp, token,appkey);
            S = appsecret + SetApiParam(paramsToSign) + appsecret;
            string SStr = GetMD5(S);
            IDictionary<string, string> paramsToPost = AddCommonParamToPost(timestamp, token, appkey);
            paramsToPost.Add("sign", SStr);
            return paramsToPost;
        }

        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime dt = DateTime.Now;
            string timestamp = ConvertDataTimeStamp(dt);
            IDictionary<string, string> paramsToSign = AddCommonParam(timestamp, token, appkey);
            string SStr = appsecret + SetApiParam(paramsToSign) + appsecret;
            string signStr = GetMD5(SStr);
            signStr = signStr.ToUpper();
            paramsToSign.Add("sign", signStr);
            string paStr = "";
            paStr = Newtonsoft.Json.JsonConvert.SerializeObject(paramsToSign, Newtonsoft.Json.Formatting.Indented).Replace("\r\n", "");
            return paStr;
        }

        private IDictionary<string, string> AddCommonParam(string timestamp, string accessToken, string clientId)
        {
            PDDDictionary commonParams = new PDDDictionary();
            commonParams.Add("access_token", accessToken);
            commonParams.Add("type", GetApiName());
            commonParams.Add("data_type", "JSON");
            commonParams.Add("client_id", clientId);
            commonParams.Add("timestamp", timestamp);
            commonParams.Add("order_status", OrderStatus);
            if (this.Page < 1) this.Page = 1;
            if (PageSize > 100 || PageSize <= 0) PageSize = 100;
            commonParams.Add("page", this.Page);
            commonParams.Add("page_size", this.PageSize);
            commonParams.Add("is_lucky_flag", this.Is_Lucky_Flag);
            commonParams.Add("refund_status", this.Refund_Status);
            if (this.Start_Updated_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.Start_Updated_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("start_updated_at", ConvertDataTimeStamp(this.Start_Updated_At));
            }
            if (this.End_Updated_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.End_Updated_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("end_updated_at", ConvertDataTimeStamp(this.End_Updated_At));
            }

            if (this.Start_Confirm_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.Start_Confirm_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("start_confirm_at", ConvertDataTimeStamp(this.Start_Confirm_At));
            }
            if (this.End_Confirm_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.End_Confirm_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("end_confirm_at", ConvertDataTimeStamp(this.End_Confirm_At));
            }
            return commonParams; 
        }

        private IDictionary<string, string> AddCommonParamToPost(string timestamp, string accessToken, string clientId)
        {
            PDDDictionary commonParams = new PDDDictionary();
            commonParams.Add("access_token", accessToken);
            commonParams.Add("type", GetApiName());
            commonParams.Add("data_type", "JSON");
            commonParams.Add("client_id", clientId);
            commonParams.Add("timestamp", timestamp);
            commonParams.Add("order_status", OrderStatus);
            if (this.Page < 1) this.Page = 1;
            if (PageSize > 100 || PageSize <= 0) PageSize = 100;
            commonParams.Add("page", this.Page);
            commonParams.Add("page_size", this.PageSize);
            commonParams.Add("is_lucky_flag", this.Is_Lucky_Flag);
            commonParams.Add("refund_status", this.Refund_Status);
            if (this.Start_Updated_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.Start_Updated_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("start_updated_at", ConvertDataTimeStamp(this.Start_Updated_At));
            }
            if (this.End_Updated_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.End_Updated_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("end_updated_at", ConvertDataTimeStamp(this.End_Updated_At));
            }

            if (this.Start_Confirm_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.Start_Confirm_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("start_confirm_at", ConvertDataTimeStamp(this.Start_Confirm_At));
            }
            if (this.End_Confirm_At.ToString("yyyy-MM-dd") != "0001-01-01" && this.End_Confirm_At > DataConvert.ToDateTime("1900-01-01"))
            {
                commonParams.Add("end_confirm_at", ConvertDataTimeStamp(this.End_Confirm_At));
            }
            return commonParams;
        }

        public string GetMD5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");
            return t2;
        }

        // 去除空值
        private string SetApiParam(IDictionary<string, string> paraFilter)
        {
            StringBuilder builderForSign = new StringBuilder();
            paraFilter = SortDictionary_Asc(paraFilter);
            foreach (var key in paraFilter)
            {
                string k = key.Key;
                string v = key.Value;
                if (!(string.IsNullOrEmpty(k) || string.IsNullOrEmpty(v)))
                {
                    builderForSign.Append(k + v);
                }
            }
            return builderForSign.ToString();
        }

        private string ConvertDataTimeLong()
        {
            TimeSpan ts = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }
        // 时间 转 时间戳 10位
        private string ConvertDataTimeStamp(DateTime dateTime)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return Convert.ToInt64((dateTime - startTime).TotalSeconds).ToString();
        }
        #endregion


        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>(dic);
            list.Sort(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2) { return s1.Key.CompareTo(s2.Key); });
            dic.Clear();
            foreach (KeyValuePair<string, string> pair in list)
            {
                dic.Add(pair.Key, pair.Value);
            }
            return dic;
        }
    }
}
