// Stand-in for DevExpress (DevExpress.XtraLayout), which is not served: a LayoutControl is a WinForms Panel that, at
// EndInit, puts each item's control at the item's place, after a caption label of the item's text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
	public struct Padding
	{
		public Padding(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; }
		public int Top { get; }
		public int Right { get; }
		public int Bottom { get; }
	}
}

namespace DevExpress.XtraLayout
{
	public enum SizeConstraintsType { Default, Custom }

	public class BaseLayoutItem : ISupportInitialize
	{
		public string CustomizationFormText { get; set; }
		public Point Location { get; set; }
		public string Name { get; set; }
		public Size Size { get; set; }
		public string Text { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class OptionsItemText
	{
		public int TextToControlDistance { get; set; }
	}

	public class LayoutControlGroup : BaseLayoutItem
	{
		public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
		public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
		public Utils.Padding Spacing { get; set; }
		public bool TextVisible { get; set; } = true;
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
		public Control Control { get; set; }
		public Size MinSize { get; set; }
		public Utils.Padding Padding { get; set; }
		public SizeConstraintsType SizeConstraintsType { get; set; }
		public Locations TextLocation { get; set; }
		public Size TextSize { get; set; }
		public int TextToControlDistance { get; set; }
	}

	public class OptionsView
	{
		public bool DrawItemBorders { get; set; }
	}

	public class LayoutControl : Panel, ISupportInitialize
	{
		public OptionsView OptionsView { get; } = new OptionsView();
		public LayoutControlGroup Root { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if (Root == null)
				return;
			foreach (BaseLayoutItem baseItem in Root.Items)
			{
				var item = baseItem as LayoutControlItem;
				if (item == null || item.Control == null)
					continue;
				int x = item.Location.X + item.Padding.Left;
				int y = item.Location.Y + item.Padding.Top;
				int height = item.Size.Height - item.Padding.Top - item.Padding.Bottom;
				var caption = new Label
				{
					Text = item.Text,
					Bounds = new Rectangle(x, y, item.TextSize.Width, height),
					TextAlign = item.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft
				};
				Controls.Add(caption);
				int left = x + item.TextSize.Width + item.TextToControlDistance;
				item.Control.Bounds = new Rectangle(left, y, item.Location.X + item.Size.Width - item.Padding.Right - left, height);
			}
		}
	}
}
