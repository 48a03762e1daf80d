// Stand-in for DevExpress (DevExpress.XtraTab), which is not served: XtraTabControl is a WinForms TabControl whose pages
// are XtraTabPages; the header close button is a middle click on a page header.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
	[Flags]
	public enum TabButtons { None = 0, Default = 1, Close = 2 }

	public enum TabButtonShowMode { Default, WhenNeeded }

	public class PageAppearance
	{
		public AppearanceObject PageClient { get; } = new AppearanceObject();
	}

	public class XtraTabPage : TabPage
	{
		public PageAppearance Appearance { get; } = new PageAppearance();
		public Image Image { get; set; }
	}

	public class XtraTabPageCollection
	{
		readonly TabControl.TabPageCollection pages;

		internal XtraTabPageCollection(TabControl.TabPageCollection pages)
		{
			this.pages = pages;
		}

		public XtraTabPage this[int index]
		{
			get { return (XtraTabPage)pages[index]; }
		}

		public int Count
		{
			get { return pages.Count; }
		}

		public void Add(XtraTabPage page)
		{
			pages.Add(page);
		}

		public void AddRange(XtraTabPage[] pages)
		{
			this.pages.AddRange(pages);
		}

		public void Remove(XtraTabPage page)
		{
			pages.Remove(page);
		}
	}

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(base.TabPages);
		}

		public new XtraTabPageCollection TabPages { get; }
		public DefaultBoolean HeaderAutoFill { get; set; }
		public TabButtons HeaderButtons { get; set; }
		public TabButtonShowMode HeaderButtonsShowMode { get; set; }

		public event EventHandler CloseButtonClick;

		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; }
		}

		public XtraTabHitInfo CalcHitInfo(Point point)
		{
			var info = new XtraTabHitInfo();
			for (int i = 0; i < TabCount; i++)
				if (GetTabRect(i).Contains(point))
				{
					info.HitTest = XtraTabHitTest.PageHeader;
					info.Page = TabPages[i];
				}
			return info;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			XtraTabHitInfo info = CalcHitInfo(e.Location);
			if (e.Button == MouseButtons.Middle && (HeaderButtons & TabButtons.Close) != 0 && info.IsValid)
			{
				SelectedTabPage = info.Page;
				CloseButtonClick?.Invoke(this, EventArgs.Empty);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraTab.ViewInfo
{
	public enum XtraTabHitTest { None, PageHeader }

	public class XtraTabHitInfo
	{
		public XtraTabHitTest HitTest { get; internal set; }
		public XtraTabPage Page { get; internal set; }

		public bool IsValid
		{
			get { return HitTest != XtraTabHitTest.None; }
		}
	}
}
