using System.Net;
using System.IO;

namespace TELBEVEL
{
    /// <summary>
    /// Fetches a goods page for goodsId, then fetches a page for each item listed there until one
    /// carries goodsId itself, and maps that item into an ItemGetResponse.
    /// </summary>
    public class ItemGet2Request
    {
        private string _goodsId;

        private string _cookie;

        private string _accessToken;

        private string _version;

        public string goodsId
        {
            get
            {
                return _goodsId;
            }
            set
            {
                _goodsId = value;
            }
        }

        public string cookie
        {
            get
            {
                return _cookie;
            }
            set
            {
                _cookie = value;
            }
        }

        public string accessToken
        {
            get
            {
                return _accessToken;
            }
            set
            {
                _accessToken = value;
            }
        }

        public string version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// Parsing failures do not escape: every path returns a response whose Body holds the last
        /// text read. goodInfo is set only when a matching item is found.
        /// </summary>
        public ItemGetResponse GetGood()
        {
            //获取商品信息
            string text = "http://mobile.yangkeduo.com/goods.html?goods_id=" + goodsId;
            string text2 = string.Empty;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(text);
            httpWebRequest.Timeout = 15000;
            httpWebRequest.Method = "GET";
            // Cookie and AccessToken headers are sent only when non-empty, so an empty string
            // behaves the same as null.
            if (!string.IsNullOrEmpty(cookie))
            {
                httpWebRequest.Headers.Add("Cookie", cookie);
            }
            if (!string.IsNullOrEmpty(accessToken))
            {
                httpWebRequest.Headers.Add("AccessToken", accessToken);
            }
            text2 = PostDateFunc.GetDateByUTF8(httpWebRequest);
            // One initial call plus up to three retries, one second apart, until some text comes
            // back.
            for (int i = 0; i < 3; i++)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
                text2 = PostDateFunc.GetDateByUTF8(httpWebRequest);
            }
            // Returns with goodInfo unset and Body empty or null when nothing arrived after all
            // attempts.
            if (string.IsNullOrEmpty(text2))
            {
                ItemGetResponse itemGetResponse = new ItemGetResponse();
                itemGetResponse.Body = text2;
                return itemGetResponse;
            }
            try
            {
                bool flag = false;
                ItemGetResponse itemGetResponse2 = null;

                ItemGet2Response itemGet2Response = (ItemGet2Response)JsonClassDic.JsonStringToEntity(text2, typeof(ItemGet2Response));
                // A null data list throws here and lands in the catch, which returns the raw body.
                // An empty list skips the search.
                if (itemGet2Response != null && itemGet2Response.data.Count > 0)
                {
                    foreach (ItemGet2DataItem itemGet2DataItem in itemGet2Response.data)
                    {
                        //获取商品信息
                        text = "http://mobile.yangkeduo.com/goods.html?goods_id=" + itemGet2DataItem.goods_id;
                        // Each listed item gets its own page fetch with the same headers and the
                        // same retry rule.
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(text);
                        if (!string.IsNullOrEmpty(cookie))
                        {
                            httpWebRequest.Headers.Add("Cookie", cookie);
                        }
                        if (!string.IsNullOrEmpty(accessToken))
                        {
                            httpWebRequest.Headers.Add("AccessToken", accessToken);
                        }
                        text2 = PostDateFunc.GetDateByUTF8(httpWebRequest);
                        for (int j = 0; j < 3; j++)
                        {
                            if (!string.IsNullOrEmpty(text2))
                            {
                                break;
                            }
                            System.Threading.Thread.Sleep(1000);
                            text2 = PostDateFunc.GetDateByUTF8(httpWebRequest);
                        }
                        itemGet2Response = (ItemGet2Response)JsonClassDic.JsonStringToEntity(text2, typeof(ItemGet2Response));
                        // A single unreadable item page ends the whole search, so any remaining
                        // items are never tried.
                        if (itemGet2Response == null || itemGet2Response.data == null)
                        {
                            return new ItemGetResponse
                            {
                                Body = text2
                            };
                        }
                        foreach (ItemGet2DataItem itemGet2DataItem2 in itemGet2Response.data)
                        {
                            if (itemGet2DataItem2.goods_id == goodsId)
                            {
                                itemGetResponse2 = new ItemGetResponse();
                                itemGetResponse2.Body = text2;
                                itemGetResponse2.goodInfo = new GoodInfo();
                                itemGetResponse2.goodInfo.goods_id = itemGet2DataItem2.goods_id;
                                itemGetResponse2.goodInfo.goods_name = itemGet2DataItem2.goods_name;
                                itemGetResponse2.goodInfo.thumb_url = itemGet2DataItem2.thumb_url;
                                itemGetResponse2.goodInfo.sales = itemGet2DataItem2.sales.ToString();
                                itemGetResponse2.goodInfo.min_group_price = itemGet2DataItem2.price;
                                itemGetResponse2.goodInfo.min_normal_price = itemGet2DataItem2.normal_price;
                                itemGetResponse2.goodInfo.market_price = itemGet2DataItem2.market_price;
                                itemGetResponse2.goodInfo.mall_id = itemGet2DataItem2.mall_id;

                                // The first of thumb_url, hd_thumb_url and hd_url that getDate
                                // accepts supplies pre_sale_time. Later sources are consulted only
                                // while it is still empty.
                                string pre_sale_time = "";
                                if (pre_sale_time == "" && TELBEVEL.Util.PDDUtil.getDate(itemGet2DataItem2.thumb_url, out pre_sale_time))
                                {
                                    itemGetResponse2.goodInfo.pre_sale_time = pre_sale_time;
                                }
                                else if (pre_sale_time == "" && TELBEVEL.Util.PDDUtil.getDate(itemGet2DataItem2.hd_thumb_url, out pre_sale_time))
                                {
                                    itemGetResponse2.goodInfo.pre_sale_time = pre_sale_time;
                                }
                                else if (pre_sale_time == "" && TELBEVEL.Util.PDDUtil.getDate(itemGet2DataItem2.hd_url, out pre_sale_time))
                                {
                                    itemGetResponse2.goodInfo.pre_sale_time = pre_sale_time;
                                }

                                // The first match wins. The flag also breaks the outer loop, so no
                                // more item pages are fetched.
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            break;
                        }
                    }
                }
                // When no item matched, Body is the text of the last page fetched, not the first
                // one.
                if (itemGetResponse2 == null)
                {
                    return new ItemGetResponse
                    {
                        Body = text2
                    };
                }
                itemGetResponse2.Body = text2;
                return itemGetResponse2;
            }
            catch
            {
                return new ItemGetResponse
                {
                    Body = text2
                };
            }
        }
    }
}
