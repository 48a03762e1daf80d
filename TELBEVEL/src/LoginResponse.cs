using System.Runtime.Serialization.Json;
using System.Web.Security;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Login result. The serializer fills the JSON-mapped fields, and the rest are set in code.
    /// </summary>
    public class LoginResponse
    {
        [JsonProperty("userInfo")]
        public userInfo userInfo { get; set; }
        /// <summary>
        /// cookie, passid, aliyungf_tc and Body have no JsonProperty, so Newtonsoft fills them only
        /// from JSON keys of the same names; otherwise they stay null.
        /// </summary>
        public string cookie { get; set; }
        public string passid { get; set; }
        public string aliyungf_tc { get; set; }
        public string Body { get; set; }
        [JsonProperty("error_code")]
        public string error_code { get; set; }
        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
        [JsonProperty("mobile")]
        public string mobile { get; set; }
    }

    public class userInfo
    {
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("username")]
        public string username { get; set; }
        /// <summary>
        /// The JSON key is mallId, not the property name, so this attribute must stay for the value
        /// to bind.
        /// </summary>
        [JsonProperty("mallId")]
        public string mall_id { get; set; }
        [JsonProperty("password_status")]
        public string password_status { get; set; }
        [JsonProperty("mobile")]
        public string mobile { get; set; }
        [JsonProperty("created_at")]
        public string created_at { get; set; }
        [JsonProperty("updated_at")]
        public string updated_at { get; set; }
        [JsonProperty("is_deleted")]
        public string is_deleted { get; set; }
        [JsonProperty("nickname")]
        public string nickname { get; set; }
        /// <summary>
        /// These three lists stay null when their keys are missing from the reply.
        /// </summary>
        [JsonProperty("roleIdList")]
        public IList<string> roleIdList { get; set; }
        [JsonProperty("roleNameList")]
        public IList<string> roleNameList { get; set; }
        [JsonProperty("permissionList")]
        public IList<string> permissionList { get; set; }
        [JsonProperty("inMobileWhiteList")]
        public string inMobileWhiteList { get; set; }
        [JsonProperty("mallOwner")]
        public string mallOwner { get; set; }
        [JsonProperty("mobileVerification")]
        public string mobileVerification { get; set; }
    }

}
