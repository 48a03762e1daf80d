using Renrafen.CommonUtil;
using System;
using System.Net;
using System.IO;

namespace TELBEVEL
{
    /// <summary>
    /// 获取活动类型信息
    /// </summary>
    public class GetGoodsActivityTypeHTRequest
    {
        /// <summary>
        /// 淘宝分类请求参数
        /// </summary>
        public string Q { get; set; }
        #region 获取分类
        /// <summary>
        /// 获取分类
        /// </summary>
        /// <returns></returns>
        public GetGoodsActivityTypeHTResponse GetGoodsCategory()
        {
            string webUrl = Base64DecodeClass.Decode("1v9A3h2P6Q9u69c02S1930918m");
            if (this.Q == Base64DecodeClass.Decode("520X3C0P3S5h1405707v561378991")
                || this.Q == Base64DecodeClass.Decode("520X3C0P3S5h14057Z5x5w4"))
            {
                webUrl = Base64DecodeClass.Decode("1v9T5q9g1@3D3T1283H7H3n507961")
                    + this.Q
                    + Base64DecodeClass.Decode("7m0r9C9v5l19668714B039W1L4J4U3P2i8q4Y9k855X7z3F93144L40725Y3T4Q61367L");
            }

            HttpWebRequest wbRequest = (HttpWebRequest)HttpWebRequest.Create(webUrl);
            wbRequest.Timeout = 2000;
            wbRequest.Method = Base64DecodeClass.Decode("7i6g8r0l5%9u433h5b4p4H");
            string htmlStr = PostDateFunc.GetDateByUTF8(wbRequest);
            if (String.IsNullOrEmpty(htmlStr))
            {
                GetGoodsActivityTypeHTResponse getGoodsCategoryHTResponse = new GetGoodsActivityTypeHTResponse();
                getGoodsCategoryHTResponse.Body = htmlStr;
                return getGoodsCategoryHTResponse;
            }
            try
            {
                GetGoodsActivityTypeHTResponse getGoodsCategoryHTResponse = (GetGoodsActivityTypeHTResponse)JsonClassDic.JsonStringToEntity(htmlStr, typeof(GetGoodsActivityTypeHTResponse));
                if (getGoodsCategoryHTResponse == null)
                {
                    return null;
                }
                else
                {
                    getGoodsCategoryHTResponse.Body = htmlStr;
                    return getGoodsCategoryHTResponse;
                }
            }
            catch
            {
                GetGoodsActivityTypeHTResponse getGoodsCategoryHTResponse = new GetGoodsActivityTypeHTResponse();
                getGoodsCategoryHTResponse.Body = htmlStr;
                return getGoodsCategoryHTResponse;
            }
        }
        #endregion
    }
}
