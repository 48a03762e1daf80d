using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// 1688DefaultAlibabaClient对象工厂
    /// </summary>
    internal static class DefaultAlibabaClientFactory
    {
        /// <summary>
        /// Resolved on first lookup only and then reused for every later call.
        /// </summary>
        private static IShopSetDao _shopSetDao = null;

        /// <summary>
        /// 根据店铺Id返回对应的店铺信息
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        private static Sys_shop GetShopById(int shopId)
        {
            if (_shopSetDao == null)
            {
                _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
            }

            return _shopSetDao.GetShopById(shopId);
        }

        /// <summary>
        /// 根据是否转发url及店铺信息重新获取abclient
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="useTransUrl">是否转发url</param>
        /// <param name="shop">实体记录</param>
        /// <returns></returns>
        public static DefaultAlibabaClientExtend GetClient(string session,bool useTransUrl, Sys_shop shop)
        {
            // The ordinary URL is the default; useTransUrl switches the client to
            // AlibabaAppInfo.RequestUrl.
            string url = AlibabaAppInfo.OrdiRequestUrl;
            if (useTransUrl)
            {
                url = AlibabaAppInfo.RequestUrl;
            }
            return new DefaultAlibabaClientExtend(url, AlibabaAppInfo.GetAliAppKey(shop), AlibabaAppInfo.GetAliSeckey(shop), session, "YOUR_ALIBABA_MAC_KEY");
        }

        /// <summary>
        /// 根据是否转发url及店铺信息重新获取abclient
        /// </summary>
        /// <param name="shop">店铺信息实体</param>
        /// <param name="useTransUrl">是否转发url</param>
        /// <returns></returns>
        public static DefaultAlibabaClientExtend GetClient(Sys_shop shop, bool useTransUrl)
        {
            string url = AlibabaAppInfo.OrdiRequestUrl;
            if (useTransUrl)
            {
                url = AlibabaAppInfo.RequestUrl;
            }
            // Only shops whose Sysid is 7 get a session from AlibabaSessionGetter. A null shop or
            // any other Sysid gets a client with an empty session, and the null shop is still
            // passed to the app key and secret lookups.
            if (shop == null || shop.Sysid != 7)
            {
                DefaultAlibabaClientExtend clientRenrafen = new DefaultAlibabaClientExtend(url, AlibabaAppInfo.GetAliAppKey(shop), AlibabaAppInfo.GetAliSeckey(shop), string.Empty, "YOUR_ALIBABA_MAC_KEY");
                return clientRenrafen;
            }

            string session = AlibabaSessionGetter.GetAlibabaSession(shop);
            DefaultAlibabaClientExtend client = new DefaultAlibabaClientExtend(url, AlibabaAppInfo.GetAliAppKey(shop), AlibabaAppInfo.GetAliSeckey(shop), session, "YOUR_ALIBABA_MAC_KEY");
            return client;
        }

        /// <summary>
        /// 获取client
        /// </summary>
        /// <param name="shop">店铺实体</param>
        /// <returns></returns>
        public static DefaultAlibabaClientExtend GetClient(Sys_shop shop)
        {
            // Defaults to the forwarding URL.
            return GetClient(shop, true);
        }

        /// <summary>
        /// 根据店铺Id获取client
        /// </summary>
        /// <param name="shopId">店铺Id实体</param>
        /// <param name="useTransUrl">是否转发</param>
        /// <returns></returns>
        public static DefaultAlibabaClientExtend GetClient(int shopId, bool useTransUrl)
        {
            // Ids of zero or below are still looked up, but the result goes to the overload with
            // an explicit empty session, so no session is fetched even if a shop is returned.
            if (shopId <= 0)
            {
                Sys_shop shopS = GetShopById(shopId);
                return GetClient(string.Empty, useTransUrl, shopS);
            }

            Sys_shop shop = GetShopById(shopId);
            return GetClient(shop, useTransUrl);
        }

        /// <summary>
        /// 根据店铺Id获取client
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public static DefaultAlibabaClientExtend GetClient(int shopId)
        {
            // Defaults to the forwarding URL.
            return GetClient(shopId, true);
        }
    }
}
