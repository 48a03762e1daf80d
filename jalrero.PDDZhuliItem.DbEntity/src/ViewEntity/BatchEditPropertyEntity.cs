using System.Collections.Generic;

namespace  jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// Both id lists stay null until assigned, so readers must check for null before iterating.
    /// </summary>
    public class BatchEditPropertyEntity
    {
        /// <summary>
        /// 类目名称
        /// </summary>
        public string CatName { get; set; }
        /// <summary>
        /// 类目ID
        /// </summary>
        public int CatID { get; set; }
        /// <summary>
        /// 商品ID集合
        /// </summary>
        public IList<int> itemIdList { get; set; }
        /// <summary>
        /// 店铺ID集合
        /// </summary>
        public IList<int> shopIdList { get; set; }
    }
}
