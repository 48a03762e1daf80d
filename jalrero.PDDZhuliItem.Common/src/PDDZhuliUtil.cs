using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using TELBEVEL;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 以店铺登录后的cookie调用拼多多商家后台
    /// </summary>
    public static class PDDZhuliUtil
    {
        /// <summary>
        /// 店铺的商家后台cookie与店铺id(mall_id)
        /// </summary>
        private static bool GetShopCookie(int shopId, out string cookie, out string mallId)
        {
            cookie = null;
            mallId = null;
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopId);
            if (shop == null)
            {
                return false;
            }
            cookie = shop.Remark;
            mallId = DataConvert.ToString(shop.UserId);
            return true;
        }

        /// <summary>
        /// 获取店铺的运费模板
        /// </summary>
        public static IList<CostTemplate> GetCastTemplateListByid(int shopId)
        {
            CastTemplateListGetRequest req = new CastTemplateListGetRequest();
            string cookie, mallId;
            if (!GetShopCookie(shopId, out cookie, out mallId))
            {
                return null;
            }
            req.cookie = cookie;
            req.mall_id = mallId;
            CastTemplateListGetResponse res = req.CastTemplateListGet();
            if (res == null || res.UploadResult == null)
            {
                return null;
            }
            return res.UploadResult.costTemplateList;
        }

        public static goodsLimitDeleteResponse goodsLimitDelete(goodsLimitDeleteRequest req, int shopId)
        {
            string cookie, mallId;
            if (GetShopCookie(shopId, out cookie, out mallId))
            {
                req.cookie = cookie;
            }
            return req.goodsLimitDelete();
        }

        public static goodsDeleteResponse goodsDelete(goodsDeleteRequest req, int shopId)
        {
            string cookie, mallId;
            if (GetShopCookie(shopId, out cookie, out mallId))
            {
                req.cookie = cookie;
            }
            return req.goodsDelete();
        }

        /// <summary>
        /// 获取类目的发布限制（食品类目等）
        /// </summary>
        public static RuleLimitGetResponse RuleLimitGet(int shopId, string catId)
        {
            RuleLimitGetRequest req = new RuleLimitGetRequest();
            string cookie, mallId;
            if (!GetShopCookie(shopId, out cookie, out mallId))
            {
                return null;
            }
            req.cookie = cookie;
            req.mall_id = mallId;
            req.catId = catId;
            return req.RuleLimitGet();
        }

        /// <summary>
        /// 获取口令加上当天已过的分钟数
        /// </summary>
        public static string GetSszgpassword()
        {
            string spid = "YOUR_TOKEN_PASSWORD";
            string datetime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime dt = DateTime.Parse(datetime);
            TimeSpan tp = DateTime.Now.Subtract(dt);
            return spid + tp.TotalMinutes;
        }
    }
}
