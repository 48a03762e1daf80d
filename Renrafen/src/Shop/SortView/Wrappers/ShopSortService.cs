using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using ShopSortDaos;
using ShopSortView;
using ShopSync;
using ShopSync.Views;

namespace Shop.SortView.Wrappers
{
    internal class ShopSortService : IShopSortService, IServiceBase
    {
        #region 构造函数

        /// <summary>
        /// DI
        /// </summary>
        public ShopSortService(IShopSortDao bll)
        {
            _bll = bll;
        }

        #endregion

        #region 成员变量

        private IShopSortDao _bll = null;

        #endregion

        #region 基础方法
        public IList<ShopSortView2> GetShopSortViewEntitys(int shopId)
        {
            IList<ShopSortView2> shopSortViewEntitys = new List<ShopSortView2>();
            ShopSortView2 shopSortViewEntity = null;

            IList<Sys_shopSort> shopSorts = _bll.GetShopSorts(shopId);

            Sys_shopSort shopSortTmp = null;
            IList<Sys_shopSort> shopSortsFirst = AddShopSort(shopSorts, 0);
            for (int i = 0; i < shopSortsFirst.Count; i++)
            {
                shopSortViewEntity = new ShopSortView2();
                shopSortTmp = shopSortsFirst[i];
                shopSortViewEntity.CurrentSort = shopSortTmp;

                //第二层
                AddShopSortViewEntity(shopSortViewEntity, shopSorts);

                shopSortViewEntitys.Add(shopSortViewEntity);
            }

            //全部
            AddShopSortViewEntityAll(shopSortViewEntitys);

            return shopSortViewEntitys;
        }
        /// <summary>
        /// 刷新数据再查询商品分类
        /// </summary>
        public IList<ShopSortView2> RefreshAndGetShopSortViewEntitys(int shopId)
        {
            Sys_shop shopTmp = ToolServer.ShopData.GetShopById(shopId);
            if (shopTmp == null)
            {
                return new List<ShopSortView2>();
            }
            if (shopTmp.Sysid == 1
                || shopTmp.Sysid == 11)
            {
                ShopSyncer.GetInstance().SyncShopSorts(shopTmp);
            }
            return GetShopSortViewEntitys(shopId);
        }
        #endregion

        #region 内部类方法

        /// <summary>
        /// 构建店铺类目显示实体
        /// </summary>
        private void AddShopSortViewEntity(ShopSortView2 entity, IList<Sys_shopSort> shopSorts)
        {
            if (entity == null || entity.CurrentSort == null)
            {
                return;
            }
            if (shopSorts == null || shopSorts.Count <= 0)
            {
                return;
            }

            IList<Sys_shopSort> shopSortsTwo = AddShopSort(shopSorts, entity.CurrentSort.Id);

            foreach (Sys_shopSort shopSortTwo in shopSortsTwo)
            {
                entity.AddSort(shopSortTwo);
            }
        }

        /// <summary>
        /// 构造类目集合
        /// </summary>
        private IList<Sys_shopSort> AddShopSort(IList<Sys_shopSort> shopSorts, int parentId)
        {
            IList<Sys_shopSort> shopSortsTmp = new List<Sys_shopSort>();

            foreach (Sys_shopSort shopSort in shopSorts)
            {
                if (shopSort.Parentid == parentId)
                {
                    shopSortsTmp.Add(shopSort);
                }
            }

            return shopSortsTmp;
        }

        /// <summary>
        /// 构造全部类目
        /// </summary>
        private void AddShopSortViewEntityAll(IList<ShopSortView2> shopSortViewEntitys)
        {
            Sys_shopSort shopSort = new Sys_shopSort();
            shopSort.Id = 0;
            shopSort.Sortname = "全部";

            ShopSortView2 shopSortViewEntity = new ShopSortView2();
            shopSortViewEntity.CurrentSort = shopSort;

            shopSortViewEntitys.Add(shopSortViewEntity);
        }
        #endregion
    }
}
