using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using System.IO;

namespace TELBEVEL
{
    public class GetShopGoodsRequest
    {
        /// <summary>
        /// 登陆cookie
        /// </summary>
        public string cookie { get; set; }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int length { get; set; }
        /// <summary>
        /// 偏移量
        /// </summary>
        public int offset { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public string stat_date { get; set; }

        /// <summary>
        /// 天数
        /// </summary>
        public int days { get; set; }

        /// <summary>
        /// 类目ID
        /// </summary>
        public int cate1_id { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string goods_id { get; set; }

        public GetShopGoodsResponse GetShopItem()
        {
            string url = ApiConfig.interfaceUrl(ApiKeys.ShopGoodsUrl);

            string resultJson = "";

            IDictionary<string, string> requestobject = new Dictionary<string, string>();
            requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.StatDateField), string.IsNullOrEmpty(stat_date) ? DateTime.Now.AddDays(-1).ToString(ApiConfig.interfaceUrl(ApiKeys.DateFormat)) : stat_date);
            requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.DaysField), days == 0 ? DefaultValues.Days : days.ToString());
            requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.ListTypeField), ApiConfig.interfaceUrl(ApiKeys.ListTypeValue));
            requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.ListSortField), ApiConfig.interfaceUrl(ApiKeys.ListSortValue));

            requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.LengthField), length.ToString() == DefaultValues.NoValue ? DefaultValues.Length : length.ToString());
            requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.OffsetField), offset.ToString() == DefaultValues.NoValue ? DefaultValues.NoValue : (offset * (length.ToString() == DefaultValues.NoValue ? int.Parse(DefaultValues.Length) : length)).ToString());
            if (!string.IsNullOrEmpty(goods_id))
            {
                requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.GoodsIdField), goods_id);
            }

            if (cate1_id != 0)
            {
                requestobject.Add(ApiConfig.interfaceUrl(ApiKeys.CategoryField), cate1_id.ToString());
            }
            string msg = Newtonsoft.Json.JsonConvert.SerializeObject(requestobject);

            WebRequest request = WebRequest.Create(url);
            request.Method = ApiKeys.HttpMethod;
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(msg);
            request.Headers.Add(ApiKeys.CookieHeader, cookie);
            request.ContentType = ApiConfig.interfaceUrl(ApiKeys.JsonContentType);

            request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(msg);

            try
            {
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(bs, 0, bs.Length);
                reqStream.Close();

                WebResponse response = request.GetResponse();
                using (Stream stream = response.GetResponseStream())
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.UTF8);
                    resultJson = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                var eee = ex.Message;
            }

            if (string.IsNullOrEmpty(resultJson))
            {
                var r = new GetShopGoodsResponse();
                r.Body = resultJson;
                return r;
            }
            else
            {
                try
                {
                    var r = (GetShopGoodsResponse)JsonClassDic.JsonStringToEntity(resultJson, typeof(GetShopGoodsResponse));
                    if (r != null)
                    {
                        r.Body = resultJson;
                        return r;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception)
                {
                    var r = new GetShopGoodsResponse();
                    r.Body = resultJson;
                    return r;
                }
            }
        }

    }
}
