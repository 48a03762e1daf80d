using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 操作系统
    /// </summary>
    public enum OperateSystemInfoEnum
    {
        _Unknown,
        _WindowsNT,
        _Windows2000,
        _WindowsXP,
        _Windows2003,
        _WindowsServer2008,
        _Windows7,
        _Windows8,
        _64bitWindows
    }

    /// <summary>
    /// 本机的操作系统、内存与CPU信息（错误报告用）
    /// </summary>
    public class SystemInfo
    {
        [StructLayout(LayoutKind.Sequential)]
        private class MEMORYSTATUSEX
        {
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX buffer);

        private const double GB = 1024.0 * 1024 * 1024;

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// 可用物理内存、物理内存总量、可用虚拟内存、虚拟内存总量（G）
        /// </summary>
        public void GetMemoryInfo(ref double physicalFree, ref double physicalTotal, ref double virtualFree, ref double virtualTotal)
        {
            if (IsWindows)
            {
                MEMORYSTATUSEX status = new MEMORYSTATUSEX();
                if (GlobalMemoryStatusEx(status))
                {
                    physicalFree = status.ullAvailPhys / GB;
                    physicalTotal = status.ullTotalPhys / GB;
                    virtualFree = status.ullAvailPageFile / GB;
                    virtualTotal = status.ullTotalPageFile / GB;
                }
                return;
            }
            if (!File.Exists("/proc/meminfo")) return;
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
            {
                string[] parts = line.Split(new char[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2) continue;
                double value = DataConvert.ToDouble(parts[1]) * 1024 / GB;
                switch (parts[0])
                {
                    case "MemAvailable": physicalFree = value; break;
                    case "MemTotal": physicalTotal = value; break;
                    case "SwapFree": virtualFree = value; break;
                    case "SwapTotal": virtualTotal = value; break;
                }
            }
        }

        public string GetOpertatingSystemName()
        {
            return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64bit" : " 32bit");
        }

        public OperateSystemInfoEnum GetOpertatingSystem()
        {
            if (!IsWindows) return OperateSystemInfoEnum._Unknown;
            Version v = Environment.OSVersion.Version;
            if (v.Major == 4) return OperateSystemInfoEnum._WindowsNT;
            if (v.Major == 5) return v.Minor == 0 ? OperateSystemInfoEnum._Windows2000 : v.Minor == 1 ? OperateSystemInfoEnum._WindowsXP : OperateSystemInfoEnum._Windows2003;
            if (v.Major == 6) return v.Minor == 0 ? OperateSystemInfoEnum._WindowsServer2008 : v.Minor == 1 ? OperateSystemInfoEnum._Windows7 : OperateSystemInfoEnum._Windows8;
            return Environment.Is64BitOperatingSystem ? OperateSystemInfoEnum._64bitWindows : OperateSystemInfoEnum._Unknown;
        }

        /// <summary>
        /// CPU主频（MHz）、CPU个数、CPU占用率（%）
        /// </summary>
        public void GetCpuInfo(ref int mhz, ref int count, ref int usage)
        {
            count = Environment.ProcessorCount;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"))
                {
                    if (key != null) mhz = DataConvert.ToInt(key.GetValue("~MHz"));
                }
                using (PerformanceCounter counter = new PerformanceCounter("Processor", "% Processor Time", "_Total"))
                {
                    counter.NextValue();
                    System.Threading.Thread.Sleep(100);
                    usage = (int)counter.NextValue();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("读取CPU信息", ex);
            }
        }
    }
}
