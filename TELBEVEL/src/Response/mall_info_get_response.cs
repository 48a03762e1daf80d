using Newtonsoft.Json;

namespace TELBEVEL.Response
{
	/// <summary>
	/// Payload of mall_info_get_response. Each property maps to the snake_case key in its
	/// JsonProperty attribute, and an absent key leaves it null.
	/// </summary>
	public class mall_info_get_response
	{
        private string _logo;
        private string _mallName;
        private string _mallDesc;

        [JsonProperty("logo")]
		public string logo
        {
            get
            {
                return _logo;
            }
            set
            {
                _logo = value;
            }
        }
        [JsonProperty("mall_name")]
		public string mall_name
        {
            get
            {
                return _mallName;
            }
            set
            {
                _mallName = value;
            }
        }
		[JsonProperty("mall_desc")]
		public string mall_desc
        {
            get
            {
                return _mallDesc;
            }
            set
            {
                _mallDesc = value;
            }
        }
    }
}
