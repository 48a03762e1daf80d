using System;
using System.Collections.Generic;
using System.Net;

namespace TELBEVEL
{
    /// <summary>
    /// Fills the Body property on every non-null return, so callers keep the raw reply text even
    /// when it can't be parsed.
    /// </summary>
    public class OffSaleRequest
    {
        /// <summary>
        /// 商品id
        /// </summary>
        public string goodId { get; set; }
        /// <summary>
        /// 拼多多cookie
        /// </summary>
        public string cookie { get; set; }  
        /// <summary>
        /// 拼多多商家后台标识
        /// </summary>
        public string mall_id { get; set; }
        /// <summary>
        /// 下架商品，返回具体的构造方法
        /// </summary>
        public OffSaleResponse OffSale()
        {
            var httpUrl = "https://mms.pinduoduo.com/proxy/api/pop/entry.dotasdfas =  DELISTING_GOODS&cnonce=sadf";
            IDictionary<string, string> parameterNames = new Dictionary<string, string>();
            //请求Body参数
            parameterNames.Add("goods_id", goodId);
            HttpWebRequest httpWebRequest = PostDateFunc.GetWebRequest(httpUrl, "POST"); //获取request
            httpWebRequest.Headers.Add("Cookie", cookie);
            //数据交换，返回页面响应内容
            String responseString = PostDateFunc.PostDateUploadPic(httpWebRequest, parameterNames);
            // A null or empty reply still gives an object rather than null, with Body holding that
            // empty text.
            if (string.IsNullOrEmpty(responseString))
            {
                OffSaleResponse td = new OffSaleResponse();
                td.Body = responseString;
                return td;
            }
            try
            {
                // If the text can't be turned into an OffSaleResponse, the catch block handles it
                // and keeps the raw reply in Body.
                OffSaleResponse info = (OffSaleResponse)JsonClassDic.JsonStringToEntity(responseString, typeof(OffSaleResponse));       //转换为返回对象
                // If parsing yields null, this returns null, so callers must check for null too.
                if (info == null) return null;
                info.Body = responseString;
                return info;
            }
            catch
            {
                OffSaleResponse td = new OffSaleResponse();
                td.Body = responseString;
                return td;
            }
        }
    }
}
