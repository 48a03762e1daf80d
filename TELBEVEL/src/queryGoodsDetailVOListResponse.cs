using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace TELBEVEL
{
    public class queryGoodsDetailVOListResponse
    {



        /// <summary>
        /// Without a JsonProperty name, Newtonsoft matches this to a "Body" member,
        /// case-insensitively when reading.
        /// </summary>
        public string Body
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "errorCode")]
        public string error_code
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "errorMsg")]
        public string error_msg
        {
            get;
            set;
        }


        [JsonProperty(PropertyName = "result")]
        public queryGoodsDetailVOListResult Result
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as string, so callers compare text, not a boolean.
        /// </summary>
        [JsonProperty(PropertyName = "success")]
        public string success
        {
            get;
            set;
        }

    }
}
