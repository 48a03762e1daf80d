using System.Net;


namespace TELBEVEL
{
    /// <summary>
    /// 店铺商品收藏数据请求
    /// </summary>
    public class GetGoodsActivityType99Request
    {
        /// <summary>时间类型</summary>
        /// <returns>时间类型</returns>
        public string Q { get; set; }

        /// <summary>
        /// Exec api.
        /// </summary>
        /// <returns>API response object.</returns>
        public GetGoodsActivityType99Response GetGoodsCategory()
        {
            string url = "http://api.example/api/pdd_api_service/shop_goods_collect/daytype/" + Q + ".json";
          
            if (Q == "1")
            {
                url = "http://api.example/api/pdd_api_service/shop_goods_collect/daytype/day.json";
            }
            else if (Q == "7")
            {
                url = "http://api.example/api/pdd_api_service/shop_goods_collect/daytype/week.json";
            }
            else if (Q == "30" || Q == "31")
            {
                url = "http://api.example/api/pdd_api_service/shop_goods_collect/daytype/" + Q + ".json";
            }


            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 2000;
            request.Method = "GET";
            string body = PostDateFunc.GetDateByUTF8(request);
            if (string.IsNullOrEmpty(body))
            {
                GetGoodsActivityType99Response errorReponse = new GetGoodsActivityType99Response();
                errorReponse.Body = body;
                return errorReponse;
            }
            try
            {
                GetGoodsActivityType99Response reponse = (GetGoodsActivityType99Response)JsonClassDic.JsonStringToEntity(body, typeof(GetGoodsActivityType99Response));
                if (reponse == null)
                {
                    return null;
                }
                reponse.Body = body;
                return reponse;
            }
            catch
            {
                GetGoodsActivityType99Response errorReponse = new GetGoodsActivityType99Response();
                errorReponse.Body = body;
                return errorReponse;
            }
        }
    }
}
