using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace TELBEVEL
{
    /// <summary>
    /// 商品详情
    /// </summary>
    public class GetShopGoodsCollectRequest
    {
        /// <summary>
        /// cookie
        /// </summary>
        public string cookie { get; set; }
        /// <summary>
        /// 页头数量
        /// </summary>
        public int length { get; set; }
        /// <summary>
        /// 偏移数
        /// </summary>
        public int offset { get; set; }
        /// <summary>
        /// 类型偏移
        /// </summary>
        public int idx_type { get; set; }
        /// <summary>
        /// 店铺唯一标识
        /// </summary>
        public long mall_id { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string goods_id { get; set; }


        /// <summary>
        /// 获取店铺商品列表
        /// </summary> 
        /// <returns></returns>
        public GetShopGoodsCollectResponse GetShopItem()
        {
            string httpUrl = "https://mall.yangkeduo.com/proxy/api/api/mall/shop/bff/region/v2?pdduid=0";
            string responseString = "";
            IDictionary<string, string> parameterNames = new Dictionary<string, string>();
            parameterNames.Add("scene", "MALL_LEFT_NAV_SELLER_COLLECT");
            parameterNames.Add("qs_scene", "LeftNavSellerCollectSale");
            parameterNames.Add("mall_id", this.mall_id+"");
            parameterNames.Add("source", this.length.ToString() == "0" ? "random" : this.idx_type.ToString());
            parameterNames.Add("page_size", this.length.ToString() == "0" ? "20" : this.length.ToString());
            parameterNames.Add("page_offset", this.offset.ToString() == "0" ? "0" : (this.offset * (this.length.ToString() == "0" ? 20 : this.length)).ToString());
            if (!String.IsNullOrEmpty(this.goods_id))
            {
                parameterNames.Add("goods_id", this.goods_id);
            }
            else {
                parameterNames.Add("goods_id", "");
            }
            string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(parameterNames);
            WebRequest webRequest = WebRequest.Create(httpUrl);     //获取request
            webRequest.Method = "POST";
            byte[] btBodys = Encoding.UTF8.GetBytes(postBody);
            webRequest.Headers.Add("Cookie", cookie);
            webRequest.ContentType = "application/json";
            webRequest.ContentLength = Encoding.UTF8.GetByteCount(postBody);
            try
            {
                Stream stream = webRequest.GetRequestStream();
                stream.Write(btBodys, 0, btBodys.Length);
                stream.Close();
                WebResponse webResponse = webRequest.GetResponse(); //响应数据

                //获取响应流
                using (Stream stream1 = webResponse.GetResponseStream())
                {
                    StreamReader streamReader = new StreamReader(stream1, Encoding.UTF8);
                    responseString = streamReader.ReadToEnd();   //数据交换，返回页面响应内容
                }
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(responseString))
            {
                GetShopGoodsCollectResponse gd = new GetShopGoodsCollectResponse();
                gd.Body = responseString;
                return gd;
            }
            try
            {
                //转换Json
                GetShopGoodsCollectResponse info = (GetShopGoodsCollectResponse)JsonClassDic.JsonStringToEntity(responseString, typeof(GetShopGoodsCollectResponse));       //转换为返回对象
                if (info == null) return null;
                info.Body = responseString;
                return info;
            }
            catch (Exception)
            {
                GetShopGoodsCollectResponse gd = new GetShopGoodsCollectResponse();
                gd.Body = responseString;
                return gd;
            }
        }
    }

}
