namespace ShopSync.Views
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using System.Collections.Generic;

    /// <summary>
    /// 店铺分类数据
    /// </summary>
    internal class ShopSortView2 : ViewEntityBase
    {
        #region 界面元素
        /// <summary>
        /// 分类列表
        /// </summary>
        private IList<Sys_shopSort> _shopSortList;

        /// <summary>
        /// 当前分类
        /// </summary>
        private Sys_shopSort _shopInfo;

        /// <summary>
        /// 当前分类
        /// </summary>
        public Sys_shopSort CurrentSort
        {
            get { return _shopInfo; }
            set { _shopInfo = value; }
        }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public ShopSortView2()
        {
            _shopSortList = null;
            _shopSortList = new List<Sys_shopSort>();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public IList<Sys_shopSort> ShopSorts
        {
            get { return _shopSortList; }
        }

        /// <summary>
        /// 获取数量
        /// </summary>
        public int SortCount
        {
            get { return _shopSortList.Count; }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        public void AddSort(Sys_shopSort e)
        {
            if (e == null)
            {
                return;
            }
            _shopSortList.Add(e);
        }
    }
}
