using System.Collections.Generic;
using Renrafen.ToolBox.Tool;
using ToolBrowsePresenter;

/// <summary>
/// 系统工具“配置网店”的页
/// </summary>
internal class ShopSetToolView : ToolViewBase
{
	private IToolBrowsePresenter presenter;

	public ShopSetToolView(IToolBrowsePresenter toolPresenter)
	{
		this.presenter = toolPresenter;
	}

	public override void OpenAdvert()
	{
	}

	public override void InitialTool(out IList<ToolBaseDataTypeEnum> dataTypes)
	{
		presenter.OnInitialTool(out dataTypes);
	}

	public override void OpenTool()
	{
		presenter.OnOpenTool(this);
	}

	public override void CloseTool(bool closing, out bool cancel, params string[] parms)
	{
		presenter.OnCloseTool(out cancel);
	}
}
