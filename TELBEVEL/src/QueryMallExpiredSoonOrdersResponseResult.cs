using Newtonsoft.Json;





 

namespace TELBEVEL

{
    public class QueryMallExpiredSoonOrdersResponseResult

    {

        private QueryMallExpiredSoonOrdersResult queryMallExpiredSoonOrdersResult;

        private string errorCode;

        private string errorMsg;

        private bool isSuccess;

 

        [JsonProperty("result")]

        public QueryMallExpiredSoonOrdersResult QueryMallExpiredSoonOrdersResult

        {

            get { return this.queryMallExpiredSoonOrdersResult; }

            set { this.queryMallExpiredSoonOrdersResult = value; }

        }

 

        /// <summary>
        /// These keys are camelCase "errorCode" and "errorMsg", unlike the "error_code" keys of the
        /// other responses.
        /// </summary>
        [JsonProperty("errorCode")]

        public string error_code

        {

            get { return this.errorCode; }

            set { this.errorCode = value; }

        }

 

        [JsonProperty("errorMsg")]

        public string error_msg

        {

            get { return this.errorMsg; }

            set { this.errorMsg = value; }

        }

 

        /// <summary>
        /// A missing "success" key leaves this false, so it cannot tell failure from absence.
        /// </summary>
        [JsonProperty("success")]

        public bool success

        {

            get { return this.isSuccess; }

            set { this.isSuccess = value; }

        }

    }

}
