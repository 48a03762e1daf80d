using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Common
{
	public delegate object ExcuteDelegate(params object[] parms);

	/// <summary>
	/// 使用进度条执行：后台执行方法，执行期间显示模式进度窗口
	/// </summary>
	public static class ExcuteUseProgessBar
	{
		public static object Excute(string caption, ExcuteDelegate excute, params object[] parms)
		{
			object result = null;
			Exception error = null;
			using (Form form = new Form())
			{
				form.Text = caption;
				form.ClientSize = new System.Drawing.Size(320, 30);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ControlBox = false;
				form.ShowInTaskbar = false;
				form.Controls.Add(new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee });
				form.Shown += delegate
				{
					new Thread(delegate ()
					{
						try
						{
							result = excute(parms);
						}
						catch (Exception ex)
						{
							error = ex;
						}
						form.BeginInvoke(new MethodInvoker(form.Close));
					}) { IsBackground = true }.Start();
				};
				form.ShowDialog();
			}
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error).Throw();
			}
			return result;
		}
	}
}
