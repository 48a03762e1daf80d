// Stand-in for DevExpress (DevExpress.LookAndFeel, Skins, UserSkins, the localizers), which is not served:
// skins, look-and-feel and localizers keep the values set on them and draw nothing.
namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, Skin }

	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

		public string SkinName { get; set; }
		public LookAndFeelStyle Style { get; set; }
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public bool UseWindowsXPTheme { get; set; }
	}

	public static class LookAndFeelHelper
	{
		public static void ForceDefaultLookAndFeelChanged()
		{
		}
	}
}

namespace DevExpress.Skins
{
	public static class SkinManager
	{
		public static void EnableFormSkins()
		{
		}

		public static void DisableFormSkins()
		{
		}
	}
}

namespace DevExpress.UserSkins
{
	public static class BonusSkins
	{
		public static void Register()
		{
		}
	}

	public static class OfficeSkins
	{
		public static void Register()
		{
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public class Localizer
	{
		public static Localizer Active { get; set; }
	}
}

namespace DevExpress.XtraBars.Localization
{
	public class BarLocalizer
	{
		public static BarLocalizer Active { get; set; }
	}
}

namespace DevExpress.XtraGrid.Localization
{
	public class GridLocalizer
	{
		public static GridLocalizer Active { get; set; }
	}
}

namespace DevExpress.XtraLayout.Localization
{
	public class LayoutLocalizer
	{
		public static LayoutLocalizer Active { get; set; }
	}
}

namespace DevExpress.XtraNavBar
{
	public class NavBarLocalizer
	{
		public static NavBarLocalizer Active { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Localization
{
	public class TreeListLocalizer
	{
		public static TreeListLocalizer Active { get; set; }
	}
}

namespace DevExpress.LocalizationCHS
{
	public class XtraEditorsLocalizer : DevExpress.XtraEditors.Controls.Localizer { }

	public class XtraBarsLocalizer : DevExpress.XtraBars.Localization.BarLocalizer { }

	public class XtraGridLocalizer : DevExpress.XtraGrid.Localization.GridLocalizer { }

	public class XtraLayoutLocalizer : DevExpress.XtraLayout.Localization.LayoutLocalizer { }

	public class XtraNavBarLocalizer : DevExpress.XtraNavBar.NavBarLocalizer { }

	public class XtraTreeListLocalizer : DevExpress.XtraTreeList.Localization.TreeListLocalizer { }
}
