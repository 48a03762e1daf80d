using System;
using System.Collections.Generic;
using System.Linq;

using Renrafen.ToolBox.Common;

using Renrafen.CommonUtil;

using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.Cache;

using Alibaba;
using Alibaba.Api;

using Alibaba.Api.Request;
using Alibaba.Api.Response;

using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// 阿里巴巴平台程序初始下载
    /// </summary>
    internal class AlibabaBaseDataService
    {
        #region 变量定义

        /// <summary>
        /// 变量定义
        /// </summary>
        private IShopDataDao _shopDataDao = null;//店铺数据操作对象

        /// <summary>
        /// 静态的操作对象
        /// </summary>
        private static AlibabaBaseDataService _alibabaBaseDataService = new AlibabaBaseDataService();

        #endregion
        #region 初始化方法

        /// <summary>
        /// Private constructor: the only instance is the static field below, built when the class
        /// is first used. The DAO is fetched once at that point and shared by every later call.
        /// </summary>
        private AlibabaBaseDataService()
        {
            _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <returns></returns>
        public static AlibabaBaseDataService Singleton()
        {
            // Always returns the same instance, so every caller shares one _shopDataDao.
            return _alibabaBaseDataService;
        }

        #endregion

        #region 下载基础数据 DownloadBaseData(Sys_shop shop)

        /// <summary>
        /// 下载基础数据
        /// </summary>
        /// <param name="shop"></param>
        public void DownloadBaseData(Sys_shop shop)
        {
            //下载自定义分类
            this.DowndloadShopSort(shop);

            //下载图片空间分类
            this.DownLoadPictureCategory(shop);

            //下载订购信息
            this.DownloadOrderInfo(shop);

            //下载运费模板信息信息
            this.DownloadShipTemplate(shop);
        }
        #endregion

        #region 下载店铺运费模版 DownloadShipTemplate(Sys_shop shop)

        /// <summary>
        /// 下载店铺运费模版
        /// </summary>
        /// <param name="shop"></param>
        public void DownloadShipTemplate(Sys_shop shop)
        {
            // A non-empty value means something failed. The finally block logs it, so failure
            // paths set this text instead of returning it. The method is void, so callers never
            // learn of a failure.
            string returnErrMsg = string.Empty;
            if (shop == null)
            {
                return;
            }

            // Only shops whose Sysid is 7 go on. Any other shop returns here without logging.
            if (shop.Sysid != 7)
            {
                return;
            }

            try
            {
                // A shop without an auth code is skipped silently. Nothing is logged and the
                // stored templates stay as they are.
                if (string.IsNullOrEmpty(shop.Authcode))
                {
                    return;
                }

                // Authcode is kept encrypted. The decrypted text is the session key, used both to
                // get the client and for each Execute call.
                string sessionKey = RijndaelCrypt.DecryptTo(shop.Authcode);
                
                //获取接口操作对象
                DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(sessionKey, false, shop);

                // No parameters are set, so the template list depends only on the session key.
                DeliveryTemplateListRequest req = new DeliveryTemplateListRequest();

                //获取接口相应结果
                DeliveryTemplateListResponse rsp = client.Execute(req, sessionKey);

                //判断相应结果
                if (rsp == null)
                {
                    returnErrMsg = "获取阿里店的运费模版列表时返回空引用";
                }
                else
                {
                    if (rsp.IsError)
                    {
                        returnErrMsg = "获取阿里店的相册分类时出现错误";
                        if (rsp.Status != null)
                        {
                            // Message and code are appended directly, with no separator between
                            // them.
                            returnErrMsg += "，" + rsp.Status.Message + rsp.Status.Code;
                        }
                    }
                    else
                    {
                        // A missing or empty response list is not logged and nothing is saved.
                        if (rsp.Responses != null && rsp.Responses.Count > 0)
                        {
                            IList<Sys_shopShip> sysShipList = new List<Sys_shopShip>();

                            for (int i = 0; i < rsp.Responses.Count; i++)
                            {
                                // A reply whose Result is null or unsuccessful is skipped without
                                // logging. The other replies still contribute templates.
                                if (rsp.Responses[i].Result != null && rsp.Responses[i].Result.Success)
                                {
                                    if (rsp.Responses[i].Result.Result != null && rsp.Responses[i].Result.Result.Count > 0)
                                    {
                                        Sys_shopShip sysShipItem = null;
                                        //遍历第i个回复
                                        foreach (var item in rsp.Responses[i].Result.Result)
                                        {
                                            sysShipItem = new Sys_shopShip();
                                            sysShipItem.Name = item.TemplateName;
                                            sysShipItem.Shopid = shop.Id;
                                            // Keys holds the platform template id as text.
                                            sysShipItem.Keys = item.TemplateId.ToString();
                                            sysShipItem.Remark = string.Empty;
                                            sysShipItem.Synchstate = 1;
                                            sysShipItem.Modifydate = DateTime.Now;

                                            sysShipList.Add(sysShipItem);
                                        }
                                    }
                                }
                            }

                            // Saves only when at least one template was collected. A reply with no
                            // templates leaves the stored templates untouched.
                            if (sysShipList != null && sysShipList.Count > 0)
                            {
                                //保存运费模版数据
                                _shopDataDao.SaveShopShip(sysShipList, shop.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the exception message and the stack trace go into the log line.
                returnErrMsg = "获取阿里店的运费模版列表时出现错误," + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(returnErrMsg))
                {
                    Log.WriteLog(returnErrMsg);
                }
            }
        }

        #endregion

        #region 下载图片空间分类 DownLoadPictureCategory(Sys_shop shop)

        /// <summary>
        /// 下载图片空间分类
        /// </summary>
        /// <param name="shop"></param>
        public string DownLoadPictureCategory(Sys_shop shop)
        {
            // Returns the error text, or an empty string when nothing failed. The same text is
            // also logged in finally.
            string returnErrMsg = string.Empty;
            if (shop == null)
            {
                // These early returns come before the try, so the message goes back to the caller
                // but is not logged.
                return "网店不存在";
            }

            if (shop.Sysid != 7)
            {
                return "本方法仅能用于阿里巴巴网店";
            }

            try
            {
                // A missing auth code returns an empty string, the same result as success.
                if (string.IsNullOrEmpty(shop.Authcode))
                {
                    return string.Empty;
                }

                string sessionKey = RijndaelCrypt.DecryptTo(shop.Authcode);

                //从缓存对象读取接口操作对象
                DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(sessionKey, false, shop);

                if (client == null)
                {
                    // The log in finally records this message, but the caller receives an empty
                    // string.
                    returnErrMsg = "获取阿里巴巴店接口操作对象失败（" + shop.Username + "）";
                    return string.Empty;
                }

                //定义操作容器--->准备最终存储数据并写入数据库的数据对象
                IList<Sys_pictureCategory> sysCateList = new List<Sys_pictureCategory>();
                // First request reads the "MY" albums. Only page 1 with 20 entries is asked for,
                // so any album past the 20th is not read.
                IbankAlbumListRequest ibankRequest = new IbankAlbumListRequest();
                ibankRequest.AlbumType = "MY";
                ibankRequest.PageNo = 1;
                ibankRequest.PageSize = 20;

                //获取接口响应结果
                IbankAlbumListResponse rsp = client.Execute(ibankRequest, sessionKey);

                // Either request failing returns before the save. Categories gathered by the first
                // request are then dropped as well.
                if (rsp == null)
                {
                    returnErrMsg = "获取阿里店的图片空间分类时返回空引用";
                    return returnErrMsg;
                }

                if (rsp.IsError)
                {
                    returnErrMsg = "获取阿里店的图片空间分类时出现错误";
                    if (rsp.Status != null)
                    {
                        returnErrMsg += "，" + rsp.Status.Message + rsp.Status.Code;
                    }

                    return returnErrMsg;
                }

                if (rsp.Responses != null && rsp.Responses.Count > 0)
                {
                    for (int i = 0; i < rsp.Responses.Count; i++)
                    {
                        // Every level of the reply may be null. The whole chain is checked so a
                        // bad reply is skipped instead of throwing.
                        if (rsp.Responses[i] != null && rsp.Responses[i].Result != null && rsp.Responses[i].Result.Result != null)
                        {
                            if (rsp.Responses[i].Result.Result.Success)
                            {
                                if (rsp.Responses[i].Result.Result.ToReturn != null && rsp.Responses[i].Result.Result.ToReturn.Count > 0)
                                {
                                    foreach (var item in rsp.Responses[i].Result.Result.ToReturn)
                                    {
                                        global::Alibaba.Api.Domain.Ibank ibank = item;
                                        Sys_pictureCategory sysCate = new Sys_pictureCategory();
                                        // Every album is stored with its id as text, an empty
                                        // parent id and Photospacetype 7.
                                        sysCate.Categoryid = ibank.Id.ToString();
                                        sysCate.Categoryname = ibank.Name;
                                        sysCate.Categoryparentid = "";
                                        sysCate.Shopid = shop.Id;
                                        sysCate.Photospacetype = 7;
                                        sysCate.Modifytime = DateTime.Now;

                                        sysCateList.Add(sysCate);
                                    }
                                }
                            }
                        }
                    }
                }

                //备注：开始获取自定义分类
                ibankRequest = new IbankAlbumListRequest();
                // Second request reads the custom albums, first page of up to 500. They are
                // appended to the same list, so both kinds are saved in one call.
                ibankRequest.AlbumType = "CUSTOM";
                ibankRequest.PageNo = 1;
                ibankRequest.PageSize = 500;

                //获取响应结果
                rsp = client.Execute(ibankRequest, sessionKey);

                //判断响应结果
                if (rsp == null)
                {
                    returnErrMsg = "获取阿里店的图片空间分类时返回空引用";
                    return returnErrMsg;
                }

                if (rsp.IsError)
                {
                    returnErrMsg = "获取阿里店的图片空间分类时出现错误";
                    if (rsp.Status != null)
                    {
                        returnErrMsg += "，" + rsp.Status.Message + rsp.Status.Code;
                    }

                    return returnErrMsg;
                }

                if (rsp.Responses != null && rsp.Responses.Count > 0)
                {
                    for (int i = 0; i < rsp.Responses.Count; i++)
                    {
                        if (rsp.Responses[i] != null && rsp.Responses[i].Result != null && rsp.Responses[i].Result.Result != null)
                        {
                            if (rsp.Responses[i].Result.Result.Success)
                            {
                                if (rsp.Responses[i].Result.Result.ToReturn != null && rsp.Responses[i].Result.Result.ToReturn.Count > 0)
                                {
                                    foreach (var item in rsp.Responses[i].Result.Result.ToReturn)
                                    {
                                        global::Alibaba.Api.Domain.Ibank ibank = item;
                                        Sys_pictureCategory sysCate = new Sys_pictureCategory();
                                        sysCate.Categoryid = ibank.Id.ToString();
                                        sysCate.Categoryname = ibank.Name;
                                        sysCate.Categoryparentid = "";
                                        sysCate.Shopid = shop.Id;
                                        sysCate.Photospacetype = 7;
                                        sysCate.Modifytime = DateTime.Now;

                                        sysCateList.Add(sysCate);
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached only when both requests succeeded. SavePictureCategory is called even
                // when the list is empty.
                if (sysCateList != null && sysCateList.Count >= 0)
                {
                    _shopDataDao.SavePictureCategory(sysCateList, shop.Id);
                }
            }
            catch (Exception ex)
            {
                // Both the exception message and the stack trace go into the returned and logged
                // text.
                returnErrMsg = "获取阿里店的图片空间分类时出现错误," + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(returnErrMsg))
                {
                    Log.WriteLog(returnErrMsg);
                }
            }

            return returnErrMsg;
        }

        #endregion
        #region 下载店铺自定义分类信息 DowndloadShopSort(Sys_shop shop)

        /// <summary>
        /// 下载店铺自定义分类信息
        /// </summary>
        /// <param name="shop"></param>
        public void DowndloadShopSort(Sys_shop shop)
        {
            // There is no null or Sysid check here. A null shop throws on shop.Authcode, and that
            // is caught and logged below.
            string returnErrMsg = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(shop.Authcode))
                {
                    return;
                }

                //转换授权码加密字符串
                string sessionKey = RijndaelCrypt.DecryptTo(shop.Authcode);

                //从缓存对象读取接口操作对象
                DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(sessionKey, false, shop);

                // The message is logged in finally. The method is void, so the caller cannot see
                // this outcome.
                if (client == null)
                {
                    returnErrMsg = "获取阿里巴巴店接口操作对象失败（" + shop.Username + "）";
                    return;
                }

                //创建接口请求对象
                CategoryGetSelfCatlistRequest req = new CategoryGetSelfCatlistRequest();

                //为请求对象赋值
                req.MemberId = shop.Username.ToString();

                //获取接口响应对象
                CategoryGetSelfCatlistResponse rsp = client.Execute(req, sessionKey);

                // Temporaries are declared once and reused for every reply and entry.
                List<global::Alibaba.Api.Domain.SelfCatInfo> selfCatInfoList = null;
                IList<Sys_shopSort> sysSortList = null;
                Sys_shopSort sysSort = null;
                global::Alibaba.Api.Domain.SelfCatInfo selfCatInfo = null;
                global::Alibaba.Api.Domain.SelfCat selfCat = null;

                //判断响应对象
                if (rsp != null)
                {
                    if (rsp.IsError)
                    {
                        returnErrMsg = "下载阿里网店[" + shop.Name + "(" + shop.Username + ")]的自定义分类出现异常";
                        if (rsp.Status != null)
                        {
                            // Here the code comes before the message, in brackets.
                            returnErrMsg += "，(" + rsp.Status.Code + ")" + rsp.Status.Message;
                        }
                    }
                    else
                    {
                        if (rsp.Responses != null && rsp.Responses.Count > 0)
                        {
                            foreach (var itemResp in rsp.Responses)
                            {
                                // Replies with a null Result chain are skipped. Each reply that
                                // passes is saved on its own through SaveShopSort with the same
                                // shop.Id, once per reply.
                                if (itemResp.Result != null && itemResp.Result.Result != null && itemResp.Result.Result.SelfCatInfos != null && itemResp.Result.Result.SelfCatInfos.Count >= 0)
                                {
                                    selfCatInfoList = itemResp.Result.Result.SelfCatInfos;

                                    // An empty category list skips the reply, so nothing is saved
                                    // for it.
                                    if (selfCatInfoList == null || selfCatInfoList.Count <= 0)
                                    {
                                        continue;
                                    }

                                    //创建准备保存的数据对象
                                    sysSortList = new List<Sys_shopSort>();

                                    //创造临时对象
                                    sysSort = null;

                                    selfCatInfo = null;
                                    selfCat = null;

                                    // The category tree is flattened into one list. Each SelfCat
                                    // becomes a level-1 row and each of its direct Children a
                                    // level-2 row. Children deeper than that are not read.
                                    for (int i = 0; i < selfCatInfoList.Count; i++)
                                    {
                                        selfCatInfo = selfCatInfoList[i];
                                        if (selfCatInfo.SelfCats != null && selfCatInfo.SelfCats.Count > 0)
                                        {
                                            for (int j = 0; j < selfCatInfo.SelfCats.Count; j++)
                                            {
                                                selfCat = selfCatInfo.SelfCats[j];

                                                if (selfCat != null)
                                                {
                                                    //一级分类
                                                    sysSort = new Sys_shopSort();
                                                    // An id of 0 gives an empty Apikey, while Keyinshop
                                                    // still holds "0".
                                                    sysSort.Apikey = selfCat.Id != 0L ? selfCat.Id.ToString() : "";
                                                    sysSort.Isdelete = 0;
                                                    sysSort.Isupload = 1;
                                                    sysSort.Keyinshop = selfCat.Id.ToString();
                                                    sysSort.Modifydate = DateTime.Now;
                                                    sysSort.Parent = "";
                                                    // Level-1 rows take Parentid from the platform's
                                                    // Pid.
                                                    sysSort.Parentid = DataConvert.ToInt(selfCat.Pid);
                                                    sysSort.Path = "";
                                                    sysSort.Shopid = shop.Id;
                                                    sysSort.Sortlevels = 1;
                                                    sysSort.Sortname = selfCat.Name;
                                                    sysSort.Synchstate = 1;
                                                    sysSort.Uploadfailmsg = null;

                                                    sysSortList.Add(sysSort);

                                                    //开始判断、读取2级分类
                                                    if (selfCat.Children != null && selfCat.Children.Count > 0)
                                                    {
                                                        global::Alibaba.Api.Domain.SelfCat selfSort = null;
                                                        for (int k = 0; k < selfCat.Children.Count; k++)
                                                        {
                                                            selfSort = selfCat.Children[k];

                                                            if (selfSort != null)
                                                            {
                                                                sysSort = new Sys_shopSort();
                                                                sysSort.Apikey = selfSort.Id != 0L ? selfSort.Id.ToString() : "";
                                                                sysSort.Isdelete = 0;
                                                                sysSort.Isupload = 1;
                                                                sysSort.Keyinshop = selfSort.Id.ToString();
                                                                sysSort.Modifydate = DateTime.Now;
                                                                sysSort.Parent = selfCat.Name;
                                                                // Level-2 rows take Parentid from the parent's Id.
                                                                // Parent and Path both hold the parent's name, for
                                                                // example "Shoes".
                                                                sysSort.Parentid = DataConvert.ToInt(selfCat.Id);
                                                                sysSort.Path = selfCat.Name;
                                                                sysSort.Shopid = shop.Id;
                                                                sysSort.Sortlevels = 2;
                                                                sysSort.Sortname = selfSort.Name;
                                                                sysSort.Synchstate = 1;
                                                                sysSort.Uploadfailmsg = null;

                                                                sysSortList.Add(sysSort);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //保存自定义分类数据
                                    _shopDataDao.SaveShopSort(sysSortList, shop.Id);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A null response is logged here directly, not through returnErrMsg.
                    Log.WriteLog("下载阿里网店[" + shop.Name + "(" + shop.Username + ")]的自定义分类出现异常，接口返回空引用");
                }
            }
            catch (Exception ex)
            {
                returnErrMsg = "获取阿里自定义分类信息失败," + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(returnErrMsg))
                {
                    Log.WriteLog(returnErrMsg);
                }
            }
        }

        #endregion

        #region 下载订购信息 DownloadOrderInfo(Sys_shop shop)

        /// <summary>
        /// 下载订购信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private bool GetNewOrderInfo(Sys_shop shop, string memberId, string authCode, DateTime endTime, out bool isError)
        {
            // The return value says whether a subscription was found. With false, isError tells
            // the caller to stop (true) or try another end time (false).
            isError = false;

            try
            {
                // A new client is built on each call from the shop's app key and secret. The
                // cached client used by the other downloads is not used here.
                DefaultAlibabaClient client = new DefaultAlibabaClient(AlibabaAppInfo.RequestUrl, AlibabaAppInfo.GetAliAppKey(shop), AlibabaAppInfo.GetAliSeckey(shop), "YOUR_CLIENT_PASSWORD");

                if (client == null)
                {
                    isError = true;
                    Log.WriteLog("获取阿里巴巴店订购信息失败（" + memberId + "）");
                    return false;
                }

                // Asks for this member's subscriptions that have the given service end time.
                AppExpireGetRequest req = new AppExpireGetRequest();
                req.AppKey = AlibabaAppInfo.GetAliAppKey(shop);
                req.GmtServiceEnd = endTime;
                req.MemberId = memberId;

                // authCode is the decrypted session key. It stays empty when the shop had none.
                AppExpireGetResponse rsp = client.Execute(req, authCode);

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

                // Only status code "200" counts as success. A null Code throws and is handled by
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

                AlibabaSdk.Domain.AppExpireGet.AppExpireResponse arItem = null;
                for (int i = 0; i < rsp.Responses.Count; i++)
                {
                    arItem = rsp.Responses[i];

                    // A reply with a null Result or an error code marks isError and moves on. If
                    // every reply is like that, the loop ends and false is returned.
                    if (arItem.Result == null)
                    {
                        isError = true;
                        Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，Result对象为空");
                        continue;
                    }

                    if (!String.IsNullOrEmpty(arItem.Result.ErrorCode))
                    {
                        isError = true;
                        Log.WriteLog("获取阿里巴巴订购信息出现错误，" + rsp.Body);
                        continue;
                    }
                    
                    //第2次登陆时，需要刷新订购信息
                    if (arItem.Result.ISVOrderItemDtos == null || arItem.Result.ISVOrderItemDtos.Count <= 0)
                    {
                        // No order items is not an error, so the caller goes on with an earlier
                        // end time.
                        isError = false;
                        return false;
                    }

                    List<AlibabaSdk.Domain.AppExpireGet.ISVOrderItemDto> orderList = arItem.Result.ISVOrderItemDtos;
                    if (orderList == null || orderList.Count <= 0)
                    {
                        isError = false;
                        return false;
                    }

                    bool isGet = false;
                    for (int j = 0; j < orderList.Count; j++)
                    {
                        //状态是基础版，赠送版，20版的时候，表示有订购，其他的认为没有订购
                        if (orderList[j].BizStatus == "B" || orderList[j].BizStatus == "S" || orderList[j].BizStatus == "P")
                        {
                            // Any item with status B, S or P counts. When several match, the last
                            // one's values overwrite the earlier ones.
                            isGet = true;

                            // The first 17 characters are parsed as yyyyMMddHHmmssfff. Shorter
                            // text throws, which the catch below handles.
                            shop.OrderDeadLine = DateTime.ParseExact(orderList[j].GmtServiceEnd.Substring(0, 17), "yyyyMMddHHmmssfff", null);
                            // Every matching status is recorded as version 1 with the same name.
                            shop.OrderVer = "基础版";
                            shop.OrderVerNum = 1;

                            #region 计算订购是否过期
                            // Against local time: more than 3 days left gives 1, 0 to 3 days gives
                            // 2, and past the deadline gives 0. For example, 2.5 days left gives
                            // 2.
                            TimeSpan ts = shop.OrderDeadLine - DateTime.Now;
                            if (ts.TotalDays > 3)
                            {
                                shop.OrderState = 1;
                            }
                            else if (ts.TotalDays > 0)
                            {
                                shop.OrderState = 2;
                            }
                            else
                            {
                                shop.OrderState = 0;
                            }
                            #endregion
                        }
                    }

                    // Returns inside the loop, so only the first reply that gets this far decides
                    // the result.
                    return isGet;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves isError false, so the caller goes on to the next end time.
                Log.WriteLog("获取阿里巴巴订购信息失败", ex);
            }

            return false;
        }

        /// <summary>
        /// 下载订购信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private bool DownloadOrderInfo(Sys_shop shop)
        {
            //先获取数据法到数据
            int shopId = shop.Id;
            // The shop is reloaded by id, so only the Id of the argument is used. The reloaded
            // object is the one filled in and saved.
            shop = _shopDataDao.GetShopById(shopId);
            if (shop == null)
            {
                return false;
            }

            bool i = false;
            bool isError = false;

            string memberId = shop.Username;
            string authCode = shop.Authcode;

            // An empty auth code is passed on as it is.
            if (!string.IsNullOrEmpty(authCode))
            {
                authCode = RijndaelCrypt.DecryptTo(authCode);
            }

            // Tries end times from 13 months ahead down toward now. Each step goes back one month
            // and forward 2 days: +13 months, +12 months 2 days, +11 months 4 days, and so on.
            // DateTime.Now is read again at every check.
            for (DateTime dt = DateTime.Now.AddMonths(13); dt > DateTime.Now; dt = dt.AddMonths(-1).AddDays(2))
            {
                //此方法从阿里巴巴接口获取到数据后，已经赋值到对象shop
                i = this.GetNewOrderInfo(shop, memberId, authCode, dt, out isError);
                // GetNewOrderInfo has already written the subscription fields into shop, so the
                // shop only needs saving.
                if (i)
                {
                    //更新数据表
                    _shopDataDao.InsertOrUpdateShop(shop);
                    return true;
                }
                else
                {
                    // A hard error stops the search. A plain "not found" goes on to the next end
                    // time.
                    if (isError)
                    {
                        break;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
