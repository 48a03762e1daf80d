using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace PddZhuli.Tests
{
	// the host's screens, opened as the program opens them (under Xvfb); their classes are internal to Renrafen
	public class ScreenTests
	{
		static readonly Assembly Host = Assembly.Load("Renrafen");

		static object Get(object target, string property)
		{
			return target.GetType().GetProperty(property).GetValue(target);
		}

		static void Set(object target, string property, object value)
		{
			target.GetType().GetProperty(property).SetValue(target, value);
		}

		static object Invoke(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method).Invoke(target, args);
		}

		// the message centre and the message reminder hide when the merchant closes them, and let the program's exit close them
		[Fact]
		public void MessageWindowsLetTheProgramExit()
		{
			foreach (var handler in new[] { new[] { "MessageForms.MessageForm", "View_FormClosing" }, new[] { "Renrafen.ToolBox.View.MsgRemindView", "MsgRemindView_FormClosing" } })
			{
				using (var form = (Form)Activator.CreateInstance(Host.GetType(handler[0]), true))
				{
					var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
					form.GetType().GetMethod(handler[1], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, exit });
					Assert.False(exit.Cancel);
				}
			}
		}

		// the strip of small pictures beside a tool's link (InfoLinkPanel, ToolDetailView, FindToolPanel):
		// one 16x16 picture a image, left to right 2 px apart, the strip as wide as its pictures; no list adds nothing
		[Fact]
		public void ImageStripLaysItsPicturesOutInARow()
		{
			var strip = (UserControl)Activator.CreateInstance(Host.GetType("ImageStrip.ImageStripControl"), true);
			using (var form = new Form())
			{
				form.Controls.Add(strip);
				form.Show();
				Invoke(strip, "AddImages", new List<Image> { new Bitmap(16, 16), new Bitmap(16, 16), new Bitmap(16, 16) });
				Invoke(strip, "AddImages", (IList<Image>)null);
				Application.DoEvents();

				List<PictureEdit> pictures = strip.Controls.OfType<PictureEdit>().ToList();
				Assert.Equal(new[] { 1, 19, 37 }, pictures.Select(p => p.Left));
				Assert.All(pictures, p => Assert.NotNull(p.Image));
				Assert.Equal(55, strip.Width);
			}
		}

		// the notice options of the settings dialog (UseDialog2): the boxes carry their captions, and what the dialog
		// sets comes back: the notice kind through the radio group, the days through the list (7 when none is chosen)
		[Fact]
		public void ReportOptionsPanelShowsItsOptionsAndKeepsWhatIsSet()
		{
			var panel = (UserControl)Activator.CreateInstance(Host.GetType("OptionsUI.ReportOptionsPanel"), true);
			using (var form = new Form())
			{
				form.Controls.Add(panel);
				form.Show();
				Application.DoEvents();

				List<string> texts = panel.Controls.Cast<Control>().Select(c => c.Text).ToList();
				Assert.Contains("物流消息设置", texts);
				Assert.Contains("服务消息，商家发货揽件短信提醒", texts);
				Assert.Contains("天后再催卖家发货", texts);
				RadioGroup kind = panel.Controls.OfType<RadioGroup>().Single();
				Assert.Equal(new[] { "短信", "弹窗" }, kind.Controls.Cast<Control>().Select(c => c.Text));
				Assert.Equal(1, Get(panel, "Mode"));
				Assert.Equal(7, Get(panel, "Limit"));

				Set(panel, "Mode", 0);
				Set(panel, "Limit", 3);
				Set(panel, "HideDetails", false);
				Assert.Equal(0, Get(panel, "Mode"));
				Assert.True(((RadioButton)kind.Controls[1]).Checked);
				Assert.Equal(3, Get(panel, "Limit"));
				Assert.Equal(false, Get(panel, "HideDetails"));
			}
		}
	}
}
