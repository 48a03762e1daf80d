using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace ToolConfig
{
	internal class ToolOptions
	{
		private FunToolEnum toolType;

		private bool enabled;

		private string toolName;

		public FunToolEnum GetToolType()
		{
			return toolType;
		}

		public void SetToolType(FunToolEnum value)
		{
			toolType = value;
		}

		public bool GetEnabled()
		{
			return enabled;
		}

		public void SetEnabled(bool value)
		{
			enabled = value;
		}

		public string GetToolName()
		{
			return toolName;
		}

		public void SetToolName(string value)
		{
			toolName = value;
		}
	}
}
