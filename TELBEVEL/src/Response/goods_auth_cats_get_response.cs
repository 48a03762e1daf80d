using Newtonsoft.Json;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace TELBEVEL.Response
{
	public class goods_auth_cats_get_response
	{
        private IList<Sort> _sortList;

        [JsonProperty("goods_cats_list")]
		public IList<Sort> SortList
        {
            get
            {
                return _sortList;
            }
            set
            {
                _sortList = value;
            }
        }
    }
}
