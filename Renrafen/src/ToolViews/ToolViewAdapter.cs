namespace ToolViews
{
    using DevExpress.XtraEditors;
    using Renrafen.ToolBox.Tool;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class ToolViewAdapter : ToolViewBase
    {
        private ToolOpenPresenter.IToolOpenPresenter presenter;
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ToolViewAdapter(ToolOpenPresenter.IToolOpenPresenter presenter)
        {
            this.InitializeComponent();
            this.presenter = presenter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitialTool(out IList<ToolBaseDataTypeEnum> dataTypes)
        {
            this.presenter.OnInitialTool(out dataTypes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OpenTool()
        {
            this.presenter.OnOpenTool(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CloseTool(bool force, out bool cancel, params string[] parms)
        {
            this.presenter.OnCloseTool(out cancel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OpenAdvert()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            base.AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
