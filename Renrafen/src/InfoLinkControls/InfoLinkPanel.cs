using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ImageStrip;
using StringResources;

namespace InfoLinkControls {
	/// <summary>
	/// A link, with a grey description below it and an image strip to the link's right.
	/// </summary>
	internal class InfoLinkPanel : XtraUserControl {
		private EventHandler clicked;
		private System.ComponentModel.IContainer components;
		private LabelControl descriptionLabel;
		private ImageStripControl imageStrip;
		private LinkLabel linkLabel;

		public InfoLinkPanel() {
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Locks on the panel, so concurrent add and remove calls cannot drop a handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void AddClicked(EventHandler handler) {
			clicked = (EventHandler)Delegate.Combine(clicked, handler);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void RemoveClicked(EventHandler handler) {
			clicked = (EventHandler)Delegate.Remove(clicked, handler);
		}

		public void SetContent(string linkText, string description, IList<Image> images) {
			linkLabel.Text = linkText;
			descriptionLabel.Text = description;
			descriptionLabel.AutoEllipsis = true;
			descriptionLabel.ToolTip = description;
			imageStrip.AddImages(images);
			// Runs after the link text is set, because the auto-sized label's width decides where
			// the strip starts.
			imageStrip.Left = linkLabel.Left + linkLabel.Width + 3;
		}

		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs args) {
			if (clicked != null) {
				// Handlers receive the panel as sender, not the link label.
				clicked(this, new EventArgs());
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			descriptionLabel = new LabelControl();
			imageStrip = new ImageStripControl();
			linkLabel = new LinkLabel();
			SuspendLayout();
			descriptionLabel.Appearance.ForeColor = Color.DimGray;
			descriptionLabel.Appearance.Options.UseForeColor = true;
			descriptionLabel.AutoEllipsis = true;
			descriptionLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
			descriptionLabel.Location = new Point(3, 19);
			descriptionLabel.Name = StringTable.Get(17384);
			descriptionLabel.Size = new Size(72, 14);
			descriptionLabel.TabIndex = 4;
			descriptionLabel.Text = StringTable.Get(17416);
			imageStrip.Appearance.BackColor = Color.Transparent;
			imageStrip.Appearance.Options.UseBackColor = true;
			imageStrip.Location = new Point(62, 3);
			imageStrip.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			imageStrip.LookAndFeel.UseDefaultLookAndFeel = false;
			imageStrip.Name = StringTable.Get(17432);
			imageStrip.Size = new Size(1, 16);
			imageStrip.TabIndex = 5;
			linkLabel.AutoSize = true;
			linkLabel.Cursor = Cursors.Hand;
			linkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabel.Location = new Point(0, 1);
			linkLabel.Name = StringTable.Get(17450);
			linkLabel.Size = new Size(55, 14);
			linkLabel.TabIndex = 7;
			linkLabel.TabStop = true;
			linkLabel.Text = StringTable.Get(4672);
			linkLabel.LinkClicked += OnLinkClicked;
			Appearance.BackColor = Color.White;
			Appearance.Options.UseBackColor = true;
			AutoScaleMode = AutoScaleMode.Inherit;
			Controls.Add(linkLabel);
			Controls.Add(imageStrip);
			Controls.Add(descriptionLabel);
			LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			LookAndFeel.UseDefaultLookAndFeel = false;
			Name = StringTable.Get(17476);
			Size = new Size(457, 39);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
