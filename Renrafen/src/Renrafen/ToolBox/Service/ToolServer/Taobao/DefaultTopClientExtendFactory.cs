/*
 * Builds DefaultTopClientExtend clients that send Taobao TOP API calls through one of two handler
 * endpoints, signed with the app key and secret from TaobaoAppInfo. The shorter GetTopClient
 * overloads pass fixed flags down to the five-argument version. That version computes a
 * minute-based mac, looks up the shop through a lazily cached DAO, and derives a hex session for
 * qualifying shops. When no client can be built for the shop, it falls back to a client with a
 * null session.
 */
using System;
using System.Text;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Business.Service.ToolServer.Taobao;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// 淘宝DefaultTopClientExtend对象工厂
    /// </summary>
    internal static class DefaultTopClientExtendFactory
    {
        /// <summary>
        /// Stays null until the first GetShopById call fills it, then is reused for every later
        /// lookup.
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
        /// 根据shopId返回对应的连接
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public static DefaultTopClientExtend GetTopClient(int shopId)
        {
            // Through the next overload this ends up with needTransJST true and isPic false.
            return GetTopClient(shopId, false, false);
        }

        /// <summary>
        /// 根据shopId返回对应的连接
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="needR2Right">是否需要订单读取，物流读取权限</param>
        /// <param name="needW2Right">是否需要物流写入权限</param>
        /// <returns></returns>
        public static DefaultTopClientExtend GetTopClient(int shopId, bool needR2Right, bool needW2Right)
        {
            return GetTopClient(shopId, needR2Right, needW2Right, true,false);
        }

        /// <summary>
        /// 根据shopId、needR2Right、needW2Right获取TopClient
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="needR2Right">是否需要订单读取，物流读取权限</param>
        /// <param name="needW2Right">是否需要物流写入权限</param>
        /// <param name="needTransJST">使用转发url</param>
        /// <param name="isPic">是否图片空间</param>
        /// <returns></returns>
        public static DefaultTopClientExtend GetTopClient(int shopId, bool needR2Right, bool needW2Right,bool needTransJST,bool isPic)
        {
            // The mac is computed once per call so the value passed to the client and the one
            // appended inside GetSession match.
            string mac = GetSszgpassword();

            DefaultTopClientExtend client = null;
            // A shopId of zero or less skips the lookup and goes straight to the fallback below.
            if (shopId > 0)
            {
                Sys_shop shop = GetShopById(shopId);
                // Only shops whose Sysid is 1 or 11 get a session; any other shop, or a missing
                // one, leaves client null.
                if (shop != null && (shop.Sysid == 1 || shop.Sysid == 11))
                {
                    string session = GetSession(shop, needR2Right, needW2Right, mac);
                    // Without needTransJST the first endpoint is used, the same one chosen for
                    // isPic.
                    if (needTransJST)
                    {
                        if (isPic)
                        {
                            client = new DefaultTopClientExtend("https://tp.toolserver.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret, mac, session);
                        }
                        else
                        {
                            client = new DefaultTopClientExtend("https://topjd.toolserver.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret, mac, session);
                        }
                    }
                    else
                    {
                        client = new DefaultTopClientExtend("https://tp.toolserver.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret, mac, session);
                    }
                }
            }
            // The fallback ignores isPic: with needTransJST true it picks the second endpoint even
            // when isPic was requested.
            if (client == null)
            {
                if (needTransJST)
                {
                    client = new DefaultTopClientExtend("https://topjd.toolserver.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret, mac, null);
                }
                else
                {
                    client = new DefaultTopClientExtend("https://tp.toolserver.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret, mac, null);
                }
            }

            return client;
        }

        /// <summary>
        /// 获得Sszgpassword
        /// </summary>
        /// <returns></returns>
        private static string GetSszgpassword()
        {
           string mac = "YOUR_TOOLSERVER_MAC_KEY";
           // Rebuilds today's local midnight by formatting the date and parsing it back.
           string s = DateTime.Now.ToString("yyyy-MM-dd")+" 00:00:00";
           DateTime d1=DateTime.Parse(s);
           // TotalMinutes keeps the fraction, so at 01:30:30 it is 90.5 and the mac ends in
           // "90.5". The double is formatted with the current culture.
           TimeSpan ts=System.DateTime.Now.Subtract(d1);
           return mac + ts.TotalMinutes;
        }

        /// <summary>
        /// 获得session
        /// </summary>
        /// <param name="shop"></param>
        /// <param name="needR2Right"></param>
        /// <param name="needW2Right"></param>
        /// <returns></returns>
        private static string GetSession(Sys_shop shop, bool needR2Right, bool needW2Right, string mac)
        {
            // If no context is found, session stays null, and the += below treats null as empty,
            // so the result is just the mac.
            string session = null;
            if (shop != null)
            {
                TopContext context = TopContexGetter.GetTopContext(shop, needR2Right, needW2Right);
                if (context != null)
                {
                    session = context.SessionKey;
                }
            } session += mac;
            // The UTF-8 bytes of session key plus mac are hex encoded before being handed to the
            // client.
            session = Renrafen.CommonUtil.Base16.Byte2HEX(Encoding.UTF8.GetBytes(session));
            return session;
        }
    }
}
