using System;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;

namespace ProgramStartup
{
    static class Program
    {
        /// <summary>
        /// 程序入口：由宿主程序集建立容器，再由Program主持类启动
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(typeof(Program).Assembly).Build();
            ObjectGetter.GetPresenter<IProgramPresenter>().Start(args);
        }
    }
}
