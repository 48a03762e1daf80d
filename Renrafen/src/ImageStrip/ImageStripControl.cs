using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System;
using System.Linq;

namespace ImageStrip
{
    /// <summary>
    /// Lays out 16x16 pictures in one row and sizes its own width to fit them.
    /// </summary>
    class ImageStripControl : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ImageStripControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 填充图片
        /// </summary>
        public void AddImages(IList<Image> imageList)
        {
            // A null or empty list adds nothing and leaves the layout unchanged.
            if (imageList == null || imageList.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < imageList.Count; i++)
            {
                PictureEdit pictureEdit = new PictureEdit();
                pictureEdit.Image = imageList[i];
                pictureEdit.Properties.Appearance.BackColor = Color.Transparent;
                pictureEdit.Properties.Appearance.Options.UseBackColor = true;
                pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
                pictureEdit.Properties.ShowMenu = false;
                pictureEdit.Properties.PictureAlignment = ContentAlignment.MiddleCenter;
                // Batch pictures are clipped, while AddImage zooms to fit the 16x16 box.
                pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
                pictureEdit.Size = new Size(16, 16);
                this.Controls.Add(pictureEdit);
            }
            SetLocation();
        }
        public void AddImage(Image image)
        {
            if (image == null)
            {
                return;
            }
            PictureEdit pictureEdit = new PictureEdit();
            pictureEdit.Image = image;
            pictureEdit.Properties.Appearance.BackColor = Color.Transparent;
            pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
            pictureEdit.Size = new Size(16, 16);
            this.Controls.Add(pictureEdit);
            SetLocation();
        }

        private void SetLocation()
        {
            int x = 1;
            // Centers a 16-pixel picture vertically, e.g. height 40 gives y 12; controls shorter
            // than 16 pin it to 0.
            int y = this.Height / 2 - 8;
            if (y < 0)
            {
                y = 0;
            }
            PictureEdit pictureEdit = null;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is PictureEdit)
                {
                    pictureEdit = (PictureEdit)this.Controls[i];
                    pictureEdit.Left = x;
                    pictureEdit.Top = y;
                    // Each picture takes its width plus a 2-pixel gap.
                    x += pictureEdit.Width + 2;
                }
            }
            // With three pictures x ends at 1+18*3 = 55. Setting Width raises SizeChanged, which
            // runs this again, but the width no longer changes, so it stops there.
            this.Width = x;
        }

        private void My_userControl_SizeChanged(object sender, EventArgs e)
        {
            SetLocation();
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
            this.SuspendLayout();
            // 
            // My_userControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "My_userControl";
            this.Size = new System.Drawing.Size(99, 16);
            this.SizeChanged += new System.EventHandler(this.My_userControl_SizeChanged);
            this.ResumeLayout(false);

        }
    }
}
