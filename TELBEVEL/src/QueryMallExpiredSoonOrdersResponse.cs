using Newtonsoft.Json;





 

namespace TELBEVEL

{
    public class QueryMallExpiredSoonOrdersResponse

    {

        private string body;

        private QueryMallExpiredSoonOrdersResponseResult result;

 

        public string Body

        {

            get { return this.body; }

            set { this.body = value; }

        }

 

        /// <summary>
        /// The outer "result"; its value holds a second, nested "result" plus the status fields.
        /// </summary>
        [JsonProperty("result")]

        public QueryMallExpiredSoonOrdersResponseResult responseResult

        {

            get { return this.result; }

            set { this.result = value; }

        }

    }

}
