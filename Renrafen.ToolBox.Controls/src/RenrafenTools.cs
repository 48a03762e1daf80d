using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 工具（皮肤）图标：图片在上、名称在下，点击时通知标识与名称
    /// </summary>
    public class RenrafenTools : Button
    {
        private string key;

        public event ToolsClickedHandler ToolsClicked;

        public RenrafenTools()
        {
            Size = new Size(100, 100);
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        /// <param name="key">标识</param>
        /// <param name="name">名称</param>
        /// <param name="image">图片</param>
        /// <param name="selected">是否为当前选中项</param>
        /// <param name="index">序号</param>
        public void Initial(string key, string name, Image image, bool selected, int index)
        {
            this.key = key;
            Text = name;
            Image = image;
            TabIndex = index;
            FlatStyle = selected ? FlatStyle.Flat : FlatStyle.Standard;
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (ToolsClicked != null)
            {
                ToolsClicked(key, Text);
            }
        }
    }
}
