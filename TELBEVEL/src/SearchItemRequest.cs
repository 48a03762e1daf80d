using System;

namespace TELBEVEL
{
    public class SearchItemRequest
    {
        public string q { get; set; }
        public string page { get; set; }
        public string size { get; set; }
        public string requery { get; set; }
        public string pdduid { get; set; }
        /// <summary>
        /// Sends the search as a GET and maps the reply; returns null only when the converter
        /// yields null.
        /// </summary>
        public SearchItemResponse SearchItem()
        {

            string url = "http://api.goods-search.example/api/pinduoduo/search?";

            // Each parameter is appended only when non-empty, in fixed order.
            if (!String.IsNullOrEmpty(this.q))
            {
                url = url + "q=" + this.q;
            }
            if (!String.IsNullOrEmpty(this.page))
            {
                url = url + "&page=" + this.page;
            }
            if (!String.IsNullOrEmpty(this.size))
            {
                url = url + "&size=" + this.size;
            }
            if (!String.IsNullOrEmpty(this.requery))
            {
                url = url + "&requery=" + this.requery;
            }
            if (!String.IsNullOrEmpty(this.pdduid))
            {
                url = url + "&pdduid=" + this.pdduid;
            }
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            // Milliseconds, so the request gives up after 2 seconds.
            req.Timeout = 2000;
         
            req.Method = "GET";
            string r = PostDateFunc.GetDateByUTF8(req);
            // An empty reply still returns a response, with Body holding that value.
            if (string.IsNullOrEmpty(r))
            {
                SearchItemResponse SearchItemResponse = new SearchItemResponse();
                SearchItemResponse.Body = r;
                return SearchItemResponse;
            }
            try
            {
                // Wraps the raw reply in an envelope naming the target class, the shape
                // JsonStringToEntity is given.
                string class_string = "{\"class_name\":\"" + "TELBEVEL.SearchItemResponse" + "\",\"class_string\":" + r + "}";
                SearchItemResponse SearchItemResponse = (SearchItemResponse)JsonClassDic.JsonStringToEntity(class_string, typeof(SearchItemResponse));
                if (SearchItemResponse == null)
                {

                    return null;
                }
                SearchItemResponse.Body = r;
                return SearchItemResponse;
            }
            catch
            {
                // On a conversion failure, callers still receive the raw reply in Body.
                SearchItemResponse SearchItemResponse = new SearchItemResponse();
                SearchItemResponse.Body = r;
                return SearchItemResponse;
            }

        }

    }
}
