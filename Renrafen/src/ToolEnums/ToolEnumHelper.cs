using System;
using Renrafen.ToolBox.ViewEntity;
using StringResources;

namespace ToolEnums {
	internal class ToolEnumHelper {
		public static SysToolEnum ParseToolType(string text) {
			if (String.IsNullOrEmpty(text)) {
				return SysToolEnum.None;
			} else {
				text = text.Trim().ToUpper();
				Array values = Enum.GetValues(typeof(SysToolEnum));
				foreach (SysToolEnum value in values) {
					if (text == value.ToString().ToUpper()) return value;
				}
				return SysToolEnum.None;
			}
		}

		public static string GetToolTypeName(SysToolEnum toolType) {
			switch (toolType) {
				case SysToolEnum.None:
					return StringTable.Get(17622);
				case SysToolEnum.Tool_ShopSet:
					return StringTable.Get(17638);
				case SysToolEnum.Tool_DownOrUpgrade:
					return StringTable.Get(17650);
			}
			return "";
		}

		public static string GetSysTool_Start() {
			return SysToolEnum.Tool_StartPage.ToString();
		}

		public static string GetSysTool_StartText() {
			return StringTable.Get(17622);
		}
	}
}
