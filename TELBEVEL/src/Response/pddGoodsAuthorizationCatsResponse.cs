using Newtonsoft.Json;
using Renrafen.CommonUtil;

namespace TELBEVEL.Response
{
	public class pddGoodsAuthorizationCatsResponse : PDDResponse
	{
        private goods_auth_cats_get_response _response;
        private string _body;

        [JsonProperty("goods_auth_cats_get_response")]
		public goods_auth_cats_get_response Response
        {
            get
            {
                return _response;
            }
            set
            {
                _response = value;
            }
        }
		public new string Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }
    }
}
