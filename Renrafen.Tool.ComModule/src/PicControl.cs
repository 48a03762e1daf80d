using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.Tool.ComModule.Commom
{
    /// <summary>
    /// 图片控件：一张图，上方删除，下方“设为主图”与左移、右移链接
    /// </summary>
    public class PicControl : UserControl
    {
        public delegate void picDelClickHandle(object sender, EventArgs e);
        public delegate void picClickHandle(object sender, EventArgs e);
        public delegate void linkClickHandle(object sender, EventArgs e);
        public delegate void linkLeftClickHandle(object sender, EventArgs e);
        public delegate void linkRightClickHandle(object sender, EventArgs e);

        /// <summary>删除图片（sender为删除按钮，其Parent为本控件）</summary>
        public event picDelClickHandle UserControlpicDelClicked;
        /// <summary>点击图片（sender为图片框）</summary>
        public event picClickHandle UserControlpicClicked;
        /// <summary>设为主图（sender为链接，其Parent为本控件）</summary>
        public event linkClickHandle linkClicked;
        public event linkLeftClickHandle linkleftClicked;
        public event linkRightClickHandle linkRightClicked;

        private PictureBox picBox = new PictureBox();
        private PictureBox picDel = new PictureBox();
        private LinkLabel lkbMain = new LinkLabel();
        private LinkLabel lkbLeft = new LinkLabel();
        private LinkLabel lkbRight = new LinkLabel();

        public PicControl()
        {
            picBox.BorderStyle = BorderStyle.FixedSingle;
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            picBox.Cursor = Cursors.Hand;
            picBox.WaitOnLoad = true;
            picBox.Location = new Point(0, 18);
            picBox.Click += (s, e) => { if (UserControlpicClicked != null) UserControlpicClicked(s, e); };

            picDel.Size = new Size(16, 16);
            picDel.BackColor = Color.IndianRed;
            picDel.Cursor = Cursors.Hand;
            picDel.Click += (s, e) => { if (UserControlpicDelClicked != null) UserControlpicDelClicked(s, e); };

            lkbMain.Text = "设为主图";
            lkbLeft.Text = "←";
            lkbRight.Text = "→";
            lkbMain.AutoSize = lkbLeft.AutoSize = lkbRight.AutoSize = true;
            lkbMain.Visible = lkbLeft.Visible = lkbRight.Visible = false;
            lkbMain.LinkClicked += (s, e) => { if (linkClicked != null) linkClicked(s, e); };
            lkbLeft.LinkClicked += (s, e) => { if (linkleftClicked != null) linkleftClicked(s, e); };
            lkbRight.LinkClicked += (s, e) => { if (linkRightClicked != null) linkRightClicked(s, e); };

            Controls.AddRange(new Control[] { picBox, picDel, lkbMain, lkbLeft, lkbRight });
            SetWidth(160);
            SetHeight(160);
        }

        public void SetWidth(int width)
        {
            picBox.Width = width;
            Width = width;
            picDel.Location = new Point(width - picDel.Width, 0);
            lkbLeft.Location = new Point(0, 0);
            lkbRight.Location = new Point(24, 0);
            lkbMain.Location = new Point(48, 0);
        }

        public void SetHeight(int height)
        {
            picBox.Height = height;
            Height = height + picBox.Top;
        }

        public void SetLinkVisible(bool visible)
        {
            lkbMain.Visible = lkbLeft.Visible = lkbRight.Visible = visible;
        }

        /// <summary>图片的路径或网址（打不开的图片显示为错误图）</summary>
        public string GetImg()
        {
            return picBox.ImageLocation;
        }

        public void SetImg(string img)
        {
            try
            {
                picBox.ImageLocation = img;
            }
            catch (Exception)
            {
                picBox.Image = picBox.ErrorImage;
            }
        }
    }
}
