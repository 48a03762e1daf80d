using System.Net;

namespace TELBEVEL
{
    /// <summary>
    /// 获取店铺分类
    /// </summary>
    public class GetSortSelfRequest
    {
        public string cookie { get; set; }

        /// <summary>
        /// Never throws on bad JSON. An empty or unparsable body gives a response with only Body
        /// set, and null comes back only when parsing yields null.
        /// </summary>
        public GetSortSelfResponse GetSort()
        {
            string url = "http://yangkeduo-pifa.pinduoduo.com/Goods/GetSortSelf";
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
            // 2000 ms, i.e. two seconds.
            myReq.Timeout = 2000;
            myReq.Method = "Get";
            myReq.Headers.Add("Cookie", cookie);
            string d = PostDateFunc.GetDateByUTF8(myReq);
            if (string.IsNullOrEmpty(d))
            {
                return new GetSortSelfResponse { Body = d };
            }
            try
            {
                var rsp = (GetSortSelfResponse)JsonClassDic.JsonStringToEntity(d, typeof(GetSortSelfResponse));
                if (rsp == null)
                {
                    return null;
                }
                rsp.Body = d;
                return rsp;
            }
            catch
            {
                return new GetSortSelfResponse { Body = d };
            }
        }
    }
}
