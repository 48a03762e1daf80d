namespace TELBEVEL
{
    using Newtonsoft.Json;
    using System.Net;

    /// <summary>
    /// Fetches the property list for a category with a GET request, sending the caller's cookie as
    /// the session. Body always carries the raw reply when a response object is returned.
    /// </summary>
    public class GetPropertiesBySortRequest
    {
        private string _cookie;
        private string _goodsCommitId;
        private string _catId;
        public string cookie
        {
            get { return this._cookie; }
            set { this._cookie = value; }
        }

        public string goodsCommitId
        {
            get { return this._goodsCommitId; }
            set { this._goodsCommitId = value; }
        }

        public string catId
        {
            get { return this._catId; }
            set { this._catId = value; }
        }

        public GetPropertiesBySortResponse GetProperties()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append("http://ipddm.yangkeduo.com/express_delivery_v2/label/getpropertiesbysort?catId=" + catId);

            // goodsCommitId is optional and is left out when null or empty. catId is always
            // appended, even when empty.
            if (!string.IsNullOrEmpty(goodsCommitId))
            {
                stringBuilder.Append("&goodsCommitId=" + goodsCommitId);
            }


            HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(stringBuilder.ToString());

            // 15000 ms gives the request a 15 second limit.
            httpWebRequest.Timeout = 15000;
            httpWebRequest.Method = "GET";
            httpWebRequest.ProtocolVersion = HttpVersion.Version11;
            httpWebRequest.Headers.Add("Cookie", cookie);

            string strResult = PostDateFunc.GetDateByUTF8(httpWebRequest);



            // An empty reply gives an empty response object rather than null, so callers can tell
            // "no reply" apart from a null parse result.
            if (string.IsNullOrEmpty(strResult))
            {
                var fff = new GetPropertiesBySortResponse();
                fff.Body = strResult;
                return fff;
            }

            GetPropertiesBySortResponse getPropertiesBySortResponse;
            try
            {
                getPropertiesBySortResponse = (GetPropertiesBySortResponse)JsonClassDic.JsonStringToEntity(strResult, typeof(GetPropertiesBySortResponse));
                if (getPropertiesBySortResponse == null)
                {
                    return null;
                }

                getPropertiesBySortResponse.Body = strResult;
                return getPropertiesBySortResponse;
            }
            catch
            {
                var fff = new GetPropertiesBySortResponse();
                fff.Body = strResult;
                return fff;

            }
        }

    }
}
