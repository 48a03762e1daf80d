using Newtonsoft.Json;

namespace TELBEVEL.Response
{
	public class mallInfoGetResponse : PDDResponse
	{
        private mall_info_get_response _mallInfo;

        /// <summary>
        /// Json.NET binds this to the mall_info_get_response key, not to the property's own name.
        /// </summary>
        [JsonProperty("mall_info_get_response")]
		public mall_info_get_response goods_relation_add_response
        {
            get
            {
                return _mallInfo;
            }
            set
            {
                _mallInfo = value;
            }
        }
    }
}
