using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.ToolBox.Tool;
using DevExpress.XtraEditors;
using StringResources;

namespace Renrafen.ToolBox.Business.View {
	public class BuySoftView : System.Windows.Forms.Form {
		private IContainer components;
		private PictureBox pictureBox;
		private LabelControl noticeLabel;

		public BuySoftView() {
			components = null;
			InitializeComponent();
			this.Icon = ToolServer.ToolBoxIcon;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuySoftView));
			pictureBox = new PictureBox();
			noticeLabel = new LabelControl();
			((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();
			SuspendLayout();
			pictureBox.Image = ((Image)(resources.GetObject(StringTable.Get(17504))));
			pictureBox.Location = new Point(29, 33);
			pictureBox.Name = StringTable.Get(12080);
			pictureBox.Size = new Size(220, 220);
			pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			noticeLabel.Appearance.ForeColor = Color.Red;
			noticeLabel.Appearance.Options.UseForeColor = true;
			noticeLabel.Location = new Point(32, 12);
			noticeLabel.Name = StringTable.Get(370);
			noticeLabel.Size = new Size(216, 14);
			noticeLabel.TabIndex = 11;
			noticeLabel.Text = StringTable.Get(17542);
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(284, 262);
			Controls.Add(noticeLabel);
			Controls.Add(pictureBox);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.Get(17582);
			StartPosition = FormStartPosition.CenterScreen;
			Text = StringTable.Get(17608);
			((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
