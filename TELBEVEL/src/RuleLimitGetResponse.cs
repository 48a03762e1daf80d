using Newtonsoft.Json;

namespace TELBEVEL
{
    public class RuleLimitGetResponse
    {
        /// <summary>
        /// With no JsonProperty attribute, Body binds only to a "Body" key through the serializer's
        /// default name matching.
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// Left null when the reply carries no "data" object.
        /// </summary>
        [JsonProperty("data")]
        public TELBEVEL.RuleLimit ruleLimit { get; set; }

        [JsonProperty("error_code")]
        public string error_code { get; set; }
        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
    }
    /// <summary>
    /// Every field, flag-like ones included, is a string, so checks must compare text rather than
    /// booleans.
    /// </summary>
    public class RuleLimit
    {
        [JsonProperty("production_date")]
        public string production_date { get; set; }
        [JsonProperty("shelf_life")]
        public string shelf_life { get; set; }
        [JsonProperty("production_license")]
        public string production_license { get; set; }
        [JsonProperty("production_standard_number")]
        public string production_standard_number { get; set; }
        [JsonProperty("have_production_license")]
        public string have_production_license { get; set; }
        [JsonProperty("is_can_edit")]
        public string is_can_edit { get; set; }
        [JsonProperty("is_must_fake_one_lose_ten")]
        public string is_must_fake_one_lose_ten { get; set; }
        [JsonProperty("is_show_tips_for_fruit_cat")]
        public string is_show_tips_for_fruit_cat { get; set; }
        [JsonProperty("fabric_and_content_must_fill")]
        public string fabric_and_content_must_fill { get; set; }
    }
}
