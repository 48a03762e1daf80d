using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using ToolInitPresenters;

namespace App.Tools.Views
{
	internal class ToolView2 : ToolViewBase
	{
		private IContainer components = null;
		private IToolInitPresenter presenter = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			base.AutoScaleMode = AutoScaleMode.Font;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OpenAdvert()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ToolView2(IToolInitPresenter toolPresenter)
		{
			this.components = null;
			this.presenter = null;
			this.InitializeComponent();
			this.presenter = toolPresenter;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void InitialTool(out System.Collections.Generic.IList<ToolBaseDataTypeEnum> dataTypes)
		{
			presenter.OnInitialTool(out dataTypes);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OpenTool()
		{
			presenter.OnOpenTool(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void CloseTool(bool closing, out bool cancel, params string[] parms)
		{
			presenter.OnCloseTool(out cancel);
		}
	}
}
