using System.Collections.Generic;
using System.Net;

namespace TELBEVEL
{
    /// <summary>
    /// Holds the query fields for one sell-info request. Every field is a string and is sent
    /// exactly as set.
    /// </summary>
    public class GetGoodsSellInfoRequest
    {

        private string daysValue;
        private string goodIdValue;
        private string orderByValue;
        private string pageNoValue;
        private string pageSizeValue;
        private string sortValue;

        private string cookieValue;

        public string days { get => daysValue; set => daysValue = value; }
        public string goodId { get => goodIdValue; set => goodIdValue = value; }
        public string orderBy { get => orderByValue; set => orderByValue = value; }
        public string pageNo { get => pageNoValue; set => pageNoValue = value; }
        public string pageSize { get => pageSizeValue; set => pageSizeValue = value; }
        public string sort { get => sortValue; set => sortValue = value; }

        public string cookie { get => cookieValue; set => cookieValue = value; }

        /// <summary>
        /// Every path sets Body to the raw reply, except when parsing yields null; then the method
        /// returns null.
        /// </summary>
        public GetGoodsSellInfoResponse GetGoodsSellInfo()
        {

            string url = @"http://mobile.yangkeduo.com/proxy/api/api/sexy/gallery/sell_info/data?pdduid=0";

            // Dictionary.Add throws on a duplicate key, so each parameter name may appear only
            // once.
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("days", days);
            parameters.Add("goodId", goodId);
            parameters.Add("orderBy", orderBy);
            parameters.Add("pageNo", pageNo);
            parameters.Add("pageSize", pageSize);
            parameters.Add("sort", sort);
            HttpWebRequest request = PostDateFunc.GetWebRequest(url, "1209");
            request.Headers.Add("Cookie", cookie);
            string soureceData = PostDateFunc.PostGetSellInfo(request, parameters);
            // A null or empty reply skips parsing and returns an otherwise empty response holding
            // that body.
            if(string.IsNullOrEmpty(soureceData))
            {
                GetGoodsSellInfoResponse Response1 = new GetGoodsSellInfoResponse();
                Response1.Body = soureceData;
                return Response1;
            }
            try
            {
                GetGoodsSellInfoResponse Response = (GetGoodsSellInfoResponse)JsonClassDic.JsonStringToEntity(soureceData, typeof(GetGoodsSellInfoResponse));
                if (Response == null) { return null; }
                Response.Body = soureceData;
                return Response;
            }
            catch {
                GetGoodsSellInfoResponse Response = new GetGoodsSellInfoResponse();
                Response.Body = soureceData;
                return Response;
            }
        }
    }
}
