namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 测试窗体（主窗体上隐藏的“测试”按钮打开）
    /// </summary>
    public class AttentionForm : DevExpress.XtraEditors.XtraForm
    {
    }
}
