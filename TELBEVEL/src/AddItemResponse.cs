using Newtonsoft.Json;





 

namespace TELBEVEL

{
    public class AddItemResponse

    {

        private string body;

        private AddGoodInfo goodInfo;

 

        private string errorCode;

        private string errorMsg;

 

        /// <summary>
        /// Without a JsonProperty, Json.NET binds this by its own name, case-insensitively when
        /// reading.
        /// </summary>
        public string Body

        {

            get { return body; }

            set { body = value; }

        }

 

        /// <summary>
        /// Stays null when the payload has no "result" key.
        /// </summary>
        [JsonProperty("result")]

        public AddGoodInfo GoodInfo

        {

            get { return goodInfo; }

            set { goodInfo = value; }

        }

 

        [JsonProperty("error_code")]

        public string error_code

        {

            get { return errorCode; }

            set { errorCode = value; }

        }

        [JsonProperty("error_msg")]

        public string error_msg

        {

            get { return errorMsg; }

            set { errorMsg = value; }

        }

    }

}
