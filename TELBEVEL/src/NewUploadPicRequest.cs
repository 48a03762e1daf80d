using System;
using System.Collections.Generic;
using System.Collections;
using TELBEVEL.Response;
using System.Net;
using System.IO;
using Renrafen.CommonUtil;
namespace TELBEVEL
{
    public class NewUploadPicRequest
    {
        public string username { get; set; }

        public string password { get; set; }

        public string uploadSign { get; set; }

        public string uploadurl { get; set; }

        public string imgJson { get; set; }

        public string pid { get; set; }

        public string cookie { get; set; }

        public string aliyungf_tc { get; set; }

        public string mall_id { get; set; }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <returns></returns>
        public NewUploadPicResponse newUploadPic()
        {
            if (string.IsNullOrEmpty(uploadurl))
            {
                uploadurl = "http://mallplus.pinduoduo.com/image/upload?_host=mms.pinduoduo.com";
            }
            HttpWebRequest webRequest = PostDateFunc.GetuploadWebRequest(uploadurl, "POST");

            webRequest.Headers.Add("Cookie", "accesstoken=" + pid + ";" + cookie);

            Dictionary<string, string> dict = GetUploadDict();

            string returnString = PostDateFunc.PostDateUploadPic(webRequest, dict);
            if (string.IsNullOrEmpty(returnString))
            {
                NewUploadPicResponse reponse = new NewUploadPicResponse();
                reponse.Body = returnString;
                return reponse;
            }
            try
            {
                NewUploadPicResponse reponse = (NewUploadPicResponse)JsonClassDic.JsonStringToEntity("{\"newUploadPicResult\":" + returnString + "}", typeof(NewUploadPicResponse));
                if (reponse == null)
                {
                    return null;
                }
                reponse.Body = returnString;
                return reponse;
            }
            catch
            {
                NewUploadPicResponse reponse = new NewUploadPicResponse();
                reponse.Body = returnString;
                return reponse;
            }
        }
        public string GetDate(HttpWebRequest httpRequest, out string aliyun)
        {
            aliyun = "";
            try
            {
                HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse();
                string[] ss = webResponse.Headers.GetValues("Set-Cookie");
                foreach (var item in ss)
                {
                    if (item.IndexOf("aliyungf_tc=") == 0)
                    {
                        if (item.IndexOf(";") > 0)
                        {
                            aliyun = item.Replace("aliyungf_tc=", "").Substring(0, item.Replace("aliyungf_tc=", "").IndexOf(";"));
                        }
                        else
                        {
                            aliyun = item.Replace("aliyungf_tc=", "");
                        }
                    }
                }
                return aliyun;
            }
            catch (Exception e)
            {
                return aliyun;
            }
        }

        /// <summary>
        /// 获得上传参数
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetUploadDict()
        {
            LDictionary dict = new LDictionary();
            dict.Add("uploadSign", uploadSign);
            dict.Add("imgJson", imgJson);
            return dict;
        }
    }
    public class ItemGetRequest
    {
        string _goodsId;
        /// <summary>
        /// 请求商品详情
        /// </summary>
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
        string _cookie;
        /// <summary>
        /// cookie
        /// </summary>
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
        string _accessToken;
        /// <summary>
        /// 授权码
        /// </summary>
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
        string _version;
        /// <summary>
        /// 版本选择
        /// </summary>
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
        public ItemGetResponse GetGood()
        {
            string url = "http://apiv4.yangkeduo.com/api/oak/integration/render?pdduid=0&refer_page_name=login&refer_page_id=10002_1539854947619_2vMr5arLS1&refer_page_sn=10002&goods_id=" + goodsId;
            string returnString = "";
            bool bl = true;
            int v = 2;
            if (!string.IsNullOrEmpty(version))
            {
                try
                {
                    v = Convert.ToInt32(version);
                    url = string.Format("http://api.pinduoduo.com/api/oak/integration/render?star_v=1&v={0}&pdduid=0&goods_id={1}", version, goodsId);
                }
                catch (Exception e)
                {
                }
            }
            HttpWebRequest webRequest;
            do
            {
                webRequest = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(url));
                webRequest.Timeout = 15000;
                webRequest.Method = "GET";
                if (!string.IsNullOrEmpty(cookie))
                {
                    webRequest.Headers.Add("Cookie", cookie);
                }
                if (!string.IsNullOrEmpty(accessToken))
                {
                    webRequest.Headers.Add("AccessToken", accessToken);
                }
                returnString = PostDateFunc.GetDateByUTF8(webRequest);
                if (returnString != "")
                {
                    bl = false;
                }
                else
                {
                    if (v < 5)
                    {
                        v++;
                        url = string.Format("http://api.pinduoduo.com/api/oak/integration/render?star_v=1&v={0}&pdduid=0&goods_id={1}", v, goodsId);
                    }
                    else
                    {
                        bl = false;
                    }
                }
            }
            while (bl);
            if (string.IsNullOrEmpty(returnString) && version != "54")
            {
                ItemGet2Request itemGetRequest = new ItemGet2Request();
                {
                    itemGetRequest.accessToken = accessToken;
                    itemGetRequest.cookie = cookie;
                    itemGetRequest.goodsId = goodsId;
                }
                ItemGetResponse itemGetResponse = itemGetRequest.GetGood();
                if (itemGetResponse == null || itemGetResponse.goodInfo == null)
                {
                    ItemGet3Request itemGetRequest3 = new ItemGet3Request();
                    {
                        itemGetRequest3.accessToken = accessToken;
                        itemGetRequest3.cookie = cookie;
                        itemGetRequest3.goodsId = goodsId;
                    }
                    itemGetResponse = itemGetRequest3.GetGood();
                }
                return itemGetResponse;
            }
            else
            {
                try
                {
                    ItemGetResponse goodsDetailResponse = (ItemGetResponse)JsonClassDic.JsonStringToEntity("{\"goodsDetailResult\":" + returnString + ",\"success\":true,\"version\":" + v + "}", typeof(ItemGetResponse));
                    if (goodsDetailResponse == null)
                    {
                        goodsDetailResponse = new ItemGetResponse();
                        goodsDetailResponse.Body = returnString;
                        return goodsDetailResponse;
                    }
                    else if (goodsDetailResponse.goodInfo != null && !string.IsNullOrEmpty(goodsDetailResponse.goodInfo.goods_sn) && goodsDetailResponse.goodInfo.goods_sn.Length >= 6)
                    {
                        string goods_sn = goodsDetailResponse.goodInfo.goods_sn;
                        string year = "20" + goods_sn.Substring(0, 2);
                        string moth = "-" + goods_sn.Substring(2, 2);
                        string day = "-" + goods_sn.Substring(4, 2);
                        string sn_data = year + moth + day;
                        goodsDetailResponse.goodInfo.pre_sale_time = sn_data;
                    }
                    else
                    {
                        string sn_data = "";
                        if (sn_data == "" && TELBEVEL.Util.PDDUtil.getDate(goodsDetailResponse.goodInfo.thumb_url, out sn_data))
                        {
                            goodsDetailResponse.goodInfo.pre_sale_time = sn_data;
                        }
                        else if (sn_data == "" && TELBEVEL.Util.PDDUtil.getDate(goodsDetailResponse.goodInfo.image_url, out sn_data))
                        {
                            goodsDetailResponse.goodInfo.pre_sale_time = sn_data;
                        }
                    }
                    goodsDetailResponse.Body = returnString;
                    return goodsDetailResponse;
                }
                catch
                {
                    ItemGetResponse goodsDetailResponse = new ItemGetResponse();
                    goodsDetailResponse.Body = returnString;
                    return goodsDetailResponse;
                }
            }
        }
    }
    public class CategoryDepositQueryStateRequest
    {
        string _cookie;
        /// <summary>
        /// 登录返回
        /// </summary>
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
        string _catId;
        /// <summary>
        /// 分类ID
        /// </summary>
        public string catId
        {
            get
            {
                return _catId;
            }
            set
            {
                _catId = value;
            }
        }
        /// <summary>
        /// 查询类目保证金状态
        /// </summary>
        /// <returns></returns>
        public CategoryDepositQueryStateReeponse CategoryDepositQueryState()
        {
            string url = "http://apimms.pinduoduo.com/lutong/check_cps_category_v2";
            IDictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("cat_id", catId);
            HttpWebRequest webRequest = PostDateFunc.GetWebRequest(url, "POST");
            webRequest.Headers.Add("Cookie", cookie);
            webRequest.ProtocolVersion = HttpVersion.Version11;
            string returnString = PostDateFunc.PostDateUploadPic(webRequest, dict);
            if (string.IsNullOrEmpty(returnString))
            {
                url = url.Replace("apimms.pinduoduo.com", "mms.pinduoduo.com");
                webRequest = PostDateFunc.GetWebRequest(url, "POST");
                webRequest.Headers.Add("Cookie", cookie);

                returnString = PostDateFunc.PostDate(webRequest, dict);
                if (string.IsNullOrEmpty(returnString))
                {
                    CategoryDepositQueryStateReeponse reponse = new CategoryDepositQueryStateReeponse();
                    reponse.Body = returnString;
                    return reponse;
                }
            }
            try
            {
                CategoryDepositQueryStateReeponse reponse = (CategoryDepositQueryStateReeponse)JsonClassDic.JsonStringToEntity(returnString, typeof(CategoryDepositQueryStateReeponse));
                if (reponse == null)
                {
                    return null;
                }
                reponse.Body = returnString;
                return reponse;
            }
            catch
            {
                CategoryDepositQueryStateReeponse reponse = new CategoryDepositQueryStateReeponse();
                reponse.Body = returnString;
                return reponse;
            }
        }
    }
}
