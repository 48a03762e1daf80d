using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using App.Upgrade.Files;
using Renrafen.ApiClient.Upgrade;
using Renrafen.CommonUtil;
using StringResources;

namespace Archive
{
    /// <summary>
    /// 升级文件安装
    /// </summary>
    internal class UpdateFileInstaller : UpgradeFileLocator
    {
        #region 构造函数

        public UpdateFileInstaller(string rootPath)
        {
            _rootPath = rootPath;
            _installedFiles = new List<FileBean>();
        }

        #endregion

        #region 成员变量

        private string _rootPath = null;

        private IList<FileBean> _installedFiles = null;

        /// <summary>
        /// 程序目录
        /// </summary>
        private string AppPath
        {
            get { return BuildAppPath(_rootPath); }
        }

        #endregion

        #region 基础方法

        /// <summary>
        /// 已安装的文件
        /// </summary>
        public IList<FileBean> GetInstalledFiles()
        {
            return _installedFiles;
        }

        /// <summary>
        /// 安装升级文件，失败时还原
        /// </summary>
        public void Install(IList<FileBean> files)
        {
            if (files == null || files.Count <= 0)
            {
                return;
            }

            try
            {
                try
                {
                    FileBean file = null;
                    for (int i = 0; i < files.Count; i++)
                    {
                        file = files[i];
                        if (NeedInstall(_rootPath, file))
                        {
                            InstallFile(file);
                        }
                    }
                    DeleteBackups(files);
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                    Restore(files);
                    DeleteBackups(files);
                    throw ex;
                }
            }
            finally
            {
                try
                {
                    ClearTempDirectory();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region 内部类方法

        /// <summary>
        /// 本地文件与升级文件不同且升级文件存在时需要安装
        /// </summary>
        private bool NeedInstall(string rootPath, FileBean file)
        {
            string localPath = GetLocalFilePath(file, rootPath);
            if (string.IsNullOrEmpty(localPath))
            {
                return false;
            }

            if (File.Exists(localPath))
            {
                byte[] bytes = FileUtil.GetFileToByteArray(localPath);
                if (bytes != null && bytes.Length > 0)
                {
                    string md5 = MD5Crypt.Encrypt(bytes);
                    if (file.Md5 == md5)
                    {
                        return false;
                    }
                }
            }

            string uuidPath = GetUuidFilePath(file, rootPath);
            return !string.IsNullOrEmpty(uuidPath) && File.Exists(uuidPath);
        }

        /// <summary>
        /// 清空临时目录
        /// </summary>
        private void ClearTempDirectory()
        {
            string directory = AppPath + StringTable.GetString(57300);
            if (Directory.Exists(directory))
            {
                string[] paths = Directory.GetFiles(directory);
                if (paths == null)
                {
                    return;
                }
                for (int i = 0; i < paths.Length; i++)
                {
                    File.Delete(paths[i]);
                }
            }
        }

        /// <summary>
        /// 安装单个文件
        /// </summary>
        private void InstallFile(FileBean file)
        {
            string localPath = GetLocalFilePath(file, _rootPath);
            if (string.IsNullOrEmpty(localPath))
            {
                return;
            }

            string uuidPath = GetUuidFilePath(file, _rootPath);
            if (string.IsNullOrEmpty(uuidPath) || !File.Exists(uuidPath))
            {
                return;
            }

            NormalizeAttributes(localPath);
            Backup(localPath);
            ReplaceFile(uuidPath, localPath);
            if (file.NeedReg == 1)
            {
                RegisterFile(localPath, file.Version);
            }
            _installedFiles.Add(file);
        }

        /// <summary>
        /// 注册组件
        /// </summary>
        private void RegisterFile(string path, string version)
        {
            if (!File.Exists(path))
            {
                return;
            }

            string company = StringTable.GetString(67668);
            if (RegisterCom.Register(path, company, StringTable.GetString(67686), StringTable.GetString(53680)))
            {
                return;
            }

            FileInfo info = new FileInfo(path);
            string name = info.Name.Remove(info.Name.Length - 4, 4);
            RegistryKey root = Registry.LocalMachine;
            string keyPath = StringTable.GetString(67694) + company + StringTable.GetString(5124) + name;
            RegistryKey key = null;
            if (ContainsName(root.GetSubKeyNames(), name))
            {
                key = root.OpenSubKey(keyPath, true);
            }
            else
            {
                key = root.CreateSubKey(keyPath);
            }
            if (key != null)
            {
                key.SetValue(StringTable.GetString(67716), version);
                key.SetValue(StringTable.GetString(67742), path);
                key.Close();
            }
        }

        private bool ContainsName(string[] names, string name)
        {
            bool found = false;
            if (names != null && names.Length > 0 && name.Length > 0)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i].ToLower() == name)
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        private void Backup(string path)
        {
            if (File.Exists(path))
            {
                File.Copy(path, path + StringTable.GetString(67762), true);
            }
        }

        /// <summary>
        /// 从备份还原
        /// </summary>
        private void Restore(IList<FileBean> files)
        {
            if (files == null || files.Count <= 0)
            {
                return;
            }

            string localPath = null;
            FileBean file = null;
            for (int i = files.Count - 1; i > -1; i--)
            {
                file = files[i];
                localPath = GetLocalFilePath(file, _rootPath);
                if (string.IsNullOrEmpty(localPath) || !File.Exists(localPath))
                {
                    continue;
                }

                string backupPath = localPath + StringTable.GetString(67762);
                if (!File.Exists(backupPath))
                {
                    continue;
                }

                NormalizeAttributes(localPath);
                File.Delete(localPath);
                FileInfo backup = new FileInfo(backupPath);
                backup.MoveTo(localPath);
            }
        }

        /// <summary>
        /// 删除备份
        /// </summary>
        private void DeleteBackups(IList<FileBean> files)
        {
            if (files == null || files.Count <= 0)
            {
                return;
            }

            string localPath = null;
            FileBean file = null;
            for (int i = files.Count - 1; i > -1; i--)
            {
                file = files[i];
                localPath = GetLocalFilePath(file, _rootPath);
                if (string.IsNullOrEmpty(localPath) || !File.Exists(localPath))
                {
                    continue;
                }

                string backupPath = localPath + StringTable.GetString(67762);
                if (!File.Exists(backupPath))
                {
                    continue;
                }

                NormalizeAttributes(backupPath);
                File.Delete(backupPath);
            }
        }

        /// <summary>
        /// 用升级文件替换本地文件
        /// </summary>
        private void ReplaceFile(string sourcePath, string targetPath)
        {
            if (string.IsNullOrEmpty(sourcePath) || !File.Exists(sourcePath) || string.IsNullOrEmpty(targetPath))
            {
                return;
            }

            NormalizeAttributes(sourcePath);
            File.Copy(sourcePath, targetPath, true);
            File.Delete(sourcePath);
        }

        /// <summary>
        /// 重置文件属性
        /// </summary>
        private void NormalizeAttributes(string path)
        {
            if (File.Exists(path))
            {
                FileInfo info = new FileInfo(path);
                if (info.Attributes.ToString().IndexOf(StringTable.GetString(67774)) > -1)
                {
                    info.Attributes = FileAttributes.Normal;
                }
            }
        }

        #endregion
    }
}
