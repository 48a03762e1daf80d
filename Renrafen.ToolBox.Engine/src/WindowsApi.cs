using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 窗口操作的 Windows API；不在 Windows 上时（Mono）通过 WinForms 对本程序的窗口执行
    /// </summary>
    public static class WindowsApi
    {
        public enum ShowWindowFlags
        {
            ShowNormalNoActivate = 4,
            SW_SHOWNOACTIVATE = 4,
            ShowNoActivate = 4,
            Restore = 9
        }

        private const int WM_SETFOCUS = 0x0007;

        private static bool OnWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessageWin(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindowWin(IntPtr hWnd, int nCmdShow);

        public static int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam)
        {
            if (OnWindows)
            {
                return SendMessageWin(hWnd, msg, wParam, lParam);
            }
            Control control = Control.FromHandle(hWnd);
            if (control != null && msg == WM_SETFOCUS)
            {
                control.Focus();
            }
            return 0;
        }

        public static bool ShowWinow(IntPtr hWnd, ShowWindowFlags flags)
        {
            if (OnWindows)
            {
                return ShowWindowWin(hWnd, (int)flags);
            }
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }
            if (flags == ShowWindowFlags.Restore && form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Visible = true;
            return true;
        }

        public static bool ShowProcess(Process process, ShowWindowFlags flags)
        {
            return ShowWinow(process.MainWindowHandle, flags);
        }
    }
}
