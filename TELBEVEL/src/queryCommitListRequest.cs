namespace TELBEVEL
{
    using System.Collections.Generic;

    /// <summary>
    /// Requests one page of the commit list by form POST. start and length are strings passed
    /// through as given, for example start "0" with length "10".
    /// </summary>
    public class queryCommitListRequest
    {
        private string _check_status;
        private string _length;
        private string _start;
        private string _cookie;
        public string check_status
        {
            get { return this._check_status; }
            set { this._check_status = value; }
        }

        public string length
        {
            get { return this._length; }
            set { this._length = value; }
        }

        public string start
        {
            get { return this._start; }
            set { this._start = value; }
        }

        public string cookie
        {
            get { return this._cookie; }
            set { this._cookie = value; }
        }

        public QueryCommitListResponse queryCommitListResponse()
        {

            string A = "http://ipddm.yangkeduo.com/express_delivery_v2/idcard/getinfo";

            IDictionary<string, string> IDictionary = new Dictionary<string, string>();
            IDictionary.Add("check_status", check_status);
            IDictionary.Add("start", start);
            IDictionary.Add("length", length);
            // draw is always sent as "1". All four keys are distinct, so Add never meets a
            // duplicate here.
            IDictionary.Add("draw", "1");

            System.Net.HttpWebRequest httpWebRequest = PostDateFunc.GetWebRequest(A, "POST");
            httpWebRequest.Headers.Add("Cookie", cookie);
            string strResult_4 = PostDateFunc.PostGetSellInfo(httpWebRequest, IDictionary);



            // An empty reply gives an empty response object with Body set, not null.
            if (string.IsNullOrEmpty(strResult_4))
            {
                var jjjj = new QueryCommitListResponse();
                jjjj.Body = strResult_4;
                return jjjj;
            }

            QueryCommitListResponse queryCommitListResponse;
            try
            {
                // A parse exception still returns an object carrying the raw text. Only a null
                // parse result makes this method return null.
                queryCommitListResponse = (QueryCommitListResponse)JsonClassDic.JsonStringToEntity(strResult_4, typeof(QueryCommitListResponse));
                if (queryCommitListResponse == null)
                {
                    return null;
                }

                queryCommitListResponse.Body = strResult_4;
                return queryCommitListResponse;
            }
            catch
            {
                var hhh = new QueryCommitListResponse();
                hhh.Body = strResult_4;
                return hhh;
            }
        }


    }

}
