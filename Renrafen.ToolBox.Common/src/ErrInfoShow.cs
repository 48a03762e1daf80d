using System.Windows.Forms;

namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 显示视图实体的错误信息，并定位到出错属性关联的控件
	/// </summary>
	public static class ErrInfoShow
	{
		public static void ShowError(ViewEntityBase entity)
		{
			object tag = null;
			string errInfo = entity.GetError(ref tag);
			if (string.IsNullOrEmpty(errInfo))
			{
				return;
			}
			MessageBox.Show(errInfo);
			Control control = entity.GetRelativeControl(tag);
			if (control != null)
			{
				control.Focus();
			}
			entity.ClearError();
		}
	}
}
