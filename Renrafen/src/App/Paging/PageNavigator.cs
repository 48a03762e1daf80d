using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using StringResources;

namespace App.Paging
{
    /// <summary>
    /// 页面跳转控件:上一页，下一页及页码分页控件
    /// 时间:2012-8-6
    /// </summary>
    internal class PageNavigator : XtraUserControl
    {
        /// <summary>
        /// 当前页面发生变化时事件
        /// </summary>
        private Renrafen.ToolBox.View.FindToolViewUCL.PageChangedHandler pageChanged;
        /// <summary>
        /// 当前页面发生变化时事件
        /// </summary>
        public void AddPageChanged(Renrafen.ToolBox.View.FindToolViewUCL.PageChangedHandler handler) => pageChanged += handler;
        /// <summary>
        /// 当前页面发生变化时事件
        /// </summary>
        public void RemovePageChanged(Renrafen.ToolBox.View.FindToolViewUCL.PageChangedHandler handler) => pageChanged -= handler;

        private IContainer components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PageNavigator()
        {
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// 创建超链接
        /// </summary>
        /// <param name="text">显示文本</param>
        /// <param name="pages">页数(作为附加存储数据)</param>
        /// <returns></returns>
        private System.Windows.Forms.LinkLabel CreateLink(string text, int pages)
        {
            System.Windows.Forms.LinkLabel link = new System.Windows.Forms.LinkLabel();

            link.Text = text;
            // The target page is kept as a string in Tag and read back in OnLinkClick. Previous
            // and next links carry their target the same way, so the previous link holds 0 on page
            // 1, which is why it is disabled there.
            link.Tag = pages.ToString();

            link.Click += new System.EventHandler(OnLinkClick);
            link.Enabled = true;
            link.AutoSize = true;
            link.DisabledLinkColor = System.Drawing.Color.Black;
            link.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            Controls.Add(link);
            link.Show();

            return link;
        }

        /// <summary>
        /// 控件创建中间数字部分
        /// </summary>
        /// <param name="pages"></param>
        private void CreateNumberLinks(int pages)
        {
            // A zero or negative count creates no links.
            if (pages <= 0) return;

            for (int i = 1; i <= pages; i++)
            {
                CreateLink(i.ToString(), i);
            }
        }

        /// <summary>
        /// 页面跳转处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLinkClick(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.LinkLabel)
            {
                System.Windows.Forms.LinkLabel link = sender as System.Windows.Forms.LinkLabel;
                int page = DataConvert.ToInt(link.Tag);
                // A click with no subscriber does nothing.
                if (pageChanged != null)
                {
                    pageChanged(page);
                }
            }
        }

        /// <summary>
        /// 按钮位置设定
        /// </summary>
        private void ArrangeLinks(int pageCount, int currentPage)
        {
            int left = 5;
            int top = 5;
            //添加上一页
            System.Windows.Forms.LinkLabel link = CreateLink(StringTable.s3p17td4mM(4598), currentPage - 1);
            link.Top = top;
            link.Left = left;
            left += link.Width + 5;
            //如果是第一页，上一页按钮禁用
            if (currentPage <= 1)
            {
                link.Enabled = false;
            }
            //排列数字按钮
            for (int i = 0; i < Controls.Count; i++)
            {
                //如果是数字按钮
                if (Controls[i] is LinkLabel)
                {
                    // Number links are added before the previous link, so control index i holds
                    // page i + 1, which is what lets currentPage - 1 == i find the current page.
                    // Example: 3 pages, current 2 gives controls [1, 2, 3, previous], and index 1
                    // (page 2) is disabled.
                    link = Controls[i] as LinkLabel;

                    //跳过上一页
                    if (link.Text == StringTable.s3p17td4mM(4598))
                    {
                        continue;
                    }

                    //如果是当前页,设为禁用
                    if (currentPage - 1 == i)
                    {
                        // Disabled links are drawn black (DisabledLinkColor), so the current page
                        // shows as plain text.
                        link.Enabled = false;
                    }
                    else
                    {
                        link.Enabled = true;
                    }

                    link.Left = left;
                    link.Top = top;
                    left += link.Width + 5;
                }
            }
            //添加下一页
            link = CreateLink(StringTable.s3p17td4mM(4608), currentPage + 1);
            link.Top = top;
            link.Left = left;
            // left now ends with a trailing 5-pixel gap and becomes the control's width. Example:
            // three 10-pixel links give 5 + 3 × 15 = 50.
            left += link.Width + 5;
            //如果是最后一页，下一页按钮禁用
            if (currentPage >= pageCount)
            {
                link.Enabled = false;
            }

            //控件本身的宽度
            Width = left;
        }

        /// <summary>
        /// 重新创建按钮
        /// </summary>
        /// <param name="pageCount"></param>
        /// <param name="currentPage"></param>
        public void ShowPages(int pageCount, int currentPage)
        {
            // Every call rebuilds all links, so ShowPages must be called again whenever the page
            // changes.
            Controls.Clear();

            // Clamping runs before the empty check. A currentPage below 1 is not raised, and then
            // no number link is disabled.
            if (currentPage >= pageCount)
            {
                currentPage = pageCount;
            }

            if (pageCount <= 0)
            {
                return;
            }

            CreateNumberLinks(pageCount);
            ArrangeLinks(pageCount, currentPage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.Inherit;
            Name = StringTable.s3p17td4mM(4618);
            Size = new System.Drawing.Size(493, 31);
            ResumeLayout(false);
        }
    }
}
