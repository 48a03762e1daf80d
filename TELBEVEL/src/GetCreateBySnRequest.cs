using System;
using System.Collections.Generic;
using TELBEVEL;
using System.Net;
using System.Web;

namespace TELBEVEL
{
    /// <summary>
    /// 商家编码校验接口
    /// </summary>
    public class GetCreateBySnRequest
    {
        /// <summary>
        /// 登录ck
        /// </summary>
        public string cookie { get; set; }

        /// <summary>
        /// 旧款号
        /// </summary>
        public string goodid { get; set; }

        /// <summary>
        /// Returns null only when the reply parses to null. An empty reply or a parse failure
        /// yields an unmapped response whose Body holds the raw text.
        /// </summary>
        public GetCreateBySnResponse GetCreateBySn()
        {
            string url = "https://" + "mms.pinduoduo.com" + "/glide/v2/mms/query/mall_sn/value_check";
            IDictionary<string, string> dicNo = new Dictionary<string, string>();
            dicNo.Add("mall_sn", goodid);
            HttpWebRequest requestGoodNO = PostDateFunc.GetWebRequest(url, "POST");
            requestGoodNO.Headers.Add("Cookie", cookie);
            requestGoodNO.ProtocolVersion = HttpVersion.Version11;
            string GetSupplyCode = PostDateFunc.PostDateUploadPic(requestGoodNO, dicNo);
            if (string.IsNullOrEmpty(GetSupplyCode))
            {
                // If the first call returns nothing, it retries once with "/glide" swapped for
                // "/keimeng". That retry uses PostDate and does not set HTTP/1.1.
                url = url.Replace(@"/glide", @"/keimeng");
                requestGoodNO = PostDateFunc.GetWebRequest(url, "POST");
                requestGoodNO.Headers.Add("Cookie", cookie);
                GetSupplyCode = PostDateFunc.PostDate(requestGoodNO, dicNo);
                if (string.IsNullOrEmpty(GetSupplyCode))
                {
                    // Both attempts came back empty, so Body carries that empty or null reply.
                    GetCreateBySnResponse creatRes = new GetCreateBySnResponse();
                    creatRes.Body = GetSupplyCode;
                    return creatRes;
                }
            }

            GetCreateBySnResponse getcreatebysnResponse;
            try
            {
                getcreatebysnResponse = (GetCreateBySnResponse)JsonClassDic.JsonStringToEntity(GetSupplyCode, typeof(GetCreateBySnResponse));
                if (getcreatebysnResponse == null)
                {
                    return null;
                }
                // Body keeps the raw reply alongside the mapped fields.
                getcreatebysnResponse.Body = GetSupplyCode;
                return getcreatebysnResponse;
            }
            catch
            {
                // Parse errors are swallowed here, and the raw text is still returned in Body.
                GetCreateBySnResponse creatRes = new GetCreateBySnResponse();
                creatRes.Body = GetSupplyCode;
                return creatRes;
            }
            
        }
    }
}
