using System.Collections;

using Renrafen.CommonUtil;


namespace UpdateUtil
{
    /// <summary>
    /// DownloadFiles 的摘要说明。
    /// </summary>
    public class DownloadFiles
    {
        private IList downloadedFiles;
        /// <summary>
        /// 已经下载的文件
        /// </summary>
        public IList DownloadedFiles
        {
            get { return downloadedFiles; }
        }


        private UpdateFile curDownloadFile;
        /// <summary>
        /// 当前正在下载的文件
        /// </summary>
        public UpdateFile CurDownloadFile
        {
            get { return curDownloadFile; }
        }

        private IList updateFiles;
        /// <summary>
        /// 要下载的升级文件
        /// </summary>
        public IList UpdateFiles
        {
            get { return updateFiles; }
        }

        private bool downloadFinish;
        /// <summary>
        /// 指示所有升级文件下载完毕
        /// </summary>
        public bool DownloadFinish
        {
            get { return downloadFinish; }
        }

        public DownloadFiles(IList updateFiles)
        {
            this.downloadFinish = false;
            curDownloadFile = null;
            this.updateFiles = updateFiles;
            downloadedFiles = new System.Collections.ArrayList();
        }


        #region 方法

        /// <summary>
        /// 开始下载指定的升级文件
        /// </summary>
        public void DownLoad()
        {
            for (int i = 0; i < updateFiles.Count; i++) {

                curDownloadFile = (UpdateFile)updateFiles[i];

                //指示是下载第一个文件
                DownloadFile.FirstDownload = true;
                DownloadFile.DownLoad(curDownloadFile);

                //添加到下载好的文件
                downloadedFiles.Add(curDownloadFile);
            }
            
            //设置标志
            downloadFinish = true;
        }

        private void download()
        {
            DownloadFile.DownLoad(curDownloadFile);
        }

        #endregion

    }
}
