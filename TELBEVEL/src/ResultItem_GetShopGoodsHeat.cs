using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL
{
    /// <summary>
    /// Heat and richness default to 1, category ids to 0 and names to empty, so keys missing from
    /// the JSON keep these values.
    /// </summary>
    public class ResultItem_GetShopGoodsHeat
    {
        private int _heat = 1;
        [JsonProperty("heat")]
        public int heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        private int _richness = 1;
        [JsonProperty("richness")]
        public int richness
        {
            get { return _richness; }
            set { _richness = value; }
        }

        private string _query = string.Empty;
        [JsonProperty("query")]
        public string query
        {
            get { return _query; }
            set { _query = value; }
        }

        private int _catId3 = 0;
        [JsonProperty("cat_id_3")]
        public int cat_id_3
        {
            get { return _catId3; }
            set { _catId3 = value; }
        }

        private int _catId2 = 0;
        [JsonProperty("cat_id_2")]
        public int cat_id_2
        {
            get { return _catId2; }
            set { _catId2 = value; }
        }

        private int _catId1 = 0;
        [JsonProperty("cat_id_1")]
        public int cat_id_1
        {
            get { return _catId1; }
            set { _catId1 = value; }
        }

        private string _catName3 = string.Empty;
        [JsonProperty("cat_name_3")]
        public string cat_name_3
        {
            get { return _catName3; }
            set { _catName3 = value; }
        }

        private string _catName2 = string.Empty;
        [JsonProperty("cat_name_2")]
        public string cat_name_2
        {
            get { return _catName2; }
            set { _catName2 = value; }
        }

        private string _catName1 = string.Empty;
        [JsonProperty("cat_name_1")]
        public string cat_name_1
        {
            get { return _catName1; }
            set { _catName1 = value; }
        }
    }

    public class Result_GetShopGoodsHeat
    {
        private int _count = 0;
        [JsonProperty("count")]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a reply without "items" can be looped over. An explicit JSON
        /// null still replaces it with null.
        /// </summary>
        private List<ResultItem_GetShopGoodsHeat> _items = new List<ResultItem_GetShopGoodsHeat>();
        [JsonProperty("items")]
        public List<ResultItem_GetShopGoodsHeat> items
        {
            get { return _items; }
            set { _items = value; }
        }
    }

    public class GetShopGoodsHeatResponse
    {
        private string _body = string.Empty;
        /// <summary>
        /// Has no JsonProperty attribute and defaults to an empty string, never null, unless it is
        /// set.
        /// </summary>
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        /// <summary>
        /// Defaults to false, so a reply lacking the key reads as a failure.
        /// </summary>
        private bool _success = false;
        [JsonProperty("success")]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        private int _errorCode = 0;
        [JsonProperty("errorCode")]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        private string _errorMsg = string.Empty;
        [JsonProperty("errorMsg")]
        public string errorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        /// <summary>
        /// Stays null when the reply has no "result", for example on failures, so check it before
        /// reading count or items.
        /// </summary>
        private Result_GetShopGoodsHeat _result = null;
        [JsonProperty("result")]
        public Result_GetShopGoodsHeat result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
