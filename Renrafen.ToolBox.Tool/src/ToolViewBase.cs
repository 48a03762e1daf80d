using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 工具视图的基类：工具插件由此派生（无参构造函数），主程序创建后放入工具页签
    /// </summary>
    public abstract class ToolViewBase : UserControl
    {
        private UserControl _currentView = null;

        /// <summary>
        /// 工具编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 工具标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 同一工具编码是否可打开多个
        /// </summary>
        public bool AllowSameCode { get; set; }

        /// <summary>
        /// 打开工具的参数
        /// </summary>
        public string[] Args { get; set; }

        /// <summary>
        /// 工具图标
        /// </summary>
        public Image Img { get; set; }

        /// <summary>
        /// 初始化工具，返回工具需要更新的基础数据类型
        /// </summary>
        public abstract void InitialTool(out IList<ToolBaseDataTypeEnum> dataTypes);

        /// <summary>
        /// 打开工具
        /// </summary>
        public abstract void OpenTool();

        /// <summary>
        /// 关闭工具
        /// </summary>
        /// <param name="closing">是否强制关闭</param>
        /// <param name="cancel">是否取消关闭</param>
        public abstract void CloseTool(bool closing, out bool cancel, params string[] parms);

        /// <summary>
        /// 打开工具的广告页
        /// </summary>
        public abstract void OpenAdvert();

        /// <summary>
        /// 在工具中显示视图（替换当前显示的视图）
        /// </summary>
        public void DisplayView(UserControl view)
        {
            if (_currentView == view)
            {
                return;
            }
            SuspendLayout();
            if (_currentView != null)
            {
                Controls.Remove(_currentView);
            }
            _currentView = view;
            if (view != null)
            {
                view.Dock = DockStyle.Fill;
                Controls.Add(view);
            }
            ResumeLayout();
        }

        /// <summary>
        /// 当前显示的视图
        /// </summary>
        public UserControl GetCurrentDisplayView()
        {
            return _currentView;
        }
    }
}
