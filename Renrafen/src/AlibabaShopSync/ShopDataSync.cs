namespace AlibabaShopSync
{
    using Alibaba.Api;
    using Alibaba.Api.Request;
    using Alibaba.Api.Response;
    using AlibabaClient;
    using App.Alibaba.Config;
    using Clients;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using ShopData;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 读取阿里巴巴服务器数据
    /// </summary>
    internal class ShopDataSync
    {
        /// <summary>
        /// 静态化对象
        /// </summary>
        private static ShopDataSync _selfInstance = new ShopDataSync();

        /// <summary>
        /// 数据访问对象
        /// </summary>
        private IShopDao _downDao;

        /// <summary>
        /// 初始化
        /// </summary>
        private ShopDataSync()
        {
            _downDao = null;
            _downDao = ObjectGetter.GetDao<IShopDao>();
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static ShopDataSync GetInstance()
        {
            return _selfInstance;
        }

        /// <summary>
        /// 下载所有数据
        /// </summary>
        /// <param name="e"></param>
        public void SyncShop(Sys_shop e)
        {
            SyncShopSorts(e);
            SyncPictureCategories(e);
            GetAvailableDate1(e);
            SyncDeliveryTemplates(e);
        }

        /// <summary>
        /// 下载运费模板 
        /// </summary>
        /// <param name="e"></param>
        public void SyncDeliveryTemplates(Sys_shop e)
        {
            string erroinfo = string.Empty;

            #region 取出授权码
            if (e == null)
            {
                return;
            }
            if (e.Sysid != 7)
            {
                return;
            }
            #endregion
            try
            {
                #region 从阿里巴巴处取出运费模板
                {
                    if (string.IsNullOrEmpty(e.Authcode))
                    {
                        return;
                    }
                    //解密后的授权码
                    string authCode = RijndaelCrypt.DecryptTo(e.Authcode);
                    AlibabaClientAdapter api = ShopInfoBuilder.CreateClientWithSession(authCode,
                        false, e);
                    //请求实例
                    DeliveryTemplateListRequest request = new DeliveryTemplateListRequest();
                    DeliveryTemplateListResponse response = api.Execute<DeliveryTemplateListResponse>(
                        request, authCode);
                    if (response != null)
                    {
                        if (response.IsError)
                        {
                            erroinfo = "获取运费模板失败";
                            if (response.Status != null)
                            {
                                erroinfo = erroinfo + "," + response.Status.Message + response.Status.Code;
                            }
                        }
                        else
                        {
                            if (response.Responses != null
                                && response.Responses.Count > 0)
                            {
                                //运费模板列表
                                IList<Sys_shopShip> shopshipList = new List<Sys_shopShip>();
                                for (int i = 0; i < response.Responses.Count; i++)
                                {
                                    if (response.Responses[i].Result != null
                                        && response.Responses[i].Result.Success)
                                    {
                                        if (response.Responses[i].Result.Result != null
                                            && response.Responses[i].Result.Result.Count > 0)
                                        {
                                            Sys_shopShip re = null;
                                            foreach (Alibaba.Api.Domain.DeliveryTemplateResult deliverytemplate in
                                                response.Responses[i].Result.Result)
                                            {
                                                re = new Sys_shopShip();
                                                re.Name = deliverytemplate.TemplateName;
                                                re.Shopid = e.Id;
                                                re.Keys = deliverytemplate.TemplateId.ToString();
                                                re.Remark = string.Empty;
                                                re.Synchstate = 1;
                                                re.Modifydate = DateTime.Now;
                                                shopshipList.Add(re);
                                            }
                                        }
                                    }
                                }
                                if (shopshipList != null && shopshipList.Count > 0)
                                {
                                    //保存到数据库中
                                    this._downDao.SaveShopShip(shopshipList, e.Id);
                                }
                            }
                        }
                    }
                    else
                    {
                        erroinfo = "获取运费模板失败";
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                erroinfo = "获取运费模板失败" + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(erroinfo))
                {
                    //记录错误日志在日志中
                    Log.WriteLog(erroinfo);
                }
            }
        }

        /// <summary>
        /// 下载图片空间分类
        /// 获取图片空间只能用2000的信息，1688上面的实现逻辑其实是调用的1008的接口
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public string SyncPictureCategories(Sys_shop e)
        {
            string erroinfo = string.Empty;

            #region 取出授权码
            if (e == null)
            {
                return "传入的店铺信息为空";
            }
            if (e.Sysid != 7)
            {
                return "卖家ID为空";
            }
            #endregion
            try
            {
                #region 从阿里巴巴处取出店铺分类
                {
                    if (string.IsNullOrEmpty(e.Authcode))
                    {
                        return string.Empty;
                    }
                    //解密后的授权码
                    string authCode = RijndaelCrypt.DecryptTo(e.Authcode);
                    AlibabaClientAdapter api = ShopInfoBuilder.CreateClientWithSession(authCode,
                        false, e);
                    if (api == null)
                    {
                        erroinfo = "店铺获取资源失败，用户：" + e.Username + "登录失败";
                        return string.Empty;
                    }
                    //图库分类列表
                    IList<Sys_pictureCategory> pCategoryList = new List<Sys_pictureCategory>();

                    var req = new IbankAlbumListRequest();
                    req.AlbumType = "yahooimg";
                    req.PageNo = 1;
                    req.PageSize = 20;

                    IbankAlbumListResponse response = api.Execute<IbankAlbumListResponse>(
                        req, authCode);
                    
                    if (response != null)
                    {
                        if (response.IsError)
                        {
                            erroinfo = "获取图片空间分类的数量失败";
                            if (response.Status != null)
                            {
                                erroinfo = erroinfo + "," + response.Status.Message + response.Status.Code;
                            }
                            return erroinfo;
                        }
                        if (response.Responses != null
                            && response.Responses.Count > 0)
                        {
                            for (int i = 0; i < response.Responses.Count; i++)
                            {
                                if (response.Responses[i] != null && response.Responses[i].Result != null && response.Responses[i].Result.Result != null)
                                {
                                    if (response.Responses[i].Result.Result.Success)
                                    {
                                        if (response.Responses[i].Result.Result.ToReturn != null
                                            && response.Responses[i].Result.Result.ToReturn.Count > 0)
                                        {
                                            foreach (Alibaba.Api.Domain.Ibank ibank in response.Responses[i].Result.Result.ToReturn)
                                            {
                                                var pItem = ibank;

                                                var pc = new Sys_pictureCategory();                                  
                                                pc.Categoryid = pItem.Id.ToString();
                                                pc.Categoryname = pItem.Name;
                                                pc.Categoryparentid = "";
                                                pc.Shopid = e.Id;
                                                pc.Photospacetype = 7;//1688固定的值
                                                pc.Modifytime = DateTime.Now;
                                                pCategoryList.Add(pc);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        erroinfo = "获取图片空间分类的数量失败";
                        return erroinfo;
                    }

                    req = new IbankAlbumListRequest();
                    req.AlbumType = "cyberimg";
                    req.PageNo = 1;
                    req.PageSize = 500;

                    response = api.Execute<IbankAlbumListResponse>(
                        req, authCode);

                    if (response != null)
                    {
                        if (response.IsError)
                        {
                            erroinfo = "获取图片空间分类的数量失败";
                            if (response.Status != null)
                            {
                                erroinfo = erroinfo + "," + response.Status.Message + response.Status.Code;
                            }
                            return erroinfo;
                        }
                        if (response.Responses != null
                            && response.Responses.Count > 0)
                        {
                            for (int i = 0; i < response.Responses.Count; i++)
                            {
                                if (response.Responses[i] != null && response.Responses[i].Result != null && response.Responses[i].Result.Result != null)
                                {
                                    if (response.Responses[i].Result.Result.Success)
                                    {
                                        if (response.Responses[i].Result.Result.ToReturn != null
                                            && response.Responses[i].Result.Result.ToReturn.Count > 0)
                                        {
                                            foreach (Alibaba.Api.Domain.Ibank ibank in response.Responses[i].Result.Result.ToReturn)
                                            {
                                                var pItem = ibank;

                                                var pc = new Sys_pictureCategory();
                                                pc.Categoryid = pItem.Id.ToString();
                                                pc.Categoryname = pItem.Name;
                                                pc.Categoryparentid = "";
                                                pc.Shopid = e.Id;
                                                pc.Photospacetype = 7;//1688固定的值
                                                pc.Modifytime = DateTime.Now;
                                                pCategoryList.Add(pc);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        erroinfo = "获取图片空间分类的数量失败";
                        return erroinfo;
                    }

                    if (pCategoryList != null && pCategoryList.Count >= 0)
                    {
                        //保存到数据库中
                        this._downDao.SavePictureCategory(pCategoryList, e.Id);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                erroinfo = "获取图片空间分类的数量失败" + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(erroinfo))
                {
                    //记录错误日志在日志中
                    Log.WriteLog(erroinfo);
                }
            }
            return erroinfo;
        }

        /// <summary>
        /// 下载1688店铺分类
        /// </summary>
        /// <param name="e"></param>
        public void SyncShopSorts(Sys_shop e)
        {
            string erroinfo = string.Empty;

            try
            {
                #region 从阿里巴巴处取出卖家的全部分组
                {
                    if (string.IsNullOrEmpty(e.Authcode))
                    {
                        return;
                    }
                    //解密后的授权码
                    string authCode = RijndaelCrypt.DecryptTo(e.Authcode);
                    AlibabaClientAdapter api = ShopInfoBuilder.CreateClientWithSession(authCode,
                        false, e);
                    if (api == null)
                    {
                        erroinfo = "店铺获取资源失败，用户：" + e.Username + "登录失败";
                        return;
                    }

                    /************************************1688商品分组***************************/
                    CategoryGetSelfCatlistRequest request = new CategoryGetSelfCatlistRequest();
                    request.MemberId = e.Username.ToString();
                    CategoryGetSelfCatlistResponse response = api.Execute<CategoryGetSelfCatlistResponse>(
                        request, authCode);
                    if (response != null)
                    {
                        if (response.IsError)
                        {
                            erroinfo = "卖家:" + e.Name + "(Key:" + e.Username + ")" + "获取1688店铺分类失败";
                            if (response.Status != null)
                            {
                                erroinfo = erroinfo + "," + response.Status.Code + ":" + response.Status.Message;
                            }
                        }
                        else
                        {
                            if (response.Responses != null
                            && response.Responses.Count > 0)
                            {
                                foreach (Alibaba.Api.Domain.SelfCatResponse scr in response.Responses)
                                {
                                    if (scr.Result != null && scr.Result.Result != null && scr.Result.Result.SelfCatInfos != null && scr.Result.Result.SelfCatInfos.Count >= 0)
                                    {
                                        List<Alibaba.Api.Domain.SelfCatInfo> selfCatInfos = scr.Result.Result.SelfCatInfos;

                                        if (selfCatInfos != null && selfCatInfos.Count > 0)
                                        {
                                            IList<Sys_shopSort> shoportList = new List<Sys_shopSort>();

                                            Sys_shopSort item = null;

                                            Alibaba.Api.Domain.SelfCatInfo selfCatInfo = null;
                                            Alibaba.Api.Domain.SelfCat selfCat = null;

                                            for (int i = 0; i < selfCatInfos.Count; i++)
                                            {
                                                selfCatInfo = selfCatInfos[i];
                                                if (selfCatInfo.SelfCats != null && selfCatInfo.SelfCats.Count > 0)
                                                {
                                                    for (int j = 0; j < selfCatInfo.SelfCats.Count; j++)
                                                    {
                                                        selfCat = selfCatInfo.SelfCats[j];
                                                        if (selfCat != null)
                                                        {
                                                            item = new Sys_shopSort();
                                                            //1级目录及以上
                                                            item.Apikey = selfCat.Id == 0 ? "" : selfCat.Id.ToString();;
                                                            //是否删除
                                                            item.Isdelete = 0;
                                                            //已上传
                                                            item.Isupload = 1;
                                                            //在erp中的分类主键
                                                            item.Keyinshop = selfCat.Id.ToString();
                                                            //最后更新时间
                                                            item.Modifydate = DateTime.Now;
                                                            //父目录名称
                                                            item.Parent = "";
                                                            //父目录ID
                                                            item.Parentid = DataConvert.ToInt(selfCat.Pid);
                                                            //类目路径
                                                            item.Path = "";
                                                            //分类所属的卖家ID
                                                            item.Shopid = e.Id;
                                                            //目录的层级
                                                            item.Sortlevels = 1;
                                                            //分类名称
                                                            item.Sortname = selfCat.Name;
                                                            //同步状态
                                                            item.Synchstate = 1;
                                                            //错误信息
                                                            item.Uploadfailmsg = null;
                                                            shoportList.Add(item);

                                                            if (selfCat.Children != null && selfCat.Children.Count > 0)
                                                            {
                                                                Alibaba.Api.Domain.SelfCat catsChildrenItem = null;
                                                                for (int k = 0; k < selfCat.Children.Count; k++)
                                                                {
                                                                    catsChildrenItem = selfCat.Children[k];
                                                                    if (catsChildrenItem != null)
                                                                    {
                                                                        item = new Sys_shopSort();
                                                                        //2级目录及以下
                                                                        item.Apikey = catsChildrenItem.Id == 0 ? "" : catsChildrenItem.Id.ToString();;
                                                                        //是否删除
                                                                        item.Isdelete = 0;
                                                                        //已上传
                                                                        item.Isupload = 1;
                                                                        //在erp中的分类主键
                                                                        item.Keyinshop = catsChildrenItem.Id.ToString();
                                                                        //最后更新时间
                                                                        item.Modifydate = DateTime.Now;
                                                                        //父目录名称
                                                                        item.Parent = selfCat.Name;
                                                                        //父目录ID
                                                                        item.Parentid = DataConvert.ToInt(selfCat.Id);
                                                                        //类目路径
                                                                        item.Path = selfCat.Name;
                                                                        //分类所属的卖家ID
                                                                        item.Shopid = e.Id;
                                                                        //目录的层级
                                                                        item.Sortlevels = 2;
                                                                        //分类名称
                                                                        item.Sortname = catsChildrenItem.Name;
                                                                        //同步状态
                                                                        item.Synchstate = 1;
                                                                        //错误信息
                                                                        item.Uploadfailmsg = null;
                                                                        shoportList.Add(item);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            this._downDao.SaveShopSort(shoportList, e.Id);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        Log.WriteLog("卖家:" + e.Name + "(Key:" + e.Username + ")" + "获取1688店铺分类失败");
                    }
                    /************************************1688商品分组***************************/
                }
                #endregion
            }
            catch (Exception ex)
            {
                erroinfo = "获取地区失败" + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(erroinfo))
                {
                    //记录错误日志在日志中
                    Log.WriteLog(erroinfo);
                }
            }
        }

        /// <summary>
        /// 获取持有应用服务者是否到期
        /// </summary>
        /// <param name="e"></param>
        /// <param name="nick"></param>
        /// <param name="authCode"></param>
        /// <param name="endDate"></param>
        /// <param name="exception">是否抛出异常</param>
        private bool GetTaobaoAppExpire(Sys_shop e, string nick, string authCode, DateTime endDate, out bool exception)
        {
            exception = false; //是否抛出异常
            try
            {
                DefaultAlibabaClient client = new DefaultAlibabaClient(ShopCredentials.GetAlibabaGatewayUrl(), ShopCredentials.GetShopAppKey(e),
                                        ShopCredentials.GetShopAppSecret(e), "https://gw.open.1688.com/openapi");
                if (client == null)
                {
                    exception = true;
                    Log.WriteLog("用户" + nick + "登录失败");
                    return false;
                }

                AppExpireGetRequest request = new AppExpireGetRequest();
                request.AppKey = ShopCredentials.GetShopAppKey(e);
                request.GmtServiceEnd = endDate;
                request.MemberId = nick;
                AppExpireGetResponse response = client.Execute<AppExpireGetResponse>(request, authCode);
                if (response == null)
                {
                    exception = true;
                    Log.WriteLog("请求返回为空");
                    return false;
                }
                if (response.Status == null)
                {
                    exception = true;
                    Log.WriteLog("返回结果没有状态");
                    return false;
                }
                if (!response.Status.Code.Equals("0"))
                {
                    exception = true;
                    Log.WriteLog("返回结果存在错误" + response.Body);
                    return false;
                }
                //判断本次请求是否有错误,后台没有记录进去(返回成功,mote_code:401)
                if (response.Responses == null || response.Responses.Count <= 0)
                {
                    exception = true;
                    Log.WriteLog("返回的数据Responses为控");
                    return false;
                }

                AlibabaSdk.Domain.AppExpireGet.AppExpireResponse aer = null;

                for (int i = 0; i < response.Responses.Count; i++)
                {
                    aer = response.Responses[i];
                    if (aer.Result == null)
                    {
                        exception = true;
                        Log.WriteLog("卖家登录错误，未无返回任何结果");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(aer.Result.ErrorCode))
                        {
                            exception = true;
                            Log.WriteLog("返回结果存在错误" + response.Body);
                        }
                        else
                        {
                            //若没有返回任何结果，表明该卖家没有使用软件,则返回false,不抛出异常
                            if (aer.Result.ISVOrderItemDtos == null || aer.Result.ISVOrderItemDtos.Count <= 0)
                            {
                                exception = false;
                                return false;
                            }
                            List<AlibabaSdk.Domain.AppExpireGet.ISVOrderItemDto> li = aer.Result.ISVOrderItemDtos;
                            if (li == null || li.Count <= 0)
                            {
                                exception = false;
                                return false;
                            }

                            //是否拥有持有应用服务
                            bool hasService = false;
                            for (int j = 0; j < li.Count; j++)
                            {
                                if (li[j].BizStatus == "3" || li[j].BizStatus == "4" || li[j].BizStatus == "6")
                                {
                                    //查到该卖家拥有持有应用服务
                                    hasService = true;
                                    e.OrderDeadLine = DateTime.ParseExact(li[j].GmtServiceEnd.Substring(0, 17), "yyyyMMdd HH:mm:ss", null);
                                    e.OrderVer = "小加不精注册版";
                                    e.OrderVerNum = 1;
                                    TimeSpan ts = e.OrderDeadLine - DateTime.Now;
                                    if (ts.TotalDays > 3)//正常
                                    {
                                        e.OrderState = 1;
                                    }
                                    else if (ts.TotalDays > 0)//到期
                                    {
                                        e.OrderState = 2;
                                    }
                                    else //失效
                                    {
                                        e.OrderState = 0;
                                    }
                                }
                            }
                            return hasService;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("淘宝登录状态查询时出错", ex);
            }
            return false;
        }

        /// <summary>
        /// 获取持有应用服务者是否到期
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool GetAvailableDate1(Sys_shop e)
        {
            int shopId = e.Id;
            e = this._downDao.GetShopById(shopId);
            if (e == null)
            {
                return false;
            }
            //正常退出标记
            bool b1 = false;
            //异常抛出标记
            bool b2 = false;
            string nick = e.Username;
            string authCode = e.Authcode;
            if (!string.IsNullOrEmpty(authCode))
            {
                authCode = RijndaelCrypt.DecryptTo(authCode);
            }

            DateTime dtd = DateTime.Now.AddMonths(13);
            while (dtd > DateTime.Now)
            {
                b1 = GetTaobaoAppExpire(e, nick, authCode, dtd, out b2);
                if (b1)
                {
                    this._downDao.InsertOrUpdateShop(e);
                    return true;
                }
                if (b2)
                {
                    break;
                }
                dtd = dtd.AddMonths(-1).AddDays(2);
            }
            return false;
        }
    }
}
