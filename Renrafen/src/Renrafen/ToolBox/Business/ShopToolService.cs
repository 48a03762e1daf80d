using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Business.Properties;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Common;
using DevExpress.XtraEditors;
using ShopServices;
using ToolDataAccess;
using TextEntities;
using ProductView;
using ShopViewServices;


namespace Renrafen.ToolBox.Business
{
    internal class ShopToolService : IShopService, IServiceBase
    {
        #region IShopService 成员

        private IToolDataAccess facade;

        public ShopToolService(IToolDataAccess _facade)
        {
            this.facade = _facade;
        }

        public IList<ShopViewEntity> GetShops()
        {
            IList<ShopViewEntity> result = new List<ShopViewEntity>();
            ShopViewEntity shopInfo = null;
            IList<Sys_shop> shops = this.facade.GetShops();
            for (int i = 0; i < shops.Count; i++)
            {
                shopInfo = new ShopViewEntity();
                shopInfo.Acount = shops[i].Username;
                shopInfo.AppKey = shops[i].Appkey;
                shopInfo.AppSecret = shops[i].Appsecret;
                shopInfo.AwsSecret = shops[i].Awssecret;
                if (shops[i].Sysid == 5)
                {
                    if (!string.IsNullOrEmpty(shopInfo.AppSecret))
                    {
                        shopInfo.AppSecret = RijndaelCrypt.DecryptTo(shopInfo.AppSecret);
                    }
                    if (!string.IsNullOrEmpty(shopInfo.AwsSecret))
                    {
                        shopInfo.AwsSecret = RijndaelCrypt.DecryptTo(shopInfo.AwsSecret);
                    }
                }
                shopInfo.AuthCode = shops[i].Authcode;
                if (!string.IsNullOrEmpty(shopInfo.AuthCode))
                {
                    shopInfo.AuthCode = RijndaelCrypt.DecryptTo(shopInfo.AuthCode);
                }
                shopInfo.Remark = shops[i].Remark;
                shopInfo.SysId = shops[i].Sysid;
                shopInfo.ShopId = shops[i].Id;
                shopInfo.ShopName = shops[i].Name;
                shopInfo.SsUserName = shops[i].Sszgusername;
                shopInfo.R2_expires_in = shops[i].R2_expires_in;
                shopInfo.W2_expires_in = shops[i].W2_expires_in;
                shopInfo.SsPwd = shops[i].Password;
                if (!string.IsNullOrEmpty(shopInfo.SsPwd)) { shopInfo.SsPwd = RijndaelCrypt.DecryptTo(shopInfo.SsPwd); }

                bool isTmall = shops[i].Istmall != 0;
                shopInfo.SysImg = ToolServer.GetSysImg(shops[i].Sysid, isTmall);
                shopInfo.SysName = this.GetSysName(shops[i].Sysid, isTmall);
                shopInfo.StateInfo = "";
                
                shopInfo.OrderDeadLine = shops[i].OrderDeadLine;
                shopInfo.OrderState = shops[i].OrderState;
                shopInfo.OrderVer = shops[i].OrderVer;
                shopInfo.OrderVerNum = shops[i].OrderVerNum;
                shopInfo.UserId = shops[i].UserId;

                result.Add(shopInfo);
            }
            return result;
        }

        private string GetSysName(int _sysId, bool _isTmall)
        {
            Sys_sysInfo info = ToolServer.SysData.GetSysInfoById(_sysId);
            if (info == null) { return "未知"; }
            if (_sysId == 1)
            {
                if (_isTmall) { return "天猫淘宝"; } else { return "普通淘宝"; }
            }
            else if (_sysId == 2)
            {
                if (_isTmall) { return "天猫商城"; } else { return "商城服务"; }
            }
            return info.Name;
        }

        public IList<DocumentEntity> GetToolTips()
        {
            return this.facade.GetToolTips();
        }

        public IList<ProductViewModel> GetOtherTools()
        {
            IList<Tool_productsInfo> tools = this.facade.GetOtherTools();
            return this.GetToolInfos(tools);
        }

        public IList<BeanWithImg> GetSysListBySys(int[] _showSysIds)
        {
            IList<Sys_sysInfo> sysList = ToolServer.SysData.GetSysInfos();
            IList<BeanWithImg> result = new List<BeanWithImg>();
            if (sysList == null || sysList.Count <= 0) { return result; }
            if (_showSysIds != null && _showSysIds.Length > 0)
            {
                for (int i = 0; i < sysList.Count; i++)
                {
                    bool isHas = false;
                    for (int j = 0; j < _showSysIds.Length; j++)
                    {
                        if (sysList[i].Id == _showSysIds[j])
                        {
                            isHas = true;
                            break;
                        }
                    }
                    if (!isHas)
                    {
                        sysList.Remove(sysList[i]);
                        i--;
                    }
                }
            }
            BeanWithImg model = null;
            for (int i = 0; i < sysList.Count; i++)
            {
                if (sysList[i].Id == 1 || sysList[i].Id == 2
                    || sysList[i].Id == 5 || sysList[i].Id == 7
                    || sysList[i].Id == 11 || sysList[i].Id == 9
                    || sysList[i].Id == 18 || sysList[i].Id == 12
                    || sysList[i].Id == 15 || sysList[i].Id == 10
                    || sysList[i].Id == 22 || sysList[i].Id == 21
                    || sysList[i].Id == 20 || sysList[i].Id == 13
                    )
                {
                    model = new BeanWithImg();
                    model.Name = sysList[i].Name;
                    model.Value = sysList[i].Id.ToString();
                    model.Img = ToolServer.GetSysImg(sysList[i].Id);
                    result.Add(model);
                }
            }
            return result;
        }

        public IList<BeanWithImg> GetSysList()
        {
            return this.GetSysListBySys(null);
        }

        public void DelShop(int _shopId)
        {
            if (_shopId <= 0) { return; }
            Sys_shop shopInfo = this.facade.GetShopById(_shopId);
            if (shopInfo == null) { return; }
            this.facade.DeleteShop(_shopId);
        }

        private IList<ProductViewModel> GetToolInfos(IList<Tool_productsInfo> list)
        {
            IList<ProductViewModel> result = new List<ProductViewModel>();
            if (list.Count <= 0) { return result; }

            Image currentImg = Renrafen.ToolBox.Business.Properties.Resources.Current;
            Image upgradeImg = Renrafen.ToolBox.Business.Properties.Resources.Upgrade;
            Image newImg = Renrafen.ToolBox.Business.Properties.Resources.New;

            ProductViewModel info = null;
            for (int i = 0; i < list.Count; i++)
            {
                info = new ProductViewModel();
                info.SetProductTitle(list[i].Code);
                info.Name = list[i].Name;
                if (list[i].Pic == null || list[i].Pic.Length <= 0)
                {
                    this.setDefaultToolPic(list[i]);
                }
                info.SetMainImage(ImageUtil.ConvertBytesToImg(list[i].Pic));
                info.SetThumbnails(this.GetStateImages(list[i], currentImg, upgradeImg, newImg));
                info.SetDetailImages(this.GetSysImg(info.GetProductTitle()));
                info.SetProductInfo(list[i]);
                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// 保证列表中每个工具都有对应的图片
        /// </summary>
        /// <param name="_info"></param>
        private void setDefaultToolPic(Tool_productsInfo _info)
        {
            if (_info == null || (_info.Pic != null && _info.Pic.Length > 0)) { return; }
            _info.Pic = ImageUtil.ConvertImgToBytes(Renrafen.ToolBox.Business.Properties.Resources.icon_question_36);
            this.facade.UpdateTool(_info);
        }

        private IList<Image> GetStateImages(Tool_productsInfo _info, Image _currentImg, Image _upgradeImg, Image _newImg)
        {
            IList<Image> result = new List<Image>();
            if (_info.Isrecommend)
            {
                result.Add(_currentImg);
            }
            if (_info.Pubtime >= DateTime.Now.AddMonths(-1))
            {
                result.Add(_upgradeImg);
            }
            if (this.checkIsUpgrade(_info.Code, _info.Newver))
            {
                result.Add(_newImg);
            }
            return result;
        }

        private IList<Image> GetSysImg(string _toolCode)
        {
            IList<Image> result = new List<Image>();
            IList<Tool_SysInfo> sys = this.facade.GetToolSysInfo(_toolCode);
            for (int i = 0; i < sys.Count; i++)
            {
                result.Add(ToolServer.GetSysImg(sys[i].Sysid));
            }
            return result;
        }

        /// <summary>
        /// 判断是否升级
        /// </summary>
        private bool checkIsUpgrade(string _code, string _newVer)
        {
            //数据库最新版本
            if (string.IsNullOrEmpty(_newVer)) { return false; }
            _newVer = _newVer.Replace(".", "");
            int newVer = DataConvert.ToInt(_newVer);
            //当前版本
            Tool_version version = this.facade.GetToolVer(_code);
            if (version == null || string.IsNullOrEmpty(version.Curver)) { return false; }
            string currentVer = version.Curver.Replace(".", "");
            int currentVerInt = DataConvert.ToInt(currentVer);
            if (newVer > currentVerInt) { return true; }
            return false;
        }
        #endregion

        public ShopServiceTypeEnum GetShopServiceType(int sysId)
        {
            try
            {
                if (sysId == 1 || sysId == 2
                    || sysId == 5
                    || sysId == 7
                    || sysId == 8
                    || sysId == 11
                    || sysId == 9
                    || sysId == 12
                    || sysId == 18
                    || sysId == 15
                    || sysId == 10
                    || sysId == 21
                    || sysId == 22
                    || sysId == 20
                    )
                {
                    return (ShopServiceTypeEnum)sysId;
                }
                return ShopServiceTypeEnum.None;
            }
            catch (Exception err)
            {
                Log.WriteLog(err);
                return ShopServiceTypeEnum.None;
            }
        }

        public void CheckShopState(IList<ShopViewEntity> _shops, int _sysid)
        {
            ShopServiceTypeEnum svrType = this.GetShopServiceType(_sysid);
            if (svrType == ShopServiceTypeEnum.None)
            {
                return;
            }
            IShopViewService apiSvr = ObjectGetter.GetServiceByName<IShopViewService>(svrType.ToString());
            Dictionary<IShopViewService, IList<ShopViewEntity>> paras = new Dictionary<IShopViewService, IList<ShopViewEntity>>();
            paras[apiSvr] = _shops;

            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(checkShopStateInThread));
            thread.IsBackground = true;
            thread.Start(paras);
        }

        public event CheckFinished CheckFinished;

        private void checkShopStateInThread(object _paras)
        {
            try
            {
                if (_paras == null) { return; }
                Dictionary<IShopViewService, IList<ShopViewEntity>> paras = _paras as Dictionary<IShopViewService, IList<ShopViewEntity>>;
                if (paras == null || paras.Count <= 0) { return; }

                Dictionary<int, string> result = new Dictionary<int, string>();
                foreach (KeyValuePair<IShopViewService, IList<ShopViewEntity>> item in paras)
                {
                    IShopViewService apiSvr = item.Key;
                    IList<ShopViewEntity> shops = item.Value;
                    for (int i = 0; i < shops.Count; i++)
                    {
                        string resMsg = apiSvr.CheckShop(shops[i]);
                        if (!string.IsNullOrEmpty(resMsg))
                        {
                            resMsg = "【friend_seller_id权限】" + resMsg;
                        }
                        else
                        {
                            resMsg = "授权正常";
                        }
                        result[shops[i].ShopId] = resMsg;
                    }
                }
                this.fireEventInvoke(result);
            }
            catch (Exception err)
            {
                Log.WriteLog("检查授权时异常", err);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.Abort();
            }
        }

        private void fireEvent(Dictionary<int, string> shopCheckInfo)
        {
            if (this.CheckFinished != null)
            {
                this.CheckFinished(shopCheckInfo);
            }
        }

        private void fireEventInvoke(Dictionary<int, string> shopCheckInfo)
        {
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                ToolServer.InvokeLabel.Invoke(new ShopCheckCallback(this.fireEvent), shopCheckInfo);
            }
            else { this.fireEvent(shopCheckInfo); }
        }

        private delegate void ShopCheckCallback(Dictionary<int, string> shopCheckInfo);
    }
}
