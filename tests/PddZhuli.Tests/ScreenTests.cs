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

		static object Invoke(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method).Invoke(target, args);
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
	}
}
