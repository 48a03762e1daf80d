using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.ToolServer.Alibaba;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Threading;

namespace Renrafen.ToolBox.Service
{
    internal class ShopService
    {
        private IShopSetDao _shopSetDao = null;

        public ShopService(IShopSetDao shopSetDao)
        {
            _shopSetDao = shopSetDao;
        }

        /// <summary>
        /// 供进度条调用的方法
        /// </summary>
        /// <param name="parms">0个或一个参数</param>
        /// <returns>返回null</returns>
        private object InserOrUpdateShop(params object[] parms)
        {
            if (parms != null && parms.Length >= 1)
            {
                ShopViewEntity shop = parms[0] as ShopViewEntity;

                InserOrUpdateShopInternal(shop);
            }

            return null;
        }

        /// <summary>
        /// 插入或更新网店信息
        /// </summary>
        /// <param name="shop">网店实体类,根据网店Id判断是新增或是修改</param>
        private void InserOrUpdateShopInternal(ShopViewEntity shop)
        {
            if (shop == null)
                return;

            Sys_shop shopEntity = null;

            if (shop.ShopId > 0)
                shopEntity = _shopSetDao.GetShopById(shop.ShopId);
            
            bool isAdd = false;

            if (shopEntity == null)
            {
                shopEntity = _shopSetDao.GetShopBySysIdAndAcountContainsDel(shop.SysId, shop.Acount);

                if (shopEntity == null)
                {
                    shopEntity = new Sys_shop();

                    shopEntity.Crtdate = DateTime.Now;

                    isAdd = true;
                }
            }

            #region 区分不同平台的特殊处理
            if (shop.SysId == 5)
            {
                shopEntity.Appkey = shop.AppKey;
                shopEntity.Appsecret = shop.AppSecret;
                if (!string.IsNullOrEmpty(shopEntity.Appsecret))
                    shopEntity.Appsecret = RijndaelCrypt.EncryptTo(shopEntity.Appsecret);

                shopEntity.Awssecret = shop.AwsSecret;
                if (!string.IsNullOrEmpty(shopEntity.Awssecret))
                    shopEntity.Awssecret = RijndaelCrypt.EncryptTo(shopEntity.Awssecret);
            }
            else if (shop.SysId == 18)
            {
                shopEntity.R2_expires_in = shop.R2_expires_in;
                if (!string.IsNullOrEmpty(shop.AppKey))
                {
                    shopEntity.Appkey = shop.AppKey;
                }

                if (!string.IsNullOrEmpty(shop.AppSecret))
                {
                    shopEntity.Appsecret = shop.AppSecret;
                    shopEntity.Appsecret = RijndaelCrypt.EncryptTo(shopEntity.Appsecret);

                }
            }
            else
            {
                if (!string.IsNullOrEmpty(shop.AppKey))
                {
                    shopEntity.Appkey = shop.AppKey;
                }

                if (!string.IsNullOrEmpty(shop.AppSecret))
                {
                    shopEntity.Appsecret = shop.AppSecret;
                    shopEntity.Appsecret = RijndaelCrypt.EncryptTo(shopEntity.Appsecret);
                }

                shopEntity.Awssecret = shop.AwsSecret;
            }
            #endregion

            shopEntity.Autologin = false;

            shopEntity.Isdelete = 0;

            shopEntity.Modifydate = DateTime.Now;

            shopEntity.Name = shop.ShopName;

            shopEntity.Remark = shop.Remark;

            if (String.IsNullOrEmpty(shop.SsUserName))
                shopEntity.Sszgusername = CurrentLoginUser.UserName;
            else
                shopEntity.Sszgusername = shop.SsUserName;

            shopEntity.Password = shop.SsPwd;

            if (!string.IsNullOrEmpty(shopEntity.Password))
                shopEntity.Password = RijndaelCrypt.EncryptTo(shopEntity.Password);

            shopEntity.Sysid = shop.SysId;

            shopEntity.Username = shop.Acount;

            shopEntity.Istmall = (shop.IsMall ? 1 : 0);

            if (shop.SysId != 5)
                shopEntity.Awssecret = shop.AwsSecret;

            if (!String.IsNullOrEmpty(shop.AuthCode))
                shopEntity.Authcode = RijndaelCrypt.EncryptTo(shop.AuthCode);

            if (shop.OrderVerNum > 0)
            {
                shopEntity.OrderDeadLine = shop.OrderDeadLine;
                shopEntity.OrderState = shop.OrderState;
                shopEntity.OrderVer = shop.OrderVer;
                shopEntity.OrderVerNum = shop.OrderVerNum;
            }

            if (shopEntity.UserId <= 0 && shop.UserId > 0)
                shopEntity.UserId = shop.UserId;

            if (shop.HasExpiryInfo)
            {
                if (shop.W2_expires_in > shopEntity.W2_expires_in)
                    shopEntity.W2_expires_in = shop.W2_expires_in;

                if (shop.R2_expires_in > shopEntity.R2_expires_in)
                    shopEntity.R2_expires_in = shop.R2_expires_in;
            }


            _shopSetDao.InsertOrUpdateShop(shopEntity);

            if (shopEntity.Sysid == 7)
            {
                AlibabaSessionGetter.RemoveFromCache(shopEntity.Id);
            }

            if (isAdd || (shop.SysId == 1 && shop.HasExpiryInfo) || (shop.SysId == 11 && shop.HasExpiryInfo) || (shop.SysId == 9 && shop.HasExpiryInfo) || (shop.SysId == 7 && shop.HasExpiryInfo) || (shop.SysId == 12 && shop.HasExpiryInfo) || shop.SysId == 2 || shop.SysId == 5)
            {
                //更新网店基础数据
                ShopData.RefreshShopBaseData(shopEntity.Id);
            }

            if (shop.IsMall == false)
            {
                Thread th = new Thread(RefreshPddSort);
                th.IsBackground = true;
                th.Start(shopEntity.Id);
            }
        }

        private void RefreshPddSort(object obj)
        {
            int shopId = DataConvert.ToInt(obj);

            if (shopId == 0)
                Thread.CurrentThread.Abort();

            ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(shopId), "start");

            bool success = ShopData.RefreshPddSort(shopId);

            if(success)
                ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(shopId), "finish");
            else
                ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(shopId), "error");

            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 插入或更新网店信息,要求按照前台要求的格式传实参
        /// </summary>
        /// <param name="shop">网店实体类,根据网店Id判断是新增或是修改</param>
        public void InserOrUpdateShop(ShopViewEntity shop)
        {
            if (shop == null)
                return;

            //调用显示进度条的方法
            if (!InvokeLabel.InvokeRequired)
                ExcuteUseProgessBar.Excute("保存网店信息", new ExcuteDelegate(InserOrUpdateShop), shop);
            else
                InserOrUpdateShopInternal(shop);
            
        }

        /// <summary>
        /// 检查验证网店信息
        /// </summary>
        /// <param name="shop">网店ViewEntity</param>
        /// <returns>返回一个空字符串,表示验证通过,否则返回不为空的错误提示字符串</returns>
        protected string CheckDefault(ShopViewEntity shop)
        {
            string strRet = string.Empty;

            if (shop == null)
                throw new Exception("网店参数不能为空");

            if (string.IsNullOrEmpty(shop.Acount))
            {
                strRet = "网店账号不能为空";

                return strRet;
            }

            if (string.IsNullOrEmpty(shop.ShopName))
            {
                strRet = "网店名称不能为空";

                return strRet;
            }

            shop.ShopName = shop.ShopName.Trim();

            if (shop.ShopName.Length > 30)
            {
                strRet = "网店名称不能多于30个字符";

                return strRet;
            }

            Sys_shop shopEntity = null;

            shopEntity = _shopSetDao.GetShopBySysIdAndAcount(shop.SysId, shop.Acount);

            if (shopEntity != null && shopEntity.Id != shop.ShopId)
            {
                strRet = "同一平台下不能有重复的网店账号";

                return strRet;
            }

            shopEntity = _shopSetDao.GetShopByName(shop.ShopName);
            if (shopEntity != null && shopEntity.Id != shop.ShopId)
            {
                strRet = "网店名称重复，请更换网店名称";

                return strRet;
            }

            return strRet;
        }
    }
}
