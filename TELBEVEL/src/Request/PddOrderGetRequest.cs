using System;
using System.Collections.Generic;

namespace TELBEVEL.Request
{
    public class PddOrderGetRequest
    {

        public string statue { get; set; }



        public string mallId { get; set; }



        public string page { get; set; }


        public string pageSize { get; set; }


        public pddOrderGetResponse GetContent()
        {
            string url = "http://orders.example/api/PddOrderApi.ashx";
            var request = PostDateFunc.GetWebRequest(url, "POST");
            request = PostDateFunc.GetWebRequest(url, "POST");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("statue", statue);
            dic.Add("mallId", mallId);
            dic.Add("page", page);
            dic.Add("pageSize", pageSize);
            dic.Add("modifytime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("sszgpassword", PostDateFunc.GetSszgpassword());

            var response = PostDateFunc.PostDate(url, dic);



            // An empty reply still yields an object rather than null, with Body holding the empty
            // or null text.
            if (string.IsNullOrEmpty(response))
                return new pddOrderGetResponse() { Body = response };
            pddOrderGetResponse batchresult;
            try
            {
                batchresult = (pddOrderGetResponse)JsonClassDic.JsonStringToEntity(response, typeof(pddOrderGetResponse));
                // Only a null deserialization result makes this method return null.
                if (batchresult == null)
                    return null;
                batchresult.Body = response;
                return batchresult;
            }
            catch
            {
                // JSON that fails to parse is swallowed; the raw text stays in Body for callers to
                // inspect.
                return new pddOrderGetResponse() { Body = response };
            }
        }

    }
}
