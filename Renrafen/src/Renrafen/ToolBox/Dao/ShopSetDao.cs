using System;
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Dao;
using Renrafen.ToolBox.IDao;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// Data access for Sys_shop rows. Deletion is soft (the Isdelete flag is set to 1), so most
    /// reads here filter on isDelete=0 and a deleted shop stays in the table.
    /// </summary>
    class ShopSetDao : BaseDao, IShopSetDao, IDaoBase
    {



        #region 公共方法

        /// <summary>
        /// 获取所有的网店
        /// </summary>
        /// <returns></returns>
        public IList<Sys_shop> GetShops()
        {
            // Only shops not marked deleted. The parameter array is null because the filter has no
            // {n} placeholders.
            string selectWhere = "isDelete=0";
            return Session.GetEntityListByWhere<Sys_shop>(selectWhere, null);
        }

        /// <summary>
        /// 删除网店
        /// </summary>
        /// <param name="shopId"></param>
        public void DeleteShop(int shopId)
        {
            // Soft delete: the row is marked deleted rather than removed, so lookups that do not
            // filter on isDelete can still return it.
            Sys_shop Sys_shopDelEntity = new Sys_shop();
            Sys_shopDelEntity.Isdelete = 1;
            Sys_shopDelEntity.Modifydate = DateTime.Now;
            Sys_shopDelEntity.Id = shopId;
            Session.UpdateByKey<Sys_shop>(Sys_shopDelEntity);
        }




        /// <summary>
        /// 根据帐号和平台获取网店
        /// </summary>
        /// <param name="sysId">平台ID</param>
        /// <param name="acount">帐号</param>
        /// <returns></returns>
        public Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId,string acount)
        {
            // No isDelete filter, so a deleted shop with the same platform and account is returned
            // too. {0} and {1} take values[0] and values[1] in order.
            string selectWhere = "sysId={0} and username={1}";
            object[] values;
            values = new object[] { sysId, acount };
            return Session.GetFristEntityByWhere<Sys_shop>(selectWhere, values); ;
        }

        /// <summary>
        /// 根据平台和帐号读取网店
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="acount"></param>
        /// <returns></returns>
        public Sys_shop GetShopBySysIdAndAcount(int sysId, string acount)
        {
            // Same lookup as GetShopBySysIdAndAcountContainsDel but skips shops marked deleted.
            string selectWhere = "isDelete=0 and sysId={0} and username={1}";
            object[] values;
            values = new object[] { sysId, acount };
            return Session.GetFristEntityByWhere<Sys_shop>(selectWhere, values);;
        }


        /// <summary>
        /// 根据网店名称读取网店
        /// </summary>
        /// <param name="shopName">网店名称</param>
        /// <returns></returns>
        public Sys_shop GetShopByName(string shopName)
        {
            // When several live shops share a name, only the first match is returned.
            string selectWhere = "isDelete=0 and name={0}";
            object[] values;
            values = new object[] { shopName };           
            return Session.GetFristEntityByWhere<Sys_shop>(selectWhere, values);
        }


        /// <summary>
        /// 根据网店ID读取网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        /// <returns></returns>
        public Sys_shop GetShopById(int shopId)
        {
            return Session.GetEntityByKey<Sys_shop>(shopId, true);
          
        }

        /// <summary>
        /// 插入或更新指定网店
        /// </summary>
        /// <param name="shop">网店实体</param>
        public void InsertOrUpdateShop(Sys_shop shop)
        {
            // A null shop is ignored: nothing is saved and nothing is uploaded.
            if (shop == null)
            {
                return;
            }
            // The local save comes first. If it throws, the upload below is never attempted.
            Session.InsertOrUpdateByKey<Sys_shop>(shop);
            //2014-06-08新增保存网店时同时上传网店信息 共日积月累分析使用
            user.Analysis.SDK.Response.ShopGatherResponse analysisResponse = null;
            // Sends the account, credit, name, shop type and platform name to the analysis
            // service. Type and platform are derived from Sysid and Istmall.
            user.Analysis.SDK.ApiClient.UploadShop(Business.ViewEntity.GatherBaseInfo.AdminName, Business.ViewEntity.GatherBaseInfo.AdminPwd, Business.ViewEntity.GatherBaseInfo.LoginId, shop.Username, shop.Credit.ToString(), shop.Name, "", GetShopType(shop), shop.Sysid.ToString(), GetWebName(shop), true, out analysisResponse);

        }

        /// <summary>
        /// 获取平台名称
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private string GetWebName(Sys_shop shop)
        {
            // Sysid 1 and 2 are split by Istmall==1. Any Sysid not listed maps to "未区分". Keep this
            // mapping in step with GetShopType.
            if (shop.Sysid == 1)
            {
                if (shop.Istmall == 1)
                {
                    return "天猫";
                }
                else
                {
                    return "淘宝";
                }
            }
            else if (shop.Sysid == 2)
            {
                if (shop.Istmall == 1)
                {
                    return "QQ网购";
                }
                else
                {
                    return "拍拍";
                }
            }
            else if (shop.Sysid == 7)
            {
                return "阿里巴巴";
            }
            else if (shop.Sysid == 9)
            {
                return "京东";
            }
            else if (shop.Sysid == 10)
            {
                return "1号店";
            }
            else if (shop.Sysid == 11)
            {
                return "天猫供应商";
            }
            return "未区分";
        }

        /// <summary>
        /// 获取网店类型
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private string GetShopType(Sys_shop shop)
        {
            // Same Sysid/Istmall mapping as GetWebName, using shop-type wording. Unlisted Sysid
            // values give "未区分".
            if (shop.Sysid == 1)
            {
                if (shop.Istmall == 1)
                {
                    return "天猫店";
                }
                else
                {
                    return "淘宝店";
                }
            }
            else if (shop.Sysid == 2)
            {
                if (shop.Istmall == 1)
                {
                    return "QQ网购店";
                }
                else
                {
                    return "拍拍店";
                }
            }
            else if (shop.Sysid == 7)
            {
                return "阿里巴巴店";
            }
            else if (shop.Sysid == 9)
            {
                return "京东店";
            }
            else if (shop.Sysid == 10)
            {
                return "1号店";
            }
            else if (shop.Sysid == 11)
            {
                return "天猫供应商店";
            }
            return "未区分";
        }
        #endregion

    }
}
