using TELBEVEL.Response;
using Newtonsoft.Json;
namespace TELBEVEL.Response
{
    public class GoodsEditGoodsCommitResponse : PDDResponse
    {
        GoodsEditGoodsCommitResult _goods_update_response;
        /// <summary>
        /// The payload sits under the goods_update_response key, so this stays null when a reply
        /// lacks that key.
        /// </summary>
        [JsonProperty("goods_update_response")]
        public GoodsEditGoodsCommitResult goods_update_response
        {
            get
            {
                return _goods_update_response;
            }
            set
            {
                _goods_update_response = value;
            }
        }
    }
    /// <summary>
    /// Both ids are kept as strings exactly as received; nothing here parses or checks them.
    /// </summary>
    public class GoodsEditGoodsCommitResult
    {
        string _goods_id;
        [JsonProperty("goods_id")]
        public string goods_id
        {
            get
            {
                return _goods_id;
            }
            set
            {
                _goods_id = value;
            }
        }
        string _goods_commit_id;
        [JsonProperty("goods_commit_id")]
        public string goods_commit_id
        {
            get
            {
                return _goods_commit_id;
            }
            set
            {
                _goods_commit_id = value;
            }
        }
    }
}
