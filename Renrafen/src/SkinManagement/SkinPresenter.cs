using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors.Controls;
using UseToolView;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using App.Reports;
using SkinPresenters;
using DevExpress.LookAndFeel;
using StringResources;

namespace SkinManagement
{
    class SkinPresenter : ISkinPresenter, IPresenterBase
    {
        private IUseToolView view;
        private Dictionary<string, ReportEntry> skins;
        private readonly string skinDirectory;
        private EventHandler skinChanged;

        //构造函数，初始化相应组件
        public SkinPresenter(IUseToolView toolView)
        {
            this.view = null;
            this.skins = null;
            this.skinDirectory = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + StringTable.s3p17td4mM(41848);

            this.view = toolView;
            this.view.Presenter = this;
            
            skins = new Dictionary<string, ReportEntry>();
            InitSkins();
            LocalizeComponents();
        }

        /// <summary>
        /// 获取当前皮肤的后台图
        /// </summary>
        public string GetCurSkinBackFile()
        {
            string skinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            if (skins.ContainsKey(skinName))
            {
                return skins[skinName].GetSummary();
            }
            return null;
        }

        /// <summary>
        /// 初始化可用皮肤
        /// </summary>
        private void InitSkins()
        {
            AddSkin(StringTable.s3p17td4mM(41864), StringTable.s3p17td4mM(41892), this.skinDirectory + StringTable.s3p17td4mM(41904), this.skinDirectory + StringTable.s3p17td4mM(41950));
            AddSkin(StringTable.s3p17td4mM(41986), StringTable.s3p17td4mM(42012), this.skinDirectory + StringTable.s3p17td4mM(42024), this.skinDirectory + StringTable.s3p17td4mM(42068));
            AddSkin(StringTable.s3p17td4mM(42102), StringTable.s3p17td4mM(42126), this.skinDirectory + StringTable.s3p17td4mM(42138), this.skinDirectory + StringTable.s3p17td4mM(42180));
            AddSkin(StringTable.s3p17td4mM(42212), StringTable.s3p17td4mM(42248), this.skinDirectory + StringTable.s3p17td4mM(42260), this.skinDirectory + StringTable.s3p17td4mM(42314));
            AddSkin(StringTable.s3p17td4mM(42358), StringTable.s3p17td4mM(42380), this.skinDirectory + StringTable.s3p17td4mM(42392), this.skinDirectory + StringTable.s3p17td4mM(42432));
            AddSkin(StringTable.s3p17td4mM(42462), StringTable.s3p17td4mM(42482), this.skinDirectory + StringTable.s3p17td4mM(42494), this.skinDirectory + StringTable.s3p17td4mM(42532));
            AddSkin(StringTable.s3p17td4mM(42560), StringTable.s3p17td4mM(42576), this.skinDirectory + StringTable.s3p17td4mM(42588), this.skinDirectory + StringTable.s3p17td4mM(42622));
            AddSkin(StringTable.s3p17td4mM(42646), StringTable.s3p17td4mM(42664), this.skinDirectory + StringTable.s3p17td4mM(42676), this.skinDirectory + StringTable.s3p17td4mM(42712));
            AddSkin(StringTable.s3p17td4mM(42738), StringTable.s3p17td4mM(42754), this.skinDirectory + StringTable.s3p17td4mM(42766), this.skinDirectory + StringTable.s3p17td4mM(42800));
            AddSkin(StringTable.s3p17td4mM(42824), StringTable.s3p17td4mM(42838), this.skinDirectory + StringTable.s3p17td4mM(42850), this.skinDirectory + StringTable.s3p17td4mM(42882));
        }

        /// <summary>
        /// 向可用皮肤集合中添加单个皮肤信息
        /// </summary>
        private void AddSkin(string skinName, string caption, string backFile, string previewFile)
        {
            ReportEntry entry = new ReportEntry();
            entry.SetAuthor(skinName);
            entry.SetSummary(backFile);
            entry.SetTitle(caption);
            entry.SetTag(previewFile);

            skins[skinName] = entry;
        }

        /// <summary>
        /// 将第三方组件的皮肤文字改为中文
        /// </summary>
        private void LocalizeComponents()
        {
            DevExpress.XtraEditors.Controls.Localizer.Active = new DevExpress.LocalizationCHS.XtraEditorsLocalizer();
            DevExpress.XtraBars.Localization.BarLocalizer.Active = new DevExpress.LocalizationCHS.XtraBarsLocalizer();
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new DevExpress.LocalizationCHS.XtraGridLocalizer();
            DevExpress.XtraLayout.Localization.LayoutLocalizer.Active = new DevExpress.LocalizationCHS.XtraLayoutLocalizer();
            DevExpress.XtraNavBar.NavBarLocalizer.Active = new DevExpress.LocalizationCHS.XtraNavBarLocalizer();
            DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active = new DevExpress.LocalizationCHS.XtraTreeListLocalizer();
        }

        public void Start()
        {
            string skinName = StringTable.s3p17td4mM(42560);

            
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.UserSkins.OfficeSkins.Register();

            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = skinName;

            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseDefaultLookAndFeel = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;

            DevExpress.Skins.SkinManager.EnableFormSkins();
        }


        /// <summary>
        /// 把皮肤应用到系统里
        /// </summary>
        public void OnChangeSkin(string newSkinName)
        {
            string skinName = newSkinName;
            if ((string.Compare(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName, skinName, true) != 0)
                && (skins.ContainsKey(skinName)))
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = skinName;

                DevExpress.LookAndFeel.UserLookAndFeel.Default.UseDefaultLookAndFeel = false;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;

                DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();

                if (skinChanged != null)
                {
                    skinChanged(this, new EventArgs());
                }

                ToolServer.ConfigData.SetUserConfig(StringTable.s3p17td4mM(1380), StringTable.s3p17td4mM(11186), StringTable.s3p17td4mM(42904), skinName);
            }
        }

        /// <summary>
        /// 把皮肤编辑界面看出来
        /// </summary>
        public void  StartChangeSkin()
        {
            this.view.ShowUseDialog(this.skins);
        }

        public void  Stop()
        {
            DevExpress.Skins.SkinManager.DisableFormSkins();
        }

        #region 实现皮肤变更通知接口
        //实现皮肤变更通知接口
        public event EventHandler SkinChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { skinChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { skinChanged -= value; }
        }
        #endregion

    }
}
