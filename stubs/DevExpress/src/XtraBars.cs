// Stand-in for DevExpress (DevExpress.XtraBars), which is not served: a Bar is a WinForms ToolStrip that the BarManager
// docks on its form, a PopupMenu is a ContextMenuStrip, and the bar items are ToolStripButtons raising ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Top, Bottom }

	public enum BarCanDockStyle { All, Bottom }

	public enum BarItemPaintStyle { Standard, Caption }

	public enum BarLinkUserDefines { None, PaintStyle }

	public enum BarButtonStyle { Default, DropDown }

	public enum BarStaticItemSize { Content, None }

	public enum BarItemVisibility { Always, Never }

	public class ItemClickEventArgs : EventArgs
	{
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class BarItem : ToolStripButton
	{
		BarItemVisibility visibility;

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		public int Id { get; set; }

		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; Available = value != BarItemVisibility.Never; }
		}

		public event ItemClickEventHandler ItemClick;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ItemClick?.Invoke(this, new ItemClickEventArgs());
		}
	}

	public class BarButtonItem : BarItem
	{
		public Image LargeGlyph
		{
			get { return Image; }
			set { Image = value; }
		}
	}

	public class BarLargeButtonItem : BarButtonItem
	{
		public BarLargeButtonItem()
		{
			TextImageRelation = TextImageRelation.ImageAboveText;
			ImageScaling = ToolStripItemImageScaling.None;
		}

		public bool ActAsDropDown { get; set; }
		public BarButtonStyle ButtonStyle { get; set; }
		public string Description { get; set; }
		public Size MinSize { get; set; }

		// the item is at least MinSize, as DevExpress lays it out (the bar is as tall as its large buttons)
		public override Size GetPreferredSize(Size constrainingSize)
		{
			Size size = base.GetPreferredSize(constrainingSize);
			return new Size(Math.Max(size.Width, MinSize.Width), Math.Max(size.Height, MinSize.Height));
		}

		public SuperToolTip SuperTip
		{
			set
			{
				var lines = new List<string>();
				foreach (ToolTipItem item in value.Items)
					lines.Add(item.Text);
				ToolTipText = string.Join(Environment.NewLine, lines);
			}
		}
	}

	public class BarStaticItem : BarItem
	{
		StringAlignment textAlignment;

		public BorderStyles Border { get; set; }

		public new BarStaticItemSize AutoSize
		{
			get { return base.AutoSize ? BarStaticItemSize.Content : BarStaticItemSize.None; }
			set { base.AutoSize = value != BarStaticItemSize.None; }
		}

		public StringAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				textAlignment = value;
				TextAlign = value == StringAlignment.Near ? ContentAlignment.MiddleLeft : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
			}
		}
	}

	public class BarSubItem : BarItem
	{
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item)
		{
			Item = item;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
		{
			Item = item;
			PaintStyle = paintStyle;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefines, bool visible, BarItem item, bool beginGroup)
		{
			Item = item;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool visible, bool beginGroup, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
		{
			Item = item;
			PaintStyle = paintStyle;
		}

		public BarItem Item { get; }
		public BarItemPaintStyle PaintStyle { get; }
	}

	/// <summary>The links of a bar or menu: adding one puts its item on the ToolStrip.</summary>
	public class LinksInfo : Collection<LinkPersistInfo>
	{
		readonly ToolStrip owner;

		internal LinksInfo(ToolStrip owner)
		{
			this.owner = owner;
		}

		public void AddRange(LinkPersistInfo[] links)
		{
			foreach (LinkPersistInfo link in links)
				Add(link);
		}

		protected override void InsertItem(int index, LinkPersistInfo link)
		{
			base.InsertItem(index, link);
			if (link.PaintStyle == BarItemPaintStyle.Caption)
				link.Item.DisplayStyle = ToolStripItemDisplayStyle.Text;
			owner.Items.Add(link.Item);
		}
	}

	public class OptionsBar
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public class Bar : ToolStrip
	{
		BarDockStyle dockStyle;

		public Bar()
		{
			LinksPersistInfo = new LinksInfo(this);
			GripStyle = ToolStripGripStyle.Hidden;
			// a bar's items are drawn in the default appearance font, as the forms' controls, not in the toolstrips' menu font
			Font = Control.DefaultFont;
		}

		public string BarName { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; }
		public LinksInfo LinksPersistInfo { get; }
		public OptionsBar OptionsBar { get; } = new OptionsBar();
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		// as tall as its tallest item (a large button's MinSize)
		public override Size GetPreferredSize(Size proposedSize)
		{
			Size size = base.GetPreferredSize(proposedSize);
			foreach (ToolStripItem item in Items)
				size.Height = Math.Max(size.Height, item.GetPreferredSize(Size.Empty).Height + item.Margin.Vertical + Padding.Vertical);
			return size;
		}

		public BarDockStyle DockStyle
		{
			get { return dockStyle; }
			set
			{
				dockStyle = value;
				Dock = value == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
			}
		}
	}

	public class BarDockControl : Control
	{
		public BarDockControl()
		{
			Size = Size.Empty;
		}
	}

	public class BarAndDockingControllerPropertiesBar
	{
		public bool AllowLinkLighting { get; set; }
	}

	public class BarAndDockingController : Component, ISupportInitialize
	{
		public BarAndDockingController(IContainer container)
		{
			container.Add(this);
		}

		public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>Holds the bars and items of a form; at EndInit it docks the bars on the form.</summary>
	public class BarManager : Component, ISupportInitialize
	{
		public BarManager(IContainer container)
		{
			container.Add(this);
		}

		public List<Bar> Bars { get; } = new List<Bar>();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public BarAndDockingController Controller { get; set; }
		public Control Form { get; set; }
		public object Images { get; set; }
		public int MaxItemId { get; set; }
		public Bar StatusBar { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if (Form == null)
				return;
			foreach (Bar bar in Bars)
				if (bar.Parent == null)
					Form.Controls.Add(bar);
		}
	}

	public class PopupMenu : ContextMenuStrip, ISupportInitialize
	{
		public PopupMenu(IContainer container)
			: base(container)
		{
			LinksPersistInfo = new LinksInfo(this);
		}

		public LinksInfo LinksPersistInfo { get; }
		public BarManager Manager { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraBars.Docking
{
	// Named by a using line of the project only; no type of it is used.
	static class NamespaceHolder
	{
	}
}
