using DevExpress.XtraEditors.Internal;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.DataUtil;
using ShopListService;
using ShopStoreData;
using ShopViewServices;
using System;
using System.Collections.Generic;
namespace ShopListService
{
    class ShopService2 : IShopListService, IServiceBase
    {
        private IShopStoreDao shopDao;

        public ShopService2(IShopStoreDao dao)
        {
            this.shopDao = null;
            this.shopDao = dao;
        }

        public void DelShop(int ShopId)
        {
            if (ShopId <= 0)
                return;

            Sys_shop theShop = shopDao.GetShopById(ShopId);
            if (theShop == null)
                return;

            shopDao.DeleteShop(ShopId);

            ToolServer.ShopData.DelPddSortByShopId(ShopId);
        }

        public IList<BeanWithImg> GetSysListBySys(int[] sysIds)
        {
            IList<Sys_sysInfo> sysInfos = ToolServer.SysData.GetSysInfos();
            IList<BeanWithImg> sysList = new List<BeanWithImg>();
            if (sysInfos == null || sysInfos.Count <= 0)
                return sysList;

            if (sysIds != null && sysIds.Length > 0)
            {
                for (int j = 0; j < sysInfos.Count; j++)
                {
                    bool isOk = false;
                    for (int i = 0; i < sysIds.Length; i++)
                    {
                        if (sysInfos[j].Id == sysIds[i])
                        {
                            isOk = true;
                            break;
                        }
                    }

                    if (!isOk)
                    {
                        sysInfos.Remove(sysInfos[j]);
                        j--;
                    }
                }
            }

            BeanWithImg bean = null;
            for (int i = 0; i < sysInfos.Count; i++)
            {
                if (sysInfos[i].Id == 1 || sysInfos[i].Id == 2 || sysInfos[i].Id == 5
                    || sysInfos[i].Id == 7 || sysInfos[i].Id == 11|| sysInfos[i].Id == 9
                    || sysInfos[i].Id ==18||sysInfos[i].Id == 12||sysInfos[i].Id == 15|| sysInfos[i].Id == 10
                    || sysInfos[i].Id == 21|| sysInfos[i].Id == 22)
                {
                    bean = new BeanWithImg();
                    bean.Name = sysInfos[i].Name;
                    bean.Value = sysInfos[i].Id.ToString();
                    bean.Img = ToolServer.GetSysImg(sysInfos[i].Id);
                    sysList.Add(bean);
                }
            }
            return sysList;
        }

        public IList<BeanWithImg> GetSysList()
        {
            return GetSysListBySys(null);
        }

        public IList<ShopViewEntity> GetShops()
        {
            return BuildShopList();
        }

        private IList<ShopViewEntity> BuildShopList()
        {
            IList<ShopViewEntity> shopList = new List<ShopViewEntity>();
            ShopViewEntity shopEntity = null;
            IList<Sys_shop> sysShops = shopDao.GetShops();
            for (int i = 0; i < sysShops.Count; i++)
            {
                shopEntity = new ShopViewEntity();
                shopEntity.Acount = sysShops[i].Username;
                shopEntity.AppKey = sysShops[i].Appkey;
                shopEntity.AppSecret = sysShops[i].Appsecret;
                shopEntity.AwsSecret = sysShops[i].Awssecret;
                if (sysShops[i].Sysid == 5)
                {
                    if (!string.IsNullOrEmpty(shopEntity.AppSecret))
                    {
                        shopEntity.AppSecret = RijndaelCrypt.DecryptTo(shopEntity.AppSecret);
                    }

                    if (!string.IsNullOrEmpty(shopEntity.AwsSecret))
                    {
                        shopEntity.AwsSecret = RijndaelCrypt.DecryptTo(shopEntity.AwsSecret);
                    }
                }

                shopEntity.AuthCode = sysShops[i].Authcode;

                if (!string.IsNullOrEmpty(shopEntity.AuthCode))
                {
                    shopEntity.AuthCode = RijndaelCrypt.DecryptTo(shopEntity.AuthCode);
                }
                shopEntity.Remark = sysShops[i].Remark;
                shopEntity.SysId = sysShops[i].Sysid;
                shopEntity.ShopId = sysShops[i].Id;
                shopEntity.ShopName = sysShops[i].Name;
                shopEntity.SsUserName = sysShops[i].Sszgusername;
                shopEntity.SsPwd = sysShops[i].Password;
                if (!string.IsNullOrEmpty(shopEntity.SsPwd))
                {
                    shopEntity.SsPwd = RijndaelCrypt.DecryptTo(shopEntity.SsPwd);
                }
                bool ismall = sysShops[i].Istmall == 0 ? false : true;
                shopEntity.IsMall = ismall;
                shopEntity.SysImg = ToolServer.GetSysImg(sysShops[i].Sysid, ismall);
                shopEntity.SysName = GetSysName(sysShops[i].Sysid, ismall);
                shopEntity.StateInfo = "";
                shopList.Add(shopEntity);
            }
            return shopList;
        }

        private string GetSysName(int sysid, bool isMall)
        {
            Sys_sysInfo sys = ToolServer.SysData.GetSysInfoById(sysid);
            if (sys == null)
                return "";

            if (sysid == 1)
            {
                if (isMall)
                    return "淘宝商城";
                else
                    return "淘宝卖家";
            }
            else if (sysid == 2)
            {
                if (isMall)
                    return "天猫商城";
                else
                    return "天猫(无此版本)";
            }

            return sys.Name;
        }
    }
}
