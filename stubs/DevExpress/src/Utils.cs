// Stand-in for DevExpress (DevExpress.Utils), which is not served: appearance values are kept and draw nothing;
// a SuperToolTip is shown as the plain tool-tip text of its items (XtraBars).
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Center, Far }

	public enum VertAlignment { Default, Center }

	public enum Locations { Default, Left }

	public enum DefaultBoolean { True, False, Default }

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseImage { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
	}

	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public Image Image { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
	}

	public class ToolTipTitleItem : ToolTipItem
	{
	}

	public class SuperToolTip
	{
		public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
	}
}

namespace DevExpress.Utils.Controls
{
	// Named by a using line of the project only; no type of it is used.
	static class NamespaceHolder
	{
	}
}
