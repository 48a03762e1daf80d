using System;

namespace ShopSaving {
    /// <summary>多平台新增或修改店铺主业务类
    /// </summary>
    internal class ShopSaverBase {

        /// <summary>店铺Dao
        /// </summary>
        private ShopStoreData.IShopStoreDao shopDao;

        /// <summary>构造函数
        /// </summary>
        /// <param name="e">Dao/Sys_shopDao</param>
        public ShopSaverBase(ShopStoreData.IShopStoreDao e) {
            shopDao = null;
            shopDao = e;
        }

        /// <summary>保存店铺
        /// </summary>
        /// <param name="parms">[0]店铺数据</param>
        /// <returns></returns>
        private object SaveShopCallback(params object[] parms) {
            if (parms != null && parms.Length >= 1) {
                Renrafen.ToolBox.ViewEntity.ShopViewEntity e = parms[0] as Renrafen.ToolBox.ViewEntity.ShopViewEntity;
                SaveShop(e);
            }
            return null;
        }
        private void SaveShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {
            if (e == null) {
                return;
            }
            Renrafen.ToolBox.DbEntity.Sys_shop o = null;
            //如果指定了修改
            if (e.ShopId > 0) {
                o = shopDao.GetShopById(e.ShopId);
            }
            bool ae = false;
            //如果没找到进行新增
            if (o == null) {
                o = shopDao.GetShopBySysIdAndAcountContainsDel(e.SysId, e.Acount);
                if (o == null) {
                    o = new Renrafen.ToolBox.DbEntity.Sys_shop();
                    o.Crtdate = System.DateTime.Now;
                    ae = true;
                }
            }
            //为店铺赋值
            if (e.SysId == 5) {
                o.Appkey = e.AppKey;
                o.Appsecret = e.AppSecret;
                if (!string.IsNullOrEmpty(o.Appsecret)) {
                    o.Appsecret = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(o.Appsecret);
                }
                o.Awssecret = e.AwsSecret;
                //把AwsSecret加密起来
                if (!string.IsNullOrEmpty(o.Awssecret)) {
                    o.Awssecret = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(o.Awssecret);
                }
            } else if (e.SysId == 18) {
                o.R2_expires_in = e.R2_expires_in;
                if (!string.IsNullOrEmpty(e.AppKey)) {
                    o.Appkey = e.AppKey;
                }
                if (!string.IsNullOrEmpty(e.AppSecret)) {
                    o.Appsecret = e.AppSecret;
                    o.Appsecret = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(o.Appsecret);
                }
            } else {
                if (!string.IsNullOrEmpty(e.AppKey)) {
                    o.Appkey = e.AppKey;
                }
                if (!string.IsNullOrEmpty(e.AppSecret)) {
                    o.Appsecret = e.AppSecret;
                    o.Appsecret = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(o.Appsecret);
                }
                o.Awssecret = e.AwsSecret;
            }
            o.Autologin = false;
            o.Isdelete = 0;
            o.Modifydate = System.DateTime.Now;
            o.Name = e.ShopName;
            o.Remark = e.Remark;
            if (string.IsNullOrEmpty(e.SsUserName)) {
                o.Sszgusername = Renrafen.ToolBox.Common.CurrentLoginUser.UserName;
            } else {
                o.Sszgusername = e.SsUserName;
            }
            o.Password = e.SsPwd;
            if (!string.IsNullOrEmpty(o.Password)) {
                o.Password = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(o.Password);
            }
            o.Sysid = e.SysId;
            o.Username = e.Acount;
            o.Istmall = e.IsMall ? 1 : 0;

            if (e.SysId != 5) {
                o.Awssecret = e.AwsSecret;
            }

            if (!string.IsNullOrEmpty(e.AuthCode)) {
                o.Authcode = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(e.AuthCode);
            }
            if (e.OrderVerNum > 0) {
                o.OrderDeadLine = e.OrderDeadLine;
                o.OrderState = e.OrderState;
                o.OrderVer = e.OrderVer;
                o.OrderVerNum = e.OrderVerNum;
            }
            if (e.UserId > 0) {
                o.UserId = e.UserId;
            }
            if (e.HasExpiryInfo) {
                if (e.W2_expires_in > o.W2_expires_in) {
                    o.W2_expires_in = e.W2_expires_in;
                }
                if (e.R2_expires_in > o.R2_expires_in) {
                    o.R2_expires_in = e.R2_expires_in;
                }
            }
            //保存！
            shopDao.InsertOrUpdateShop(o);

            if (o.Sysid == 7) {
                ShopAuthCaching.ShopAuthCache.ClearAuthCode(o.Id);
            }

            //如果是新增，那么需要发一个NET请求刷新一些基础数据
            if (ae || (e.SysId == 1 && e.HasExpiryInfo) || (e.SysId == 11 && e.HasExpiryInfo)
                || (e.SysId == 9 && e.HasExpiryInfo) || (e.SysId == 7 && e.HasExpiryInfo)
                || (e.SysId == 12 && e.HasExpiryInfo)
                || (e.SysId == 2) || (e.SysId == 5)) {
                Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshShopBaseData(o.Id);
            }


            if (!e.IsMall) {
                System.Threading.Thread threadPdd22 = new System.Threading.Thread(Excute);
                threadPdd22.IsBackground = true;
                threadPdd22.Start(o.Id);
            }
        }

        private void Excute(object shopId) {
            int shopId22 = Renrafen.CommonUtil.DataConvert.ToInt(shopId);
            if (shopId22 == 0) {
                System.Threading.Thread.CurrentThread.Abort();
            }
            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("pdd_22rank", "ispddSortRefreshing", Renrafen.CommonUtil.DataConvert.ToString(shopId22), "1");

            bool hasOperate = Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshPddSort(shopId22);
            if (hasOperate) {
                Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("pdd_22rank", "ispddSortRefreshing", Renrafen.CommonUtil.DataConvert.ToString(shopId22), "2");
            } else {
                Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("pdd_22rank", "ispddSortRefreshing", Renrafen.CommonUtil.DataConvert.ToString(shopId22), "0");
            }
            System.Threading.Thread.CurrentThread.Abort();
        }

        /// <summary>插入或修改传入的一个店铺
        /// PS:如果传入的ShopId有数值，那么也会先进行ID查找，如果没找到，才会进行系统系和账户的再查找，可以根据这个进行店铺的修改
        /// </summary>
        /// <param name="e">店铺数据</param>
        public void InserOrUpdateShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {
            if (e == null) {
                return;
            }
            //确保系统中所有updata是安全的，还是判断一次更好，PS:基础数据一定不能乱Update!!
            if (Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired == false) {
                Renrafen.ToolBox.Common.ExcuteUseProgessBar.Excute("保存店铺中...", new Renrafen.ToolBox.Common.ExcuteDelegate(SaveShopCallback), new object[] { e });
            } else {
                SaveShop(e);
            }

        }

        /// <summary>检查是否可以保存当前店铺
        /// </summary>
        /// <param name="e">店铺对象</param>
        /// <returns>检查通过返回空否则返回错误消息字符串</returns>
        protected string ValidateShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {
            string err = string.Empty;
            if (e == null) {
                throw new Exception("传入的对象为空");
            }

            if (string.IsNullOrEmpty(e.Acount)) {
                err = "店铺账号为空";
                return err;
            }

            if (string.IsNullOrEmpty(e.ShopName)) {
                err = "店铺名称为空";
                return err;
            }
            e.ShopName = e.ShopName.Trim();
            if (e.ShopName.Length > 30) {
                err = "店铺名称过长";
                return err;
            }

            //检测【系统+账户】的数据是否存在
            Renrafen.ToolBox.DbEntity.Sys_shop o = shopDao.GetShopBySysIdAndAcount(e.SysId, e.Acount);
            if (o != null) {
                if (o.Id != e.ShopId) {
                    err = "该系统平台已经存在相同账户名的店铺";
                    return err;
                }
            }

            //检测店铺名是否存在
            o = shopDao.GetShopByName(e.ShopName);
            if (o != null) {
                if (o.Id != e.ShopId) {
                    err = "该系统平台已经存在相同的店铺名";
                    return err;
                }
            }
            return err;
        }
    }
}
