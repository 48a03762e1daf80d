using System;
using Renrafen.ApiClient.Upgrade;
using System.IO;
using Renrafen.CommonUtil;

namespace App.Upgrade.Files
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 文件保存路径处理类
    /// </summary>
    internal class UpgradeFileLocator
    {
        /// <summary>
        /// 升级包存放目录
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        protected string BuildAppPath(string version)
        {
            return Path.Combine(AppConfig.CurrentDomainDirectory, "WKTOOLS", version) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 确认路径位于指定目录之内
        /// </summary>
        /// <param name="baseDir">目录</param>
        /// <param name="path">路径</param>
        /// <returns></returns>
        private static string EnsureWithin(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(baseDir);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }

            string fullPath = Path.GetFullPath(path);
            if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("File path is outside of the target directory: " + path);
            }

            return path;
        }

        /// <summary>
        /// 获取文件存文路径
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="version">版本</param>
        /// <returns></returns>
        protected string GetLocalFilePath(FileBean file, string version)
        {
            String path = null;

            //.NET Framework类型的文件
            if (file.Path != null && file.Path.ToLower() == "framework")
            {
                path = Environment.SystemDirectory + "\\" + file.Name;
                return EnsureWithin(Environment.SystemDirectory, path);
            }

            if (!String.IsNullOrEmpty(file.Path))
            {
                path = BuildAppPath(version) + file.Path;

                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path += Path.DirectorySeparatorChar;
                }

                EnsureWithin(BuildAppPath(version), path);
                EnsureWithin(path, path + file.Name);

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                path = path + file.Name;
            }
            else
            {
                path = BuildAppPath(version) + file.Name;
                EnsureWithin(BuildAppPath(version), path);
            }

            return path;
        }

        /// <summary>
        /// 获取文件下载路径
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="version">版本</param>
        /// <returns></returns>
        protected string GetUuidFilePath(FileBean file, string version)
        {
            string path = null;
            if (file != null)
            {
                path = Path.Combine(BuildAppPath(version), "Temp", file.UuidName);
                EnsureWithin(Path.Combine(BuildAppPath(version), "Temp"), path);
            }

            return path;
        }
    }
}
