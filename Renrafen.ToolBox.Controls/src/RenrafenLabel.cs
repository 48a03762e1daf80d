using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 标签：可在文字后显示一个带颜色的后缀（如必填项的“*”）
    /// </summary>
    public class RenrafenLabel : Label
    {
        private bool showSuffix;
        private string suffixText = "";
        private Color suffixColor = Color.Red;

        public bool ShowSuffix
        {
            get { return showSuffix; }
            set { showSuffix = value; Invalidate(); }
        }

        public string SuffixText
        {
            get { return suffixText; }
            set { suffixText = value ?? ""; Invalidate(); }
        }

        public Color SuffixColor
        {
            get { return suffixColor; }
            set { suffixColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showSuffix && suffixText.Length > 0)
            {
                Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
                TextRenderer.DrawText(e.Graphics, suffixText, Font, new Point(Padding.Left + textSize.Width - 4, Padding.Top), suffixColor);
            }
        }
    }
}
