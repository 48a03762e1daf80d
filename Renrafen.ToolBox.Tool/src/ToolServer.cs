using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Tool.Engine.DataOperate;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using System.Drawing;

namespace Renrafen.ToolBox.Tool
{
    public static class ToolServer
    {
        private static IUpgradeToolDb _upgradeToolDb = null;
        private static IBaseData _baseData;
        private static IProductData _productData;
        private static IShopData _shopData;
        private static IConfigData _configData;
        private static ISysData _sysData;
        private static IRenrafenData _renrafenData;
        private static IAPITaobao _taobao;
        private static IAPIAlibaba _alibaba;
        private static IAPIPDD _pdd;
        private static IAPIVDian _vdian;

        static Label _invokeLabel = null;

        private static Dictionary<string, string> _dbConnCache = null;


        static ToolServer()
        {
            _dbConnCache = new Dictionary<string, string>();
        }

        public static string MainCode
        {
            get
            {
                try
                {
                    var path2 = System.IO.Path.Combine(AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("AppConfig", "Basic", "UpdatePath"), "updateConfig.xml");
                    XmlConfigUtil xmlUtil = new XmlConfigUtil(path2);

                    var proCode = DataConvert.ToString(xmlUtil.GetXmlConfig("proCode")).Trim();
                    return proCode;
                }
                catch
                {
                    return "PDDZHULI";
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Initial(IBaseData baseData, IProductData productData, IShopData shopData, IConfigData configData,ISysData sysData, IAPITaobao taobao,IRenrafenData renrafenData,IAPIPDD pdd,IAPIVDian vdian)
        {
            _baseData = baseData;
            _productData = productData;
            _shopData = shopData;
            _configData = configData;
            _sysData = sysData;
            _taobao = taobao;
            _renrafenData = renrafenData;
            _pdd = pdd;
            _vdian = vdian;
            _upgradeToolDb = null;

            _invokeLabel = new Label();
            var handle = _invokeLabel.Handle;

            _dbConnCache = new Dictionary<string, string>();
        }

        /// <summary>
        /// 设置工具工具的数据库连接
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="dbConnString"></param>
        public static void SetDdConnString(string toolCode, string dbConnString)
        {
            _dbConnCache[toolCode] = dbConnString;
        }

        /// <summary>
        /// 获得工具工具的数据库连接
        /// </summary>
        public static string GetDbConnString(string toolCode)
        {
            if (_dbConnCache.ContainsKey(toolCode))
            {
                return _dbConnCache[toolCode];
            }
            return string.Empty;
        }

        /// <summary>
        /// 主界面的label,因所有界面可能是在子线程里面完成的，而用户操作的是主界面上的菜单，要刷新菜单，需使用此Label来invoke到主线程中执行。
        /// </summary>
        public static Label InvokeLabel
        {
            get { return _invokeLabel; }
        }

        /// <summary>
        /// 获得通用图标
        /// </summary>
        public static System.Drawing.Icon ToolBoxIcon
        {
            get
            {
                return (System.Drawing.Icon)Renrafen.ToolBox.Tool.Properties.Resources.TrayIcon.Clone();
            }
        }

        /// <summary>根据平台ID和子平台区分获得平台图标</summary>
        /// <param name="sysId">平台id</param>
        /// <param name="isMall">是否子平台</param>
        /// <returns></returns>
        public static Image GetSysImg(int sysId, bool isMall)
        {
            switch (sysId)
            {
                case -1://所有平台
                    return Properties.Resources.通;
                case 1://淘宝平台
                    if (isMall)
                        return Properties.Resources.tmall;
                    else
                        return Properties.Resources.taobao_14;
                case 2://拍拍平台
                    if (isMall)
                        return Properties.Resources.qqbuy;
                    else
                        return Properties.Resources.paipai_14;
                case 5://亚马逊
                    return Properties.Resources.yamaxun;
                case 7://阿里巴巴
                    return Properties.Resources.alibaba;
                case 8://QQ同购
                    return Properties.Resources.qqbuy;
                case 9://京东
                    return Properties.Resources.jingdong;
                case 10://一号店
                    return Properties.Resources.yhd;
                case 11://工厂库
                    return Properties.Resources.gys;
                case 12://苏宁平台
                    return Properties.Resources.suning14;
                case 13://当当平台
                    return Properties.Resources.dangdang;
                case 15://美丽说平台
                    return Properties.Resources.美丽说_14;
                case 18://微店
                    return Properties.Resources.weidian;
                case 19://唯品会
                    return Properties.Resources.vip;
                case 20://蘑菇街
                    return Properties.Resources.mgj;
                case 21://折800
                    return Properties.Resources.zhe800_14;
                case 22://口袋购物
                    return Properties.Resources.youzan_14;
                case 25://0购
                    return Properties.Resources._0Gou_14;
                default:
                    return Properties.Resources.全部任务;
            }
        }

        /// <summary>
        /// 根据平台ID获得平台图标（不区分子平台）
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public static Image GetSysImg(int sysId)
        {
            return GetSysImg(sysId, false);
        }

        /// <summary>
        /// 根据平台ID获得平台名称
        /// </summary>
        public static string GetSysName(int sysId)
        {
            Sys_sysInfo sys = SysData.GetSysInfoById(sysId);
            return sys == null ? "" : sys.Name;
        }

        public static IUpgradeToolDb UpgradeToolDb
        {
            get { return _upgradeToolDb; }
            set { _upgradeToolDb = value; }
        }

        /// <summary>
        /// 数据操作
        /// </summary>
        public static IRenrafenData RenrafenData
        {
            get { return ToolServer._renrafenData; }
            set { ToolServer._renrafenData = value; }
        }

        /// <summary>
        /// 数据操作
        /// </summary>
        public static IBaseData BaseData
        {
            get { return ToolServer._baseData; }
            set { ToolServer._baseData = value; }
        }

        /// <summary>
        /// 订单模块相关数据操作
        /// </summary>
        public static IProductData ProductData
        {
            get { return _productData; }
            set { _productData = value; }
        }

        /// <summary>
        /// 网店管理模块相关数据操作
        /// </summary>
        public static IShopData ShopData
        {
            get { return _shopData; }
            set { _shopData = value; }
        }

        public static IConfigData ConfigData
        {
            get { return _configData; }
            set { _configData = value; }
        }

        public static ISysData SysData
        {
            get { return _sysData; }
            set { _sysData = value; }
        }

        public static IAPITaobao Taobao
        {
            get { return _taobao; }
            set { _taobao = value; }
        }

        public static IAPIAlibaba Alibaba
        {
            get { return _alibaba; }
            set { _alibaba = value; }
        }

        public static IAPIPDD Pdd
        {
            get { return _pdd; }
            set { _pdd = value; }
        }
        public static IAPIVDian VDian
        {
            get { return _vdian; }
            set { _vdian = value; }
        }
    }
}
