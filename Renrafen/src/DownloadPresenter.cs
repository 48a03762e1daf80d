using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.DownloadUpgrade;
using App.ProgressView;
using Renrafen.ApiClient.Upgrade;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using StringResources;
using UpgradeService;

/// <summary>
/// 工具下载/升级
/// </summary>
internal class DownloadPresenter : IDownloadUpgradePresenter, IPresenterBase
{
    private IUpgradeService upgradeService;
    private IDownloadProgressView progressView;
    /// <summary>
    /// Maps each in-flight key to its requested version, so there is at most one running task per
    /// key.
    /// </summary>
    private Dictionary<string, string> runningTasks;

    public DownloadPresenter(IUpgradeService upgradeService, IDownloadProgressView progressView)
    {
        runningTasks = new Dictionary<string, string>();
        this.progressView = progressView;
        this.progressView.Presenter = this;
        this.upgradeService = upgradeService;
        // Subscribes for the lifetime of the service, and nothing here unsubscribes.
        this.upgradeService.DownOrUpgradeFinish += new DownOrUpgradeFinishEventHandler(OnDownOrUpgradeFinish);
        this.upgradeService.DownOrUpgradeProgressChanged += new DownOrUpgradeProgressChangedEventHandler(OnDownOrUpgradeProgressChanged);
    }

    private void OnDownOrUpgradeProgressChanged(string key, int progress, int total, string status, string detail)
    {
        progressView.SetDownOrUpgradeProgress(key, progress, total, detail, status);
    }

    private void OnDownOrUpgradeFinish(bool success, string key, string message)
    {
        // The entry is removed before the event is raised, so handlers already see the key as
        // finished and a lower count.
        if (runningTasks.ContainsKey(key))
        {
            runningTasks.Remove(key);
        }
        if (DownloadOrUpgradeFinish != null)
        {
            DownloadOrUpgradeFinish(success, key, message);
        }
    }

    public UserControl DownOrUpgradeToolView
    {
        get
        {
            // Returns null when the view is not a UserControl.
            return progressView as UserControl;
        }
    }

    public bool NeedDownloadOrUpgrade(string key, out IList<FileBean> files, out string version)
    {
        files = null;
        version = string.Empty;
        try
        {
            files = new List<FileBean>();
            return upgradeService.NeedDownloadOrUpdate(key, out files, out version);
        }
        catch (Exception ex)
        {
            // Any exception is logged and reported as no download or upgrade needed.
            Log.WriteLog(StringTable.s3p17td4mM(91310), ex);
            return false;
        }
    }

    public void DownloadOrUpgradeTool(string key, string version, IList<FileBean> files)
    {
        // A repeated request for a key that is already running is ignored.
        if (!runningTasks.ContainsKey(key))
        {
            // The entry is recorded before the service starts, so a finish raised during the start
            // call still clears it.
            runningTasks[key] = version;
            string caption = GetProgressCaption(key, version);
            progressView.AddDownOrUpgradeProgressBar(key, version, caption);
            upgradeService.StartDownOrUpdate(key, version, files);
        }
    }

    public bool InDownloadOrUpgrade(string key)
    {
        return runningTasks.ContainsKey(key);
    }

    public int DownloadOrUpgradeCount()
    {
        return runningTasks.Count;
    }

    public event DownloadOrUpgradeFinishEventHandler DownloadOrUpgradeFinish;

    private string GetProgressCaption(string key, string version)
    {
        string caption = null;
        Tool_version installed = upgradeService.GetToolVer(key);
        // Picks one of four captions from whether a version was given and whether a local record
        // exists.
        if (string.IsNullOrEmpty(version) && installed == null)
        {
            caption = StringTable.s3p17td4mM(91348);
        }
        else if (string.IsNullOrEmpty(version) && installed != null)
        {
            caption = StringTable.s3p17td4mM(91386);
        }
        else if (!string.IsNullOrEmpty(version) && installed == null)
        {
            caption = StringTable.s3p17td4mM(91424) + version + StringTable.s3p17td4mM(91438);
        }
        else
        {
            caption = StringTable.s3p17td4mM(91424) + version + StringTable.s3p17td4mM(91462);
        }
        return caption;
    }
}
