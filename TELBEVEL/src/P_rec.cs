using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Every field is kept as a string. list_id is the same value a re-search sends back as ListId.
    /// </summary>
    public class P_rec
    {
        [JsonProperty("app_name")]

        public string app_name { get; set; }
        [JsonProperty("t")]

        public string t { get; set; }
        [JsonProperty("list_id")]

        public string list_id { get; set; }
        [JsonProperty("pvid")]

        public string pvid { get; set; }
        [JsonProperty("g")]

        public string g { get; set; }
        [JsonProperty("bk")]

        public string bk { get; set; }
        [JsonProperty("m")]

        public string m { get; set; }
        [JsonProperty("request_id")]

        public string request_id { get; set; }
        [JsonProperty("ut")]
        public string ut { get; set; }
    }
}
