using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.Service;
using System.Collections.Generic;
using System;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.Business.Service.ToolServer.Alibaba;
using Renrafen.ToolBox.Business.Utils;

namespace Renrafen.ToolBox.Business.Service.Shop
{
    /// <summary>
    /// 阿里巴巴网店Service
    /// </summary>
    class ShopAlibabaService : Renrafen.ToolBox.Service.ShopService,IService.Shop.IShopAlibabaService
    {
        /// <summary>
        /// 网店设置Dao
        /// </summary>
        private IShopSetDao _shopSetDao = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="shopSetDao">网店设置Dao</param>
        public ShopAlibabaService(IShopSetDao shopSetDao)
            : base(shopSetDao)
        {
            _shopSetDao = shopSetDao;
        }

        /// <summary>
        /// 检查验证网店信息
        /// </summary>
        /// <param name="shop">网店ViewEntity</param>
        /// <returns>返回一个空字符串,表示验证通过,否则返回不为空的错误提示字符串</returns>
        public string CheckShop(ShopViewEntity shop)
        {
            // The Alibaba-specific check runs only when the default checks pass, so only the first
            // failing message is returned.
            string strRet = this.CheckDefault(shop);

            if (!string.IsNullOrEmpty(strRet))
                return strRet;

            strRet = this.CheckAlibabaShop(shop);

            return strRet;
        }

        /// <summary>
        /// 通过网店sysid和网店账号获取侠侣网店实体
        /// </summary>
        /// <param name="acount">网店账号</param>
        /// <returns>返回侠侣网店实体</returns>
        public Sys_shop GetShopBySysIdAndAcount(string acount)
        {
            // The platform id 7 matches the one GatherAlibaba passes to its base class.
            return _shopSetDao.GetShopBySysIdAndAcount(7, acount);
        }

        private string CheckAlibabaShop(ShopViewEntity shop)
        {
            string strRet = string.Empty;

            // An empty auth code fails here, before any remote call is made.
            if (string.IsNullOrEmpty(shop.AuthCode))
            {
                strRet = "请获取并填写授权码";
                shop.SetErrInfo(strRet, "AuthCode");

                return strRet;
            }

            strRet = this.CheckAlibabaShopApp(shop);

            object tag = null;
            // A general error is set only when the app check failed without already attaching a
            // field error, so an AuthCode field error is not overwritten.
            if(!string.IsNullOrEmpty(strRet) && string.IsNullOrEmpty(shop.GetError(ref tag)))
            {
                shop.SetErrInfo(strRet, null);
            }

            return strRet;
        }

        private string CheckAlibabaShopApp(ShopViewEntity shop)
        {
            string strRet = string.Empty;

            int orderVerNum = 0;

            //校验查看授权码
            Sys_shop shopEntity = new Sys_shop();
            shopEntity.Appkey = shop.AppKey;
            shopEntity.Appsecret = shop.AppSecret;

            bool authCodeOk = false;

            // The auth code counts as valid only while now is strictly before W2_expires_in; an
            // equal time counts as expired.
            if (DateTime.Now < shop.W2_expires_in)
                authCodeOk = true;

            if (!authCodeOk)
            {
                strRet = "授权码不正确，请重新获取授权码";
                shop.SetErrInfo(strRet, "AuthCode");

                return strRet;
            }

            //当前日期的信息不一定能获取到阿里巴巴的订购信息
            //这样会导致网店订购信息获取失败的问题，现在采用由当前时间向前推一年
            //如果取不到就向前推1个月处理的方式
            bool hasOrder = GetNewOrderInfo(shop);

            // A failed remote call and a reply with no valid order both end here, because the
            // wrapper returns only a bool.
            if (!hasOrder)
            {
                strRet = "该网店未订购拼多多上货助理，请订购拼多多上货助理后，再获取授权码";
            }

            return strRet;
        }

        /// <summary>
        /// 通过指定日期获取订购信息
        /// </summary>
        /// <param name="shop">网店信息</param>
        /// <param name="endTime">指定日期</param>
        /// <returns>如果指定日期内有订购信息,返回true,否则返回false</returns>
        private bool GetNewOrderInfo(ShopViewEntity shop, DateTime endTime,out bool isError)
        {
            // isError separates a failed call, which makes the caller stop, from a good reply with
            // no valid order, which makes it try an earlier end date. An exception is logged in
            // the catch and returns false with isError still false, so the caller keeps stepping
            // back.
            isError = false;

            try
            {
                Alibaba.Api.AlibabaClient client = new Alibaba.Api.DefaultAlibabaClient
                (
                    AlibabaAppInfo.RequestUrl,
                    AlibabaAppInfo.GetAliAppKey(shop.AppKey),
                    AlibabaAppInfo.GetAliSeckey(shop.AppSecret), "YOUR_ALIBABA_CLIENT_PASSWORD"
                );

                if (client == null)
                {
                    isError = true;

                    Log.WriteLog("获取阿里巴巴店订购信息失败（" + shop.Acount + "）");

                    return false;
                }

                Alibaba.Api.Request.AppExpireGetRequest req = new Alibaba.Api.Request.AppExpireGetRequest();

                req.AppKey = AlibabaAppInfo.GetAliAppKey(shop.AppKey);
                req.GmtServiceEnd = endTime;
                req.MemberId = shop.Acount;

                Alibaba.Api.Response.AppExpireGetResponse rsp =
                client.Execute<Alibaba.Api.Response.AppExpireGetResponse>
                    (req, shop.AuthCode);

                if (rsp == null)
                {
                    isError = true;

                    Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，接口返回了空引用");

                    return false;
                }

                if (rsp.Status == null)
                {
                    isError = true;

                    Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，接口返回了空状态");

                    return false;
                }

                // The code must be exactly the string "200"; a null Code throws and is handled by
                // the catch below.
                if (!rsp.Status.Code.Equals("200"))
                {
                    isError = true;

                    Log.WriteLog("获取阿里巴巴订购信息错误，" + rsp.Body);
                    
                    return false;
                }

                if (rsp.Responses == null || rsp.Responses.Count <= 0)
                {
                    isError = true;

                    Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，响应对象为空");

                    return false;
                }

                AlibabaSdk.Domain.AppExpireGet.AppExpireResponse response = null;

                // An entry with a null Result or an error code only sets isError and moves on. The
                // first entry with a clean Result decides the return value. If every entry fails,
                // the loop ends and false is returned with isError true.
                for (int i = 0; i < rsp.Responses.Count; i++)
                {
                    response = rsp.Responses[i];

                    if (response.Result == null)
                    {
                        isError = true;

                        Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，Result对象为空");
                    }
                    else if (!string.IsNullOrEmpty(response.Result.ErrorCode))
                    {
                        isError = true;

                        Log.WriteLog("获取阿里巴巴订购信息出现错误，" + rsp.Body);
                    }
                    else
                    {
                        if (response.Result.ISVOrderItemDtos == null || response.Result.ISVOrderItemDtos.Count <= 0)
                        {
                            isError = false;

                            return false;
                        }

                        List<AlibabaSdk.Domain.AppExpireGet.ISVOrderItemDto> listItem = response.Result.ISVOrderItemDtos;

                        if (listItem == null || listItem.Count <= 0)
                        {
                            isError = false;

                            return false;
                        }

                        bool hasValidOrder = false;

                        for (int j = 0; j < listItem.Count; j++)
                        {
                            // Items with status B, S or P count as valid. Each match overwrites
                            // the deadline and state, so the last matching item in the list wins.
                            if (listItem[j].BizStatus == "B" || listItem[j].BizStatus == "S" || listItem[j].BizStatus == "P")
                            {
                                hasValidOrder = true;

                                // Only the first 17 characters are parsed, as a four-digit year
                                // through three-digit milliseconds. A shorter string makes
                                // Substring throw, which the catch below handles.
                                shop.OrderDeadLine = DateTime.ParseExact
                                    (
                                        listItem[j].GmtServiceEnd.Substring(0, 17), "yyyyMMddHHmmssfff",
                                        System.Globalization.CultureInfo.CurrentCulture
                                    );

                                shop.OrderVer = "基础版";

                                shop.OrderVerNum = 1;

                                TimeSpan span = shop.OrderDeadLine - DateTime.Now;

                                // More than 3 days left gives state 1, up to 3 days gives 2, and
                                // none left gives 0. For example, 2.5 days left gives 2.
                                if (span.TotalDays > 3)
                                {
                                    shop.OrderState = 1;
                                }
                                else if (span.TotalDays > 0)
                                {
                                    shop.OrderState = 2;
                                }
                                else
                                {
                                    shop.OrderState = 0;
                                }
                            }
                        }

                        return hasValidOrder;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.WriteLog("获取阿里巴巴订购信息失败", ex);
            }

            return false;
        }

        /// <summary>
        /// 分批获取订购信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private bool GetNewOrderInfo(ShopViewEntity shop)
        {
            //先从当前时间加上13个月开始尝试获取
            DateTime time = DateTime.Now.AddMonths(13);

            bool hasOrder = false;

            // DateTime.Now is read again on every pass.
            while (time > DateTime.Now)
            {
                bool isError = false;

                hasOrder = GetNewOrderInfo(shop, time, out isError);

                // A remote error ends the search at once, because stepping back would only repeat
                // the failing call.
                if (hasOrder)
                    return true;
                else if (isError)
                    break;
                else
                    time = time.AddMonths(-1).AddDays(2);
            }

            return false;
        }
    }
}
