using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 视图实体基类：带错误信息，以及属性与界面控件的关联（显示错误时定位到控件）
	/// </summary>
	public class ViewEntityBase
	{
		private string errInfo;
		private object errTag;
		private readonly Dictionary<string, Control> relativeControls = new Dictionary<string, Control>();

		/// <summary>
		/// 设置错误信息；tag一般是出错的属性名
		/// </summary>
		public void SetErrInfo(string errInfo, object tag = null)
		{
			this.errInfo = errInfo;
			errTag = tag;
		}

		public string GetError(ref object tag)
		{
			tag = errTag;
			return errInfo;
		}

		public void ClearError()
		{
			errInfo = null;
			errTag = null;
		}

		/// <summary>
		/// 将属性名与控件关联
		/// </summary>
		public void RelativePropertyToControl(string propertyName, Control control)
		{
			relativeControls[propertyName] = control;
		}

		internal Control GetRelativeControl(object tag)
		{
			Control control = null;
			if (tag is string)
			{
				relativeControls.TryGetValue((string)tag, out control);
			}
			return control;
		}
	}
}
