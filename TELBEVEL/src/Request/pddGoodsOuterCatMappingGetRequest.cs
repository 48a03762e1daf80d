using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using TELBEVEL.Response;

namespace TELBEVEL.Request
{
	public class pddGoodsOuterCatMappingGetRequest : IPDDRequest<pddGoodsOuterCatMappingGetResponse>
	{
		public string outer_cat_id { get; set; }
		public string outer_cat_name { get; set; }
		public string outer_goods_name { get; set; }

		public string GetApiName()
		{
			return "pdd.goods.outer.cat.mapping.get";
		}

		public string GetMethod()
		{
			return "POST";
		}

		public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
		{
			DateTime datetime = DateTime.Now;
			string baseurl = AppInfo.RequestNewUrl;
			string signStr = "";

			string timeStamp = GetTimeStamp(datetime);
			IDictionary<string, string> pdp = base_pddp_dic(timeStamp, token, appkey);
			signStr = appsecret + ConvertSortAscStr(pdp) + appsecret;
			string _sign = GetMD5(signStr);

			IDictionary<string, string> pdp1 = base_pddp1_dic(timeStamp, token, appkey);
			pdp1.Add("sign", _sign);
			return pdp1;
		}

		private IDictionary<string, string> base_pddp_dic(string timeStamp, string token, string appkey)
		{
			PDDDictionary pdp = new PDDDictionary();
			pdp.Add("client_id", appkey);
			pdp.Add("access_token", token);
			pdp.Add("type", this.GetApiName());
			pdp.Add("data_type", "JSON");
			pdp.Add("version", "v1");
			pdp.Add("timestamp", timeStamp);            //注意：时间戳是指1970年1月1日 00:00:00 至今的秒数,且为当前时区的时间
			pdp.Add("outer_cat_id", outer_cat_id);
			pdp.Add("outer_cat_name", outer_cat_name);
			pdp.Add("outer_goods_name", outer_goods_name);
			return pdp;
		}

		private IDictionary<string, string> base_pddp1_dic(string timeStamp, string token, string appkey)
		{
			PDDDictionary pdp = new PDDDictionary();
			pdp.Add("client_id", appkey);
			pdp.Add("access_token", token);
			pdp.Add("type", this.GetApiName());
			pdp.Add("data_type", "JSON");
			pdp.Add("version", "v1");
			pdp.Add("timestamp", timeStamp);            //注意：时间戳是指1970年1月1日 00:00:00 至今的秒数,且为当前时区的时间
			pdp.Add("outer_cat_id", outer_cat_id);
			pdp.Add("outer_cat_name", outer_cat_name);
			pdp.Add("outer_goods_name", outer_goods_name);
			return pdp;
		}


		/// <summary>
		/// 拼多多生成签名算法
		/// </summary>
		/// <param name="ConvertString">待加密字符串</param>
		/// <returns>加密后的字符串</returns>
		public string GetMD5(string ConvertString)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();//实例化一个md5对像

			byte[] md5bytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString));

			// 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < md5bytes.Length; i++)
			{
				// 将得到的字符串使用十六进制类型格式
				sb.Append(md5bytes[i].ToString("X2"));

			}
			return sb.ToString();
		}

		private string ConvertSortAscStr(IDictionary<string, string> dic)
		{
			StringBuilder stringBuilder = new StringBuilder();
			//sort函数对字符串的key从小到大进行排序
			dic = this.SortDictionary_Asc(dic);
			//使用foreach函数直接将排列好的key，value拼成字符串
			foreach (KeyValuePair<string, string> item in (IEnumerable<KeyValuePair<string, string>>)dic)
			{
				string key = item.Key;
				string str = item.Value;
				if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(str))
				{
					stringBuilder.Append(key + str);
				}
			}
			return stringBuilder.ToString();
		}

		public string GetParamJson(string appkey, string appsecret, string token)
		{
			var datetime = DateTime.Now;
			string timeStamp = GetTimeStamp(datetime);
			IDictionary<string, string> pdp = base_pddp_dic(timeStamp, token, appkey);
			string signStr = appsecret + ConvertSortAscStr(pdp) + appsecret;
			string _sign = GetMD5(signStr);
			_sign = _sign.ToUpper();
			pdp.Add("sign", _sign);
			string jsonContent = "";
			jsonContent = JsonConvert.SerializeObject(pdp, Newtonsoft.Json.Formatting.Indented).Replace("\r\n", "");
			return jsonContent;
		}

		/// <summary>
		/// 获取当前UTC时间的秒级时间戳，10位，例如：1617624769
		/// </summary>
		/// <returns></returns>
		private string NowMoreTime()
		{
			return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
		}


		/// <summary>
		/// 获得当前时间的时间戳
		/// </summary>
		/// <param name="datetime"></param>
		/// <returns></returns>
		private string GetTimeStamp(DateTime datetime)
		{
			//Jan 1st 1970 00:00:00 UTC.标准时间
			DateTime starttime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
			return Convert.ToInt64((datetime - starttime).TotalSeconds).ToString();
		}

		//因为拼多多对字典会有一个从小到大key的排序
		protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
		{
			List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>(dic);

			lst.Sort(new Comparison<KeyValuePair<string, string>>(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2) { return s1.Key.CompareTo(s2.Key); }));

			dic.Clear();
			foreach (KeyValuePair<string, string> item in lst)
			{
				dic.Add(item.Key, item.Value);
			}
			return dic;
		}

	}
}
