using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    public class pddGoodsCatsGetResponse : PDDResponse
    {
        private goods_cats_get_response response;
        /// <summary>
        /// 响应参数
        /// </summary>
        [JsonProperty("goods_cats_get_response")]
        public goods_cats_get_response Response
        {
            get { return response; }
            set { response = value; }
        }

        private string m_body;
        /// <summary>
        /// 返回内容
        /// </summary>
        public string Body
        {
            get { return m_body; }
            set { m_body = value; }
        }
    }

    /// <summary>
    /// 拼多多商品分类详细信息
    /// </summary>
    public class goods_cats_get_response
    {
        /// <summary>
        /// Stays null rather than empty when goods_cats_list is missing, so check for null before
        /// iterating.
        /// </summary>
        private IList<Sort> sortList;
        /// <summary>
        /// 类目列表
        /// </summary>
        [JsonProperty("goods_cats_list")]
        public IList<Sort> SortList
        {
            get { return sortList; }
            set { sortList = value; }
        }
    }

    /// <summary>
    /// 分类项
    /// </summary>
    public class Sort
    {
        /// <summary>
        /// Ids and level are typed as strings, so numeric JSON values arrive as text; compare and
        /// sort them as strings or parse first.
        /// </summary>
        private string m_id;
        /// <summary>
        /// 类目id
        /// </summary>
        [JsonProperty("cat_id")]
        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_parent_id;
        /// <summary>
        /// 父类目id
        /// </summary>
        [JsonProperty("parent_id")]
        public string parent_id
        {
            get { return m_parent_id; }
            set { m_parent_id = value; }
        }

        private string m_level;
        /// <summary>
        /// 类目级数
        /// </summary>
        [JsonProperty("level")]
        public string level
        {
            get { return m_level; }
            set { m_level = value; }
        }

        /// <summary>
        /// cat_name and name map separate JSON keys with the same meaning; a reply usually fills
        /// only one, leaving the other null.
        /// </summary>
        private string m_cat_name;

        /// <summary>
        /// 类目名称
        /// </summary>
        [JsonProperty("cat_name")]
        public string cat_name
        {
            get { return m_cat_name; }
            set { m_cat_name = value; }
        }

        private string m_name;
        /// <summary>
        /// 类目名称
        /// </summary>
        [JsonProperty("name")]
        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }
    }
}
