using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.IService;

namespace jalrero.PDDZhuliItem.Presenter
{
    public class ToolPresenter : IToolPresenter
    {
        /// <summary>
        /// 工具中使用的Service
        /// </summary>
        IToolService _service;

        public ToolPresenter(IToolService service)
        {
            _service = service;
        }

        /// <summary>
        /// 关闭工具时触发，如果beforeAppExit为true则表示是由于关闭整体应用程序造成的
        /// </summary>
        public void OnCloseTool(bool beforeAppExit, out bool cancelClose, ToolViewBase toolView)
        {
            cancelClose = false;
            UserControl currentView = toolView.GetCurrentDisplayView();
            if (currentView == null || beforeAppExit)
            {
                return;
            }
            string strMesage = "您确定要关闭工具【" + toolView.Caption + "】吗？";
            strMesage += Environment.NewLine + "关闭工具后，当前工作进度将会被自动保存";
            if (XtraMessageBox.Show(strMesage, "关闭提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                cancelClose = true;
            }
        }

        /// <summary>
        /// 工具实例化后调用：工具的表建在主程序的数据库里（MariaDB），按UpdateDbSql建表或升级，再补后加的列
        /// </summary>
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList, ToolViewBase toolView)
        {
            string para = AppConfig.MySql_Conn;
            //本地数据库更新
            ToolServer.UpgradeToolDb.UpvelreVelolDb(toolView.Code, para, UpdateDbSql.GetUpdateSql());
            //指示基础数据更新一览
            needUpdateBaseDataTypeList = new List<ToolBaseDataTypeEnum>();
            needUpdateBaseDataTypeList.Add(ToolBaseDataTypeEnum.BaseParams);
            _service.StartUpdateBaseData();
            CommonData.Initial(toolView, para);
            _service.AddTemplateIdString();
            _service.AddEdition();
            _service.AddDeliveryType();
            _service.AddBadFruitClaim();
            _service.CreateSpProps();
        }

        public void OpenAdvert()
        {
        }

        /// <summary>
        /// 工具列表打开时触发
        /// </summary>
        public void OnOpenTool()
        {
            IStartOrderPrintPresenter startOrderPrintPresenter = ObjectGetter.GetPresenter<IStartOrderPrintPresenter>();
            startOrderPrintPresenter.Start();
        }
    }
}
