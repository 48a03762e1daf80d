using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using static Renrafen.ToolBox.Tool.ToolServer;
using jalrero.PDDZhuliCreatVideo.Common;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using jalrero.PDDZhuliCreatVideo.View;
using jalrero.PDDZhuliCreatVideo.IService;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using TELBEVEL.Request;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliCreatVideo.IView;
using DevExpress.XtraEditors;
namespace jalrero.PDDZhuliCreatVideo.Presenter
{
    public class ToolPresenter : IToolPresenter
    {
        /// <summary>
        /// 工具中使用的Service
        /// </summary>
        IToolService _service;
        IToolService _toolService = null;
        public static int templateMaxId = 0;
        public static int templateLableMaxId = 0;
        public ToolPresenter(IToolService service, IToolService toolService)
        {
            _service = service;
            _toolService = toolService;
        }
        /// <summary>
        /// 关闭工具时触发，如果beforeAppExit为true则表示是由于关闭整体应用程序造成的
        /// </summary>
        /// <param name="beforeAppExit"></param>
        /// <param name="cancelClose">是否取消关闭工具</param>
        /// <param name="toolView"></param>
        public void OnCloseTool(bool beforeAppExit, out bool cancelClose, ToolViewBase toolView)
        {
            cancelClose = false;
            UserControl currentView = toolView.GetCurrentDisplayView();
            if (currentView == null)
            {
                return;
            }
            string strMesage = "您确定要关闭工具【" + toolView.Caption + "】吗？";
            strMesage += Environment.NewLine + "关闭工具后，当前工作进度将会被自动保存";
            if (!beforeAppExit)
            {
                DialogResult dr = XtraMessageBox.Show(strMesage, "关闭提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr != DialogResult.OK)
                {
                    cancelClose = true;
                    return;
                }
            }
            IStop view = null;
            if (currentView is IStop)
                view = currentView as IStop;
            if (view != null)
            {
                view.Stop();
            }
        }
        /// <summary>
        /// 工具实例化后调用，参数指示需传到服务器以更新到本地的基础数据
        /// </summary>
        /// <param name="needUpdateBaseDataTypeList">需要更新的基础数据类型列表</param>
        /// <param name="toolView">获取DbConfig</param>
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList, ToolViewBase toolView)
        {

            //工具数据库连接字符串（MariaDB上工具自己的库，代替DB\nsdata.sdf）
            string para = CommonData.GetToolConnString(toolView.Code);
            //本地数据库更新
            UpgradeToolDb.UpvelreVelolDb(toolView.Code, para, UpdateDbSql.GetUpdateSql());
            //指示基础数据更新一览
            needUpdateBaseDataTypeList = new List<ToolBaseDataTypeEnum>();
            //需要更新的基础数据类型（详情参考BaseData）
            needUpdateBaseDataTypeList.Add(ToolBaseDataTypeEnum.BaseParams);
            _service.StartUpdateBaseData();
            //客户端更新
            CommonData.Initial(toolView, para);
            int n = DataConvert.ToInt(LastVersion.Replace(".",""));
            int m = DataConvert.ToInt(CurVersion.Replace(".", ""));
            if (n <= 0)
            {
                return;
            }
            _service.AddvideoStatus();


        }

        public void OpenAdvert()
        {
        }
        string LastVersion
        {
            get
            {
                string returnstr = "0.0";
                try
                {
                    string UpdatePath = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig
                        ("AppConfig", "Basic", "UpdatePath");
                    if (!UpdatePath.EndsWith("\\"))
                    {
                        UpdatePath = UpdatePath + "\\";

                    }
                    string updateConfigPath = UpdatePath + "updateConfig.xml";
                    if (!File.Exists(updateConfigPath))
                    {
                        return returnstr;
                    }
                    XmlConfigUtil xmlConfig = new XmlConfigUtil(updateConfigPath);
                    System.Xml.XmlNode xmlnode = xmlConfig.GetSeletedNode("lastVer");
                    if (xmlnode != null)
                    {
                        returnstr = xmlnode.InnerText;
                    }
                    return returnstr;
                }
                catch (Exception ex)
                {
                    Log.WriteLog("获取上一版本号失败," + ex.ToString());
                    return returnstr;
                }
            }
        }
        string CurVersion
        {
            get
            {
                string returnstr = "0.0";
                try
                {
                    string UpdatePath = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig
                        ("AppConfig", "Basic", "UpdatePath");
                    if (!UpdatePath.EndsWith("\\"))
                    {
                        UpdatePath = UpdatePath + "\\";
                    }
                    string updateConfigPath = UpdatePath + "updateConfig.xml";
                    if (!File.Exists(updateConfigPath))
                    {
                        return returnstr;
                    }
                    XmlConfigUtil xmlConfig = new XmlConfigUtil(updateConfigPath);
                    System.Xml.XmlNode xmlnode = xmlConfig.GetSeletedNode("curVer");
                    if (xmlnode != null)
                    {
                        returnstr = xmlnode.InnerText;
                    }
                    return returnstr;
                }
                catch (Exception ex)
                {
                    Log.WriteLog("获取当前版本号失败," + ex.ToString());
                    return returnstr;
                }
            }
        }
            
        /// <summary>
        /// 工具列表打开时触发
        /// </summary>
        public void OnOpenTool()
        {
            IStartOrderPrintPresenter startOrderPrintPresenter = ObjectGetter.GetPresenter<IStartOrderPrintPresenter>();
            startOrderPrintPresenter.Start();
        }

        string CurrentDomainDirectory
        {
            get
            {
                string currentDomainDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (!currentDomainDirectory.EndsWith("\\"))
                {
                    currentDomainDirectory += "\\";
                }
                return currentDomainDirectory;
            }
        }
    }
}
