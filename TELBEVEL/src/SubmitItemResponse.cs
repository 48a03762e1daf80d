using Renrafen.CommonUtil;
using Newtonsoft.Json;

namespace TELBEVEL
{
    public class SubmitItemResponse
    {

        private string resultField;
        [JsonProperty("success")]
        public string result
        {
            get
            {
                return resultField;
            }
            set
            {
                resultField = value;
            }
        }

        private string contantField;
        [JsonProperty("contant")]
        public string contant
        {
            get
            {
                return contantField;
            }
            set
            {
                contantField = value;
            }
        }

        private string bodyField;
        public string Body
        {
            get
            {
                return bodyField;
            }
            set
            {
                bodyField = value;
            }
        }

        private string errorCodeField;
        [JsonProperty("error_code")]
        public string error_code
        {
            get
            {
                return errorCodeField;
            }
            set
            {
                errorCodeField = value;
            }
        }

        private string errorMsgField;
        [JsonProperty("error_msg")]
        public string error_msg
        {
            get
            {
                return errorMsgField;
            }
            set
            {
                errorMsgField = value;
            }
        }

    }
}
