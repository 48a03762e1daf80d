namespace ShopService
{
    using Renrafen.ApiClient;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using System;
    using System.Collections.Generic;
    using ShopStoreData;
    using user.Analysis.SDK;
    using user.Analysis.SDK.Response;
    using ApiCredentials;
    using ConfigAccess;

    internal class ShopDao : AppConfigBase, ShopStoreData.IShopStoreDao, IDaoBase
    {
        #region IShopStoreDao 成员

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<Sys_shop> GetShops()
        {
            string sql = "isdelete = 0 ";
            return CreateSession().GetEntityListByWhere<Sys_shop>(sql, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteShop(int Id)
        {
            Sys_shop updateSql = new Sys_shop();
            updateSql.Isdelete = 1;
            updateSql.Modifydate = System.DateTime.Now;
            updateSql.Id = Id;

            CreateSession().UpdateByKey<Sys_shop>(updateSql);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Sys_shop GetShopBySysIdAndAcountContainsDel( int sysid, string accountName )
        {
            string sql = @"sysid = {0} and username={1}";
            return CreateSession().GetFristEntityByWhere<Sys_shop>(sql, new object[] { sysid, accountName });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Sys_shop GetShopBySysIdAndAcount( int sysid, string accountName )
        {
            string sql = "isdelete = 0 and sysid = {0} and username={1}";
            return CreateSession().GetFristEntityByWhere<Sys_shop>(sql, new object[] { sysid, accountName });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Sys_shop GetShopByName( string accountName )
        {
            string sql = "isdelete = 0 and  username={0}";
            return CreateSession().GetFristEntityByWhere<Sys_shop>(sql, new object[] { accountName });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Sys_shop GetShopById( int id )
        {
            return CreateSession().GetEntityByKey<Sys_shop>(id, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsertOrUpdateShop( Sys_shop shop )
        {
            if (shop == null)
            {
                return;
            }
            CreateSession().InsertOrUpdateByKey<Sys_shop>(shop);
            ShopGatherResponse response = null;
            ApiClient.UploadShop(AnalysisContext.GetAppKey(),AnalysisContext.GetAppSecret(),AnalysisContext.GetAccessToken(),shop.Username, shop.Credit.ToString(), shop.Name, "", GetToolName( shop ), shop.Sysid.ToString(),
                GetVersionName(shop ), true, out response);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetVersionName( Sys_shop shop )
        {
            if (shop.Sysid == 1)
            {
                if (shop.Istmall == 1)
                {
                    return "淘宝天猫子版本";
                }
                else
                {
                    return "淘宝集市子版本";
                }
            }
            else if (shop.Sysid == 2)
            {
                if (shop.Istmall == 1)
                {
                    return "财付通天猫子版本";
                }
                else
                {
                    return "财付通集市子版本";
                }
            }
            else if (shop.Sysid == 7)
            {
                return "微店子版本";
            }
            else if (shop.Sysid == 9)
            {
                return "1688子版本";
            }
            else if (shop.Sysid == 10)
            {
                return "寺库子版本";
            }
            else if (shop.Sysid == 11)
            {
                return "聚美优品子版本";
            }
            else
            return "其他";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetToolName( Sys_shop shop )
        {
            if (shop.Sysid == 1)
            {
                if (shop.Istmall == 1)
                {
                    return "淘宝会员上传工具(天猫版)";
                }
                else
                {
                    return "淘宝会员上传工具(集市版)";
                }
            }
            else if (shop.Sysid == 2)
            {
                if (shop.Istmall == 1)
                {
                    return "财付通会员上传工具(天猫版)";
                }
                else
                {
                    return "财付通会员上传工具(集市版)";
                }
            }
            else if (shop.Sysid == 7)
            {
                return "微店会员上传工具";
            }
            else if (shop.Sysid == 9)
            {
                return "1688会员上传工具";
            }
            else if (shop.Sysid == 10)
            {
                return "寺库子版本";
            }
            else if (shop.Sysid == 11)
            {
                return "聚美优品会员上传工具";
            }
            else
            return "其他";
        }
        #endregion
    }
}
