using Newtonsoft.Json;

using System.Collections.Generic;




 

namespace TELBEVEL

{
    public class ClothesFabricContentListGetResponse

    {

        private string body;

        private IList<ClothesFabricContent> fabricContentList;

        private string errorCode;

        private string errorMsg;

 

        /// <summary>
        /// Bound by its own name, since it has no JsonProperty attribute.
        /// </summary>
        public string Body

        {

            get { return body; }

            set { body = value; }

        }

 

        /// <summary>
        /// Json.NET fills this with a List; it stays null, not empty, when "data" is absent.
        /// </summary>
        [JsonProperty("data")]

        public IList<ClothesFabricContent> clothesFabricContentList

        {

            get { return fabricContentList; }

            set { fabricContentList = value; }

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
