using App.Upgrade.Files;
using Archive;
using Renrafen.ApiClient.Upgrade;
using Renrafen.CommonUtil;
using FileDownload;
using StringResources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ToolData;

namespace UpgradeWorker
{
    using UpgradeService = Renrafen.ApiClient.Upgrade.UpgradeService;

    internal class UpgradeTask : UpgradeFileLocator
    {
        private bool isRunning;
        private bool lastSucceeded;
        private SegmentedDownloader downloader;
        private IUpgradeDao upgradeDao;
        private UpdateFileInstaller installer;
        private string statusText;
        private IList<FileBean> pendingFiles;
        private string productCode;
        private string version;
        private int totalFileCount;
        private int processedCount;
        private int currentIndex;
        private string lastLogMessage;

        public IList<FileBean> PendingFiles
        {
            get { return pendingFiles; }
            private set { pendingFiles = value; }
        }

        public string ProductCode
        {
            get { return productCode; }
            private set { productCode = value; }
        }

        public string Version
        {
            get { return version; }
            private set { version = value; }
        }

        public int TotalFileCount
        {
            get { return totalFileCount; }
            private set { totalFileCount = value; }
        }

        public int ProcessedCount
        {
            get { return processedCount; }
            private set { processedCount = value; }
        }

        public int CurrentIndex
        {
            get { return currentIndex; }
            private set { currentIndex = value; }
        }

        public string LastLogMessage
        {
            get { return lastLogMessage; }
            private set { lastLogMessage = value; }
        }

        public UpgradeTask(IUpgradeDao dao)
        {
            isRunning = false;
            lastSucceeded = false;
            upgradeDao = null;
            downloader = null;
            installer = null;
            statusText = null;
            isRunning = false;
            lastSucceeded = false;
            upgradeDao = dao;
        }

        public string GetStatusText()
        {
            SegmentedDownloader currentDownloader = downloader;
            if (currentDownloader != null)
            {
                return statusText + StringTable.Get(5162) + currentDownloader.FileSize() + StringTable.Get(5168) + currentDownloader.DownloadedBytes() + StringTable.Get(5174);
            }
            UpdateFileInstaller currentInstaller = installer;
            if (currentInstaller != null)
            {
                return statusText + StringTable.Get(5168) + currentInstaller.GetInstalledFiles().Count + StringTable.Get(5174);
            }
            return statusText;
        }

        public bool IsRunning
        {
            get
            {
                return isRunning;
            }
            private set
            {
                isRunning = value;
            }
        }

        public bool LastSucceeded
        {
            get
            {
                return lastSucceeded;
            }
            private set
            {
                lastSucceeded = value;
            }
        }

        public void Start(string productCode, string version, IList<FileBean> extraFiles)
        {
            if (string.IsNullOrEmpty(productCode))
            {
                return;
            }
            ProductCode = productCode;
            Version = version;
            PendingFiles = extraFiles;
            IsRunning = true;
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            try
            {
                Renrafen.ToolBox.DbEntity.Tool_version toolVer = upgradeDao.GetToolVer(ProductCode);
                string text = StringTable.Get(5180);
                string text2 = StringTable.Get(5198);
                if (toolVer != null)
                {
                    text = toolVer.Curver;
                    text2 = StringTable.Get(5206);
                }
                LastLogMessage = StringTable.Get(5214) + text2 + StringTable.Get(5222) + Version + StringTable.Get(5234);
                statusText = StringTable.Get(5260) + text2 + StringTable.Get(5272);
                GetUpradeFileListResponse upradeFileList = UpgradeService.GetUpradeFileList(ProductCode, text);
                if (upradeFileList.IsError && upradeFileList.ErrorCode != StringTable.Get(5284))
                {
                    LastSucceeded = false;
                    Log.WriteLog(text2 + StringTable.Get(5294) + Version + StringTable.Get(5304) + upradeFileList.ErrorMessage);
                    return;
                }
                List<FileBean> list = new List<FileBean>();
                FileBean[] fileList = upradeFileList.FileList;
                if (fileList != null)
                {
                    foreach (FileBean item in fileList)
                    {
                        list.Add(item);
                    }
                }
                if (PendingFiles != null)
                {
                    for (int j = 0; j < PendingFiles.Count; j++)
                    {
                        list.Add(PendingFiles[j]);
                    }
                }
                if (list.Count > 0)
                {
                    FileBean[] array2 = new FileBean[list.Count];
                    for (int k = 0; k < list.Count; k++)
                    {
                        array2[k] = list[k];
                    }
                    if (array2 != null && array2.Length > 0)
                    {
                        TotalFileCount = array2.Length;
                        ProcessedCount = 0;
                        CurrentIndex = 0;
                        DownloadFiles(ProductCode, array2);
                        InstallFiles(ProductCode, text2, array2);
                    }
                    if (!upradeFileList.IsError)
                    {
                        upgradeDao.InsertOrUpdateToolVersion(ProductCode, upradeFileList.LatestVer);
                    }
                }
                LastSucceeded = true;
            }
            catch (Exception ex)
            {
                LastLogMessage = StringTable.Get(5316) + Version + StringTable.Get(5322);
                statusText = "";
                downloader = null;
                installer = null;
                LastSucceeded = false;
                Log.WriteLog(StringTable.Get(5344) + Version + StringTable.Get(5360), ex);
            }
            finally
            {
                IsRunning = false;
                Thread.CurrentThread.Abort();
            }
        }

        private bool NeedsDownload(string productCode, FileBean file)
        {
            string str = GetLocalFilePath(file, productCode);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            if (File.Exists(str))
            {
                byte[] fileToByteArray = FileUtil.GetFileToByteArray(str);
                if (fileToByteArray != null && fileToByteArray.Length > 0 && file.Md5 == MD5Crypt.Encrypt(fileToByteArray))
                {
                    return false;
                }
            }
            string str2 = GetUuidFilePath(file, productCode);
            if (string.IsNullOrEmpty(str2))
            {
                return false;
            }
            if (File.Exists(str2))
            {
                byte[] fileToByteArray2 = FileUtil.GetFileToByteArray(str2);
                if (fileToByteArray2 != null && fileToByteArray2.Length > 0 && file.Md5 == MD5Crypt.Encrypt(fileToByteArray2))
                {
                    return false;
                }
            }
            return true;
        }

        private void DownloadFiles(string productCode, FileBean[] files)
        {
            downloader = new SegmentedDownloader(productCode);
            int num = 0;
            int num2 = 0;
            while (num2 < files.Length)
            {
                num = num2 + 1;
                statusText = StringTable.Get(5376) + files.Length + StringTable.Get(5384) + num + StringTable.Get(5418) + files[num2].Name;
                if (NeedsDownload(productCode, files[num2]))
                {
                    downloader.Download(files[num2], upgradeDao.UpgradeDomain);
                }
                CurrentIndex = num;
                num2++;
            }
            statusText = StringTable.Get(5376) + files.Length + StringTable.Get(5428) + files.Length + StringTable.Get(5454);
            downloader = null;
        }

        private void InstallFiles(string productCode, string versionLabel, FileBean[] files)
        {
            if (files == null || files.Length <= 0)
            {
                return;
            }
            statusText = StringTable.Get(5464) + versionLabel + StringTable.Get(5476) + files.Length;
            installer = new UpdateFileInstaller(productCode);
            installer.Install(files);
            installer = null;
            LastLogMessage = StringTable.Get(5316) + Version + StringTable.Get(5486);
            statusText = "";
        }
    }
}
