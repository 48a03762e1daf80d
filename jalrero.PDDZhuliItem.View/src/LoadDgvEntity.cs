using jalrero.PDDZhuliItem.Common;
namespace jalrero.PDDZhuliItem.View
{
    #region 加载数据源Cell
    /// <summary>
    /// 加载数据源Cell
    /// </summary>
    public class LoadDgvEntity
    {
        #region Property
        /// <summary>
        /// 商品ID列
        /// </summary>
        public string colItemid { get; set; }
        /// <summary>
        /// 商品名称列
        /// </summary>
        public string ItemNameCol { get; set; }
        /// <summary>
        /// 类目Cell
        /// </summary>
        public string colCat { get; set; }
        /// <summary>
        /// 公共属性
        /// </summary>
        public PDDCommonProperty common { get; set; }
        #endregion
    }
    #endregion
}
