namespace ShopSync.Tools
{
    using Renrafen.ToolBox.Tool;

    /// <summary>
    /// 获取淘宝商品的api接口实现
    /// </summary>
    internal class TaobaoProductTool : IAPITaobaoProduct
    {
        #region 成员变量

        /// <summary>
        /// 接口操作实例
        /// </summary>
        private ServiceHostBases.ServiceHostBase _apiOpera;

        #endregion

        /// <summary>
        /// 设置操作实例
        /// </summary>
        public TaobaoProductTool(ServiceHostBases.ServiceHostBase e)
        {
            _apiOpera = null;
            _apiOpera = e;
        }
    }
}
