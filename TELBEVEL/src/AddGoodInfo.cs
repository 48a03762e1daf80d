using Newtonsoft.Json;





 

namespace TELBEVEL

{
    /// <summary>
    /// Deserialized from AddItemResponse's "result" object; a key absent from the payload leaves
    /// its property null.
    /// </summary>
    public class AddGoodInfo

    {

        private string goodsCommitId;

        private string goodsSn;

 

 

        [JsonProperty("goods_commit_id")]

        public string goods_commit_id

        {

            get { return goodsCommitId; }

            set { goodsCommitId = value; }

        }

        [JsonProperty("goods_sn")]

        public string goods_sn

        {

            get { return goodsSn; }

            set { goodsSn = value; }

        }

    }

}
