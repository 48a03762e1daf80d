using Newtonsoft.Json;
using System;
using System.Net;

namespace TELBEVEL
{
    public class GetGoodsCategoryRequest
    {
        public string Q { get; set; }//查询的关键词，可搜索商品标题

        public int Size { get; set; }// 分页数，最小10

        public int Page { get; set; }//页码
        public string Requery { get; set; }//是否重新搜索，当需要重搜时，设置为true
        public string Pdduid { get; set; }//用户ID（多多id）,需要重搜时传入
        public string ListId { get; set; }//复查标识，需要重搜时传入
        public string AntiContent { get; set; }//校验串
        public GetGoodsCategoryResponse GetGoodsCategory()
        {
            // Q is appended without URL encoding, so spaces, '&' or '=' in the keyword change the
            // query.
            string param = "https://mobile.yangkeduo.com/proxy/api/search?q=" + Q;
            // A Size of 0 (unset) falls back to 10, the minimum. Negative values are sent as they
            // are.
            if (Size != 0)
                param += "&size=" + Size;
            else
                param += "&size=10";
            // A Page of 0 falls back to page 1.
            if (Page != 0)
                param += "&page=" + Page;
            else
                param += "&page=1";

            if (!string.IsNullOrEmpty(Requery))
                param += "&requery=" + Requery;

            if (!string.IsNullOrEmpty(Pdduid))
                param += "&pdduid=" + Pdduid;
            if (!string.IsNullOrEmpty(ListId))
                param += "&list_id=" + ListId;
            if (!string.IsNullOrEmpty(AntiContent))
                param += "&anti_content=" + AntiContent;

            var request = (HttpWebRequest)WebRequest.Create(param);
            request.Timeout = 2000;
            request.Method = "GET";
            request.UserAgent = "Mozilla/5.0 (Linux; Android 5.1.1; Nexus 6 Build/LYZ28E)";
            string result = PostDateFunc.GetDateByUTF8(request);
            // A null or empty reply still returns an object, with only Body set.
            if (string.IsNullOrEmpty(result))
            {
                var cls = new GetGoodsCategoryResponse();
                cls.Body = result;
                return cls;
            }

            try
            {
                result = result.Replace("\\u003d", "=").Replace("\\u0026", "&");
                var item = (GetGoodsCategoryResponse)JsonClassDic.JsonStringToEntity(result, typeof(GetGoodsCategoryResponse));
                // Null is returned only when the converter itself yields null.
                if (item == null)
                    return null;
                item.Body = result;
                return item;
            }
            catch
            {
                // If parsing fails, the raw text is still returned in Body.
                var cls = new GetGoodsCategoryResponse();
                cls.Body = result;
                return cls;
            }
           
        }
    }
}
