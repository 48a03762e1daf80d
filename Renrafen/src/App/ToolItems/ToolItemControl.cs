using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Controls;
using StringResources;

namespace App.ToolItems
{
    /// <summary>
    /// 仿掌机下载助手快捷图标的控件
    /// </summary>
    internal class ToolItemControl : XtraUserControl
    {
        private IContainer components;
        private PictureEdit iconEdit;
        private LabelControl nameLabel;
        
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
            iconEdit = new PictureEdit();
            nameLabel = new LabelControl();
            iconEdit.Properties.BeginInit();
            SuspendLayout();
            iconEdit.Location = new System.Drawing.Point(1, 2);
            iconEdit.Name = StringTable.s3p17td4mM(4652);
            iconEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            iconEdit.Properties.Appearance.Options.UseBackColor = true;
            iconEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            iconEdit.Properties.ShowMenu = false;
            iconEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            iconEdit.Size = new System.Drawing.Size(16, 16);
            iconEdit.TabIndex = 0;
            iconEdit.Click += new System.EventHandler(OnIconClick);
            nameLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            nameLabel.Appearance.Options.UseBackColor = true;
            nameLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            nameLabel.Location = new System.Drawing.Point(22, 3);
            nameLabel.Name = StringTable.s3p17td4mM(4662);
            nameLabel.Size = new System.Drawing.Size(48, 14);
            nameLabel.TabIndex = 1;
            nameLabel.Text = StringTable.s3p17td4mM(4672);
            nameLabel.Click += new System.EventHandler(OnLabelClick);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(nameLabel);
            Controls.Add(iconEdit);
            Cursor = System.Windows.Forms.Cursors.Hand;
            Name = StringTable.s3p17td4mM(4684);
            Size = new System.Drawing.Size(150, 21);
            Click += new System.EventHandler(OnControlClick);
            iconEdit.Properties.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per click.
        /// </summary>
        public void AddToolsClicked(ToolsClickedHandler handler) => toolsClicked += handler;
        public void RemoveToolsClicked(ToolsClickedHandler handler) => toolsClicked -= handler;


        public ToolItemControl()
        {
            components = null;
            // Key and name stay null until SetTool, so a click before then passes nulls to the
            // handlers.
            toolKey = null;
            toolName = null;
            InitializeComponent();
        }

        public void SetTool(string name, string key, Image image)
        {
            toolKey = key;
            toolName = name;
            nameLabel.Text = name;
            iconEdit.Image = image;
        }

        private string toolKey;
        private string toolName;

        private ToolsClickedHandler toolsClicked;

        private void OnLabelClick(object sender, EventArgs e)
        {
            RaiseToolsClicked();
        }

        private void OnIconClick(object sender, EventArgs e)
        {
            RaiseToolsClicked();
        }

        /// <summary>
        /// A child control's Click does not reach the user control's own Click, so the icon, the
        /// label and the background each forward to the same event.
        /// </summary>
        private void OnControlClick(object sender, EventArgs e)
        {
            RaiseToolsClicked();
        }

        private void RaiseToolsClicked()
        {
            if (toolsClicked != null)
            {
                // The key is passed first, then the display name.
                toolsClicked(toolKey, toolName);
            }
        }
    }
}
