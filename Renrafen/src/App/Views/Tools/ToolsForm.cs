using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.Tool;
using App.Views.Tools;
using App.Reports;
namespace App.Views.Tools {
    /// <summary>
    /// 系统皮肤选择窗体的视图实现类
    /// </summary>
    internal class ToolsForm : XtraForm, UseToolView.IUseToolView, IViewBase {
        /// <summary>
        /// 专用于组件生成器的成员
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 显示控件的方法
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolsForm));
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(460, 344);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NavigationView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置皮肤";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 皮肤视图实现类的构造函数
        /// </summary>
        public ToolsForm() {
            components = null;
            
            InitializeComponent();

            this.Icon = ToolServer.ToolBoxIcon;
            
        }

        /// <summary>
        /// 皮肤视图实现类的Presenter对象
        /// </summary>
        private SkinPresenters.ISkinPresenter presenter;

        /// <summary>
        /// 有权设置皮肤视图实现类的Presenter对象
        /// </summary>
        public SkinPresenters.ISkinPresenter Presenter {
            set { this.presenter = value; }
            get { return this.presenter; }
        }


        /// <summary>
        /// 显示皮肤选择窗体列表
        /// </summary>
        /// <parameter name="XTraSkinList">所有皮肤列表</parameter>
        public void ShowUseDialog(Dictionary<string, ReportEntry> XTraSkinList) {
            if (XTraSkinList == null || XTraSkinList.Count <= 0) {
                return;
            }
            IList<ReportEntry> list = new List<ReportEntry>();
            foreach (KeyValuePair<string, ReportEntry> item in XTraSkinList) {
                list.Add(item.Value); 
            }
            this.ShowSkins(list);
            this.ShowDialog();
        }

        /// <summary>
        /// 显示皮肤
        /// </summary>
        private void ShowSkins(IList<ReportEntry> XTraSkinList) {
            this.Controls.Clear();
            if (XTraSkinList == null || XTraSkinList.Count <= 0) {
                return;
            }
            RenrafenTools tool = null;
            int x = 20;//元素bar当前位置
            int y = 20;
            Image image = null;
            for (int i = 0; i < XTraSkinList.Count; i++) {
                tool = new RenrafenTools();
                if (x + tool.Width + 20 > this.Width) {
                    y = y + tool.Height + 20;
                    x = 20;
                }
                if (y + tool.Height + 20 > this.Height) {
                    return;
                }

                if (System.IO.File.Exists(XTraSkinList[i].GetTag())) {
                    image = System.Drawing.Image.FromFile(XTraSkinList[i].GetTag());
                } else {
                    image = null;
                }
                
                tool.Initial(XTraSkinList[i].GetAuthor(), XTraSkinList[i].GetTitle(), image, false, i + 1);
                tool.ToolsClicked += new ToolsClickedHandler(this.OnToolsClicked);
                this.Controls.Add(tool);
                tool.Top = y;
                tool.Left = x;
                x = x + tool.Width + 20;
                

            }
        }

        /// <summary>
        /// 皮肤项点击事件
        /// </summary>
        /// <param name="id">皮肤标识</param>
        /// <param name="name">皮肤名称</param>
        private void OnToolsClicked(string id, string name) {
            this.Presenter.OnChangeSkin(id);
        }
    }
}
