using Newtonsoft.Json.Linq;
using System.IO;
using System.Net;

namespace TELBEVEL
{
    /// <summary>
    /// 商品详情
    /// </summary>
    public class GetItemListRequest
    {
        /// <summary>
        /// 店铺唯一标识
        /// </summary>
        public string shopId { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int Page { get; set; }
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 登录uid
        /// </summary>
        public string pddUid { get; set; }

        /// <summary>
        /// 获取店铺商品列表
        /// </summary>
        /// <returns></returns>
        public GetItemListResponse GetGoodList()
        {
            string httpUrl = "http://pifa.pinduoduo.com/proxy/mms-api/goods/search?uid=" + this.shopId + "&page=" + this.Page + "&per_page=" + this.PageSize + "&keyword=&cate_id=&sold_out=&duo_ids=&pdd_ids=&risk_state=&row_status=&is_sale=&sort_by=&desc=";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpUrl);
            request.Timeout = 15000;
            request.Method = "GET";

            string responseString = PostDateFunc.GetDateByUTF8(request);     //获取line数据
            if (string.IsNullOrEmpty(responseString))
            {
                GetItemListResponse gd = new GetItemListResponse();
                gd.Body = responseString;
                return gd;
            }

            try
            {
                //转换Json
                GetItemListResponse info = (GetItemListResponse)JsonClassDic.JsonStringToEntity(responseString, typeof(GetItemListResponse));       //转换为返回对象
                if (info == null) return null;
                info.Body = responseString;
                return info;
            }
            catch
            {
                GetItemListResponse gd = new GetItemListResponse();
                gd.Body = responseString;
                return gd;
            }
        }
    }
}
