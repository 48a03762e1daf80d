using System;
using System.Windows.Forms;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using static Renrafen.ToolBox.Tool.ToolServer;
using LoginDao;
using AlertSettingsService;
using ViewModels;
using UseDialogModels;
using Entities;
using DownloadSettings;

namespace App.ExitSettings
{
    /// <summary>
    /// 配置服务
    /// </summary>
    internal class ExitSettingsService : IAlertSettingsService, IServiceBase
    {

        private ILoginDao loginFacade = null;

        public ExitSettingsService(ILoginDao e)
        {
            loginFacade = e;
        }

        /// <summary>
        /// 获取设置界面实体
        /// </summary>
        /// <returns></returns>
        public ViewContext GetSetViewEntity()
        {
            UseDialogModel sea = new UseDialogModel();
            OptionEntity basa = new OptionEntity();
            DownloadOptions sds = new DownloadOptions();
            ViewContext ss = new ViewContext();
            ss.ExitApp = sea;
            ss.BackData = basa;
            ss.SetOwner(sds);
            sea.SetSelectOpeWhenExit(SelectOpeWhenExit);
            sea.SetNoRemindNextTimeWhenExit(NoRemindNextTimeWhenExit);
            basa.IsActive = AlertBackWhenExit;
            basa.Priority = AlertBackWhenExitInterval;
            sds.DownloadSeepUp = DownloadSeepUp;
            sds.KeepHighQuality = KeepHighQuality;
            sds.SaveInOneDirectory = SaveInOneDirectory;
            ss.SetIsLoaded(IsAutoLogin());
            return ss;
        }

        /// <summary>
        /// 保存界面
        /// </summary>
        /// <param name="e"></param>
        public void SaveSetViewEntity(ViewContext e)
        {
            if (e == null)
            {
                return;
            }
            UseDialogModel sea = e.ExitApp;
            if (sea != null)
            {
                NoRemindNextTimeWhenExit = sea.GetNoRemindNextTimeWhenExit();
                SelectOpeWhenExit = sea.GetSelectOpeWhenExit();
            }
            OptionEntity basa = e.BackData;
            if (basa != null)
            {
                AlertBackWhenExit = basa.IsActive;
                AlertBackWhenExitInterval = basa.Priority;
            }
            DownloadOptions sds = e.GetOwner();
            if (sds != null)
            {
                DownloadSeepUp = sds.DownloadSeepUp;
                KeepHighQuality = sds.KeepHighQuality;
                SaveInOneDirectory = sds.SaveInOneDirectory;
            }

            SetAutoLogin(e.GetIsLoaded());

        }

        /// <summary>
        /// 获取当前用户自动登录情况
        /// </summary>
        /// <returns></returns>
        public bool IsAutoLogin()
        {
            Sys_user user = loginFacade.GetLastLoginUser();
            if (user == null)
            {
                return false;
            }
            return user.AutoLogin;
        }

        /// <summary>
        /// 设置当前用户自动登录
        /// </summary>
        /// <param name="e"></param>
        public void SetAutoLogin(bool e)
        {
            loginFacade.SaveAutoLogin(e);
        }



        /// <summary>
        /// 是否保存高清图
        /// </summary>
        public bool KeepHighQuality
        {
            get
            {
                return DataConvert.ToBoolean(GetSetting(SConstant.SettingSection, SConstant.DownloadSettingGroup,
                    SConstant.KeepImageHigh, SConstant.KeepImageHightDefault));
            }
            set
            {
                SetSetting(SConstant.SettingSection, SConstant.DownloadSettingGroup, SConstant.KeepImageHigh, value.ToString().ToLower());
            }
        }

        /// <summary>
        /// 下载加速
        /// </summary>
        public bool DownloadSeepUp
        {
            get
            {
                return DataConvert.ToBoolean(GetSetting(SConstant.SettingSection, SConstant.DownloadSettingGroup,
                    SConstant.DownloadSeepUp, SConstant.DownloadSeepUpDefault));
            }
            set
            {
                SetSetting(SConstant.SettingSection, SConstant.DownloadSettingGroup, SConstant.DownloadSeepUp, value.ToString().ToLower());
            }
        }

        /// <summary>
        /// 是否保存在一个文件夹中
        /// </summary>
        public bool SaveInOneDirectory
        {
            get
            {
                return DataConvert.ToBoolean(GetSetting(SConstant.SettingSection, SConstant.DownloadSettingGroup,
                    SConstant.SaveInOneDirectory, SConstant.SaveInOneDirectoryDefault));
            }
            set
            {
                SetSetting(SConstant.SettingSection, SConstant.DownloadSettingGroup, SConstant.SaveInOneDirectory, value.ToString().ToLower());
            }
        }

        /*****************退出软件*****************/
        /// <summary>
        /// 关闭主窗口时的操作
        /// </summary>
        public int SelectOpeWhenExit
        {
            get
            {
                return DataConvert.ToInt(GetSetting(SConstant.SystemSection, SConstant.ExitAppGroup,
                    SConstant.SelectOpeWhenExit, SConstant.SelectOpeWhenExitDefault));
            }
            set
            {
                SetSetting(SConstant.SystemSection, SConstant.ExitAppGroup, SConstant.SelectOpeWhenExit, value.ToString());
            }
        }

        /// <summary>
        /// 关闭主窗口后 下次不询问
        /// </summary>
        public bool NoRemindNextTimeWhenExit
        {
            get
            {
                return DataConvert.ToBoolean(GetSetting(SConstant.SystemSection, SConstant.ExitAppGroup,
                    SConstant.NoRemindNextTimeWhenExit,
                    SConstant.NoRemindNextTimeWhenExitDefault));
            }
            set
            {
                SetSetting(SConstant.SystemSection, SConstant.ExitAppGroup, SConstant.NoRemindNextTimeWhenExit, value.ToString());
            }
        }

        /*****************备份提醒*****************/
        /// <summary>
        /// 软件备份提醒
        /// </summary>
        public bool AlertBackWhenExit
        {
            get
            {
                return DataConvert.ToBoolean(GetSetting(SConstant.SystemSection, SConstant.BackDataAlertGroup,
                     SConstant.AlertBackWhenExit,
                     SConstant.AlertBackWhenExitDefault));
            }
            set
            {
                SetSetting(SConstant.SystemSection, SConstant.BackDataAlertGroup, SConstant.AlertBackWhenExit,
                     value.ToString());
            }
        }

        /// <summary>
        /// 软件备份提醒间隔
        /// </summary>
        public int AlertBackWhenExitInterval
        {
            get
            {
                return DataConvert.ToInt(GetSetting(SConstant.SystemSection, SConstant.BackDataAlertGroup,
                     SConstant.AlertBackWhenExitInterval,
                     SConstant.AlertBackWhenExitIntervalDefault));
            }
            set
            {
                SetSetting(SConstant.SystemSection, SConstant.BackDataAlertGroup, SConstant.AlertBackWhenExitInterval,
                     value.ToString());
            }
        }

        /// <summary>
        /// 读取用户配置
        /// </summary>
        private string GetSetting(string section, string group, string key, string defaultValue)
        {
            return Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig(section, group, key, defaultValue);
        }

        /// <summary>
        /// 保存用户配置
        /// </summary>
        private void SetSetting(string section, string group, string key, string value)
        {
            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(section, group, key, value);
        }

    }
}
