using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    ///  店铺设置相关服务
    /// </summary>
    class ShopSetService : IShopSetService
    {
        private IShopSetDao _dao = null;

        public ShopSetService(IShopSetDao dao)
        {
            _dao = dao;
        }

        #region  IShopSetService 成员

        /// <summary>
        /// Non-positive ids and ids with no stored shop are ignored and nothing is deleted.
        /// </summary>
        public void DelShop(int shopId)
        {
            if (shopId <= 0)
                return;

            Sys_shop shopInfo = _dao.GetShopById(shopId);

            if (shopInfo == null)
                return;

            _dao.DeleteShop(shopId);
            // The shop row is deleted first, then that shop's PDD sort data is dropped by the same
            // id.
            ToolServer.ShopData.DelPddSortByShopId(shopId);
        }

        /// <summary>
        /// 获取电商系统列表，并绑定img
        /// </summary>
        /// <param name="sysIds">过滤电商系统</param>
        /// <returns></returns>
        public IList<BeanWithImg> GetSysListBySys(int[] sysIds)
        {
            IList<Sys_sysInfo> sysGetList = ToolServer.SysData.GetSysInfos();

            IList<BeanWithImg> iListSys = new List<BeanWithImg>();

            // A null or empty system list gives an empty result, never null.
            if (sysGetList == null || sysGetList.Count <= 0)
                return iListSys;

            // A null or empty sysIds array means no filtering.
            if (sysIds != null && sysIds.Length > 0)
            {
                for (int i = 0; i < sysGetList.Count; i++)
                {
                    bool isHaveSysId = false;
                    for (int j = 0; j < sysIds.Length; j++)
                    {
                        if (sysGetList[i].Id == sysIds[j])
                        {
                            isHaveSysId = true;
                            break;
                        }
                    }

                    if (!isHaveSysId)
                    {
                        // Removal shifts later entries down by one, so i steps back to recheck the
                        // same index. Entries are removed from the very list SysData returned.
                        sysGetList.Remove(sysGetList[i]);
                        i--;
                    }
                }
            }

            BeanWithImg beanWithImg = null;
            for (int i = 0; i < sysGetList.Count; i++)
            {
                // Only these system ids are offered, even when no filter is given; Value holds the
                // id as text, e.g. id 5 becomes "5".
                if (sysGetList[i].Id == 1 || sysGetList[i].Id == 2 || sysGetList[i].Id == 5
                    || sysGetList[i].Id == 7 || sysGetList[i].Id == 11 || sysGetList[i].Id == 9 || sysGetList[i].Id == 18 || sysGetList[i].Id == 12 ||
                    sysGetList[i].Id == 15 || sysGetList[i].Id == 10 || sysGetList[i].Id == 21 || sysGetList[i].Id == 22
                    )
                {
                    beanWithImg = new BeanWithImg();
                    beanWithImg.Name = sysGetList[i].Name;
                    beanWithImg.Value = sysGetList[i].Id.ToString();
                    beanWithImg.Img = ToolServer.GetSysImg(sysGetList[i].Id);
                    iListSys.Add(beanWithImg);
                }
            }

            return iListSys;
        }

        public IList<BeanWithImg> GetSysList()
        {
            return GetSysListBySys(null);
        }

        public IList<ShopViewEntity> GetShops()
        {
            return GetShopsInternal();
        }
        #endregion

        /// <summary>
        /// 根据条件获取店铺list 
        /// </summary>
        /// <returns></returns>
        private IList<ShopViewEntity> GetShopsInternal()
        {
            IList<ShopViewEntity> iViewShop = new List<ShopViewEntity>();

            ShopViewEntity tmpViewShop = null;
            IList<Sys_shop> dbShops = this._dao.GetShops();
            for (int i = 0; i < dbShops.Count; i++)
            {
                //店铺列表显示状态
                tmpViewShop = new ShopViewEntity();

                tmpViewShop.Acount = dbShops[i].Username;
                tmpViewShop.AppKey = dbShops[i].Appkey;
                tmpViewShop.AppSecret = dbShops[i].Appsecret;
                tmpViewShop.AwsSecret = dbShops[i].Awssecret;

                // AppSecret and AwsSecret are decrypted only for system 5; for other systems they
                // pass through as stored.
                if (dbShops[i].Sysid == 5 )
                {
                    if (!string.IsNullOrEmpty(tmpViewShop.AppSecret))
                    {
                        tmpViewShop.AppSecret = RijndaelCrypt.DecryptTo(tmpViewShop.AppSecret);
                    }

                    if (!string.IsNullOrEmpty(tmpViewShop.AwsSecret))
                    {
                        tmpViewShop.AwsSecret = RijndaelCrypt.DecryptTo(tmpViewShop.AwsSecret);
                    }
                }
                tmpViewShop.AuthCode = dbShops[i].Authcode;

                // AuthCode and the password are decrypted for every system whenever they are
                // non-empty.
                if (!string.IsNullOrEmpty(tmpViewShop.AuthCode))
                {
                    tmpViewShop.AuthCode = RijndaelCrypt.DecryptTo(tmpViewShop.AuthCode);
                }

                tmpViewShop.Remark = dbShops[i].Remark;

                tmpViewShop.SysId = dbShops[i].Sysid;
                tmpViewShop.ShopId = dbShops[i].Id;
                tmpViewShop.ShopName = dbShops[i].Name;
                tmpViewShop.SsUserName = dbShops[i].Sszgusername;
                tmpViewShop.SsPwd = dbShops[i].Password;
                if (!string.IsNullOrEmpty(tmpViewShop.SsPwd))
                {
                    tmpViewShop.SsPwd = RijndaelCrypt.DecryptTo(tmpViewShop.SsPwd);
                }

                // Any non-zero Istmall counts as a mall shop, e.g. 2 gives true.
                bool isMall = (dbShops[i].Istmall == 0 ? false : true);
                tmpViewShop.IsMall = isMall;

                tmpViewShop.SysImg = ToolServer.GetSysImg(dbShops[i].Sysid, isMall);
                tmpViewShop.SysName = GetSysName(dbShops[i].Sysid, isMall);
                tmpViewShop.StateInfo = "";

                iViewShop.Add(tmpViewShop);
            }

            return iViewShop;
        }

        private string GetSysName(int sysId,bool isMall)
        {
            Sys_sysInfo sysInfo = ToolServer.SysData.GetSysInfoById(sysId);
            // An unknown id gives the "unknown platform" text, even for ids 1 and 2.
            if (sysInfo == null)
                return "未知平台";

            // For ids 1 and 2 the name depends on isMall; all other ids use the stored system
            // name.
            if (sysId == 1)
            {
                if (isMall)
                    return "天猫";
                else
                    return "淘宝";
            }
            else if (sysId == 2)
            {
                if (isMall)
                    return "QQ网购";
                else
                    return "拍拍";
            }
            else
               return sysInfo.Name;
        }
    }
}
