using System;

namespace TELBEVEL
{
    /// <summary>
    /// 拼多多秒杀实时排行
    /// </summary>
    public class GetGoodsActivityMiaoShaRankingRequest
    {
        public string Q { get; set; }
        public string Tab_id { get; set; }
        public string Pdduid { get; set; }
        public int Size { get; set; }
        public int Page { get; set; }
        public GetGoodsActivityMiaoShaRankingResponse GetGoodsCategory()
        {
            string text = "http://app-api.pinduoduo.com/api/miracle/oneP/goods/spike/ranking";
            // Tab_id "-1" picks the hot list and "0" the new list; any other value, null included,
            // keeps the base ranking path.
            if (Tab_id == "-1")
            {
                text = "http://app-api.pinduoduo.com/api/miracle/oneP/goods/spike/ranking/hot";
            }
            else if (Tab_id == "0")
            {
                text = "http://app-api.pinduoduo.com/api/miracle/oneP/goods/spike/ranking/new";
            }
            // Size always goes first with "?" so Page can follow with "&"; zero means 100 items
            // and page 1, while negative values are sent unchanged.
            if (Size != 0)
            {
                text = text + "?Size=" + Size;
            }
            else
            {
                text += "?Size=100";
            }
            if (Page != 0)
            {
                text = text + "&Page=" + Page;
            }
            else
            {
                text += "&Page=1";
            }
            if (!string.IsNullOrEmpty(Pdduid))
            {
                text = text + "&PDDAccessToken=" + Pdduid;
            }
            else
            {
                Random random = new Random();
                text = text + "&PDDAccessToken=" + random.Next(110, 300);
            }
            var httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(text);
            httpWebRequest.Timeout = 2000;
            httpWebRequest.Method = "GET";
            string dateByUTF = PostDateFunc.GetDateByUTF8(httpWebRequest);
            // An empty or null reply still returns an object, with Body set to that value, not
            // null.
            if (string.IsNullOrEmpty(dateByUTF))
            {
                GetGoodsActivityMiaoShaRankingResponse GetShopsRecommendsResponse = new GetGoodsActivityMiaoShaRankingResponse();
                GetShopsRecommendsResponse.Body = dateByUTF;
                return GetShopsRecommendsResponse;
            }
            GetGoodsActivityMiaoShaRankingResponse GetShopsRecommendsResponse1;
            try
            {
                var getShopsRecommendsResponse = (GetGoodsActivityMiaoShaRankingResponse)JsonClassDic.JsonStringToEntity(dateByUTF,
typeof(GetGoodsActivityMiaoShaRankingResponse));
                // Only a null parse result returns null to the caller.
                if (getShopsRecommendsResponse == null)
                {
                    return null;
                }
                getShopsRecommendsResponse.Body = dateByUTF;
                return getShopsRecommendsResponse;
            }
            catch
            {
                // When parsing fails, the caller gets default fields with the raw text kept in
                // Body.
                GetShopsRecommendsResponse1 = new GetGoodsActivityMiaoShaRankingResponse();
                GetShopsRecommendsResponse1.Body = dateByUTF;
            }
            return GetShopsRecommendsResponse1;
        }
    }
}
