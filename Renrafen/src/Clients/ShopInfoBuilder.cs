using System.Windows.Forms;
using Renrafen.ToolBox.Tool;
using System.Text;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.DbEntity;
using AlibabaClient;
using Renrafen.ToolBox.Common;

namespace Clients
{
    internal static class ShopInfoBuilder
    {
        private static ShopStoreData.IShopStoreDao shopStoreDao;

        static ShopInfoBuilder()
        {

            shopStoreDao = null;
        }

        private static Sys_shop GetShop(int shopId)
        {

            if (shopStoreDao == null)
            {

                shopStoreDao = ObjectGetter.GetDao<ShopStoreData.IShopStoreDao>();
            }
            return shopStoreDao.GetShopById(shopId);
        }

        public static AlibabaClientAdapter CreateClientWithSession(string session, bool useAlibabaGateway, Sys_shop shop)
        {
            string gatewayUrl = App.Alibaba.Config.ShopCredentials.GetTaobaoGatewayUrl();
            if (useAlibabaGateway)
            {

                gatewayUrl = App.Alibaba.Config.ShopCredentials.GetAlibabaGatewayUrl();
            }
            return new AlibabaClientAdapter(gatewayUrl, App.Alibaba.Config.ShopCredentials.GetShopAppKey(shop), App.Alibaba.Config.ShopCredentials.GetShopAppSecret(shop), session, StringResources.StringTable.GetString(10810));
        }

        public static AlibabaClientAdapter CreateShopClient(Sys_shop shop, bool useAlibabaGateway)
        {
            string gatewayUrl = App.Alibaba.Config.ShopCredentials.GetTaobaoGatewayUrl();
            if (useAlibabaGateway)
            {

                gatewayUrl = App.Alibaba.Config.ShopCredentials.GetAlibabaGatewayUrl();
            }
            if (shop == null || shop.Sysid != 7)
            {

                return new AlibabaClientAdapter(gatewayUrl, App.Alibaba.Config.ShopCredentials.GetShopAppKey(shop), App.Alibaba.Config.ShopCredentials.GetShopAppSecret(shop), string.Empty, StringResources.StringTable.GetString(10810));
            }
            string authCode = ShopAuthCaching.ShopAuthCache.GetAuthCode(shop);
            return new AlibabaClientAdapter(gatewayUrl, App.Alibaba.Config.ShopCredentials.GetShopAppKey(shop), App.Alibaba.Config.ShopCredentials.GetShopAppSecret(shop), authCode, StringResources.StringTable.GetString(10810));
        }

        public static AlibabaClientAdapter CreateShopClient(Sys_shop shop)
        {

            return CreateShopClient(shop, true);
        }

        public static AlibabaClientAdapter CreateClient(int shopId, bool useAlibabaGateway)
        {

            if (!(shopId > 0))
            {

                Sys_shop shop = GetShop(shopId);
                return CreateClientWithSession(string.Empty, useAlibabaGateway, shop);
            }
            else
            {

                Sys_shop shop = GetShop(shopId);
                return CreateShopClient(shop, useAlibabaGateway);
            }
        }

        public static AlibabaClientAdapter CreateClient(int shopId)
        {

            return CreateClient(shopId, true);
        }
    }
}
