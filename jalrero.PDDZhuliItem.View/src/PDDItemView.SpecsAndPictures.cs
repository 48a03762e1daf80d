using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using Renrafen.Tool.ComModule.Commom;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.DbEntity;
using System.Collections;

namespace jalrero.PDDZhuliItem.View
{
    	/// <summary>
	/// PDD商品发布 
	/// </summary>
    public partial class PDDItemView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 初始化DGV
        /// </summary>
        private void InitDGV()
        {
            this.dgvSellPro.Columns.Clear();
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "规格一",
                HeaderText = "规格一",
                Width = 80,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "规格二",
                HeaderText = "规格二",
                Width = 80,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "库存",
                HeaderText = "库存",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "团购价",
                HeaderText = "团购价",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "单买价",
                HeaderText = "单买价",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "商家编码",
                HeaderText = "商家编码",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            dgvSellPro.Columns.Add(new DataGridViewImageColumn()
            {
                Name = "sku图",
                HeaderText = "sku图",
                Width = 80,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Image = global::jalrero.PDDZhuliItem.View.Properties.Resources.加号
            });
            dgvSellPro.Columns.Add(new DataGridViewCheckBoxColumn()
            {
                Name = "是否上架",
                HeaderText = "是否上架",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
            });
        }

        /// <summary>
        /// 规格类型 二粒度规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbTwoSpec_CheckedChanged(object sender, EventArgs e)
        {
            flpFirstSpec.Visible = true;
            flpSecondSpec.Visible = true;
            dgvSellPro.Columns["规格一"].Visible = true;
            dgvSellPro.Columns["规格二"].Visible = true;
            bool flag = false;
            foreach (Control btn in flpSecondSpec.Controls)
            {
                TextBox btnTmp = btn as TextBox;
                if (btnTmp != null)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                dgvSellPro.Rows.Clear();
            }


        }

        /// <summary>
        /// 规格类型 一粒度规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbOneSpec_CheckedChanged(object sender, EventArgs e)
        {
            flpFirstSpec.Visible = true;
            flpSecondSpec.Visible = false;
            dgvSellPro.Columns["规格一"].Visible = true;
            dgvSellPro.Columns["规格二"].Visible = false;
            for (int i = flpSecondSpec.Controls.Count - 1; i > 0; i--)
            {
                TextBox btns = flpSecondSpec.Controls[i] as TextBox;
                if (btns != null)
                {
                    flpSecondSpec.Controls.Remove(flpSecondSpec.Controls[i]);
                }
            }
            #region
            for (int i = dgvSellPro.Rows.Count - 1; i > 0; i--)
            {
                if (i != 0)
                {
                    dgvSellPro.Rows.Remove(dgvSellPro.Rows[i]);
                }
            }
            #endregion

            dgvSellPro.Rows.Clear();
            txbDic.Clear();

            foreach (Control btn in flpFirstSpec.Controls)
            {
                TextBox txb = btn as TextBox;
                if (txb != null)
                {
                    txbDic[DataConvert.ToString(txb.Tag)] = txb.Text;
                    int index = dgvSellPro.Rows.Add();
                    dgvSellPro.Rows[index].Cells["规格一"].Tag = txb.Tag;
                    dgvSellPro.Rows[index].Cells["规格一"].Value = txb.Text;
                    dgvSellPro.Rows[index].Cells["是否上架"].Value = true;
                }
            }
        }

        /// <summary>
        /// 规格类型 无规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNoSpec_CheckedChanged(object sender, EventArgs e)
        {
            flpFirstSpec.Visible = false;
            flpSecondSpec.Visible = false;
            dgvSellPro.Columns["规格一"].Visible = false;
            dgvSellPro.Columns["规格二"].Visible = false;
            for (int i = flpFirstSpec.Controls.Count - 1; i > 0; i--)
            {
                TextBox btns = flpFirstSpec.Controls[i] as TextBox;
                if (btns != null)
                {
                    flpFirstSpec.Controls.Remove(flpFirstSpec.Controls[i]);
                }
            }
            for (int i = flpSecondSpec.Controls.Count - 1; i > 0; i--)
            {
                TextBox btns = flpSecondSpec.Controls[i] as TextBox;
                if (btns != null)
                {
                    flpSecondSpec.Controls.Remove(flpSecondSpec.Controls[i]);
                }
            }
            this.txbDic.Clear();
            this.dgvSellPro.Rows.Clear();
            dgvSellPro.Rows.Add();
        }

        /// <summary>
        /// 新增1规格按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSpec1_Click(object sender, EventArgs e)
        {
            TextBox txb = new TextBox();
            txb.Width = 113;
            txb.Tag = "spec1" + num;
            num++;
            txb.TextChanged += new EventHandler(txb_TextChanged);
            this.flpFirstSpec.Controls.Add(txb);
        }

        /// <summary>
        /// 规格新增2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSpec2_Click(object sender, EventArgs e)
        {
            TextBox txb = new TextBox();
            txb.Tag = "spec2" + num;
            txb.Width = 113;
            num++;
            txb.TextChanged += new EventHandler(txb_TextChanged);
            this.flpSecondSpec.Controls.Add(txb);
        }

        /// <summary>
        /// 初始化规格下拉菜单
        /// </summary>
        private void InitSpecCmb()
        {
            string spec = ConfigData.GetSysConfig("AppConfig", "PDD", "specValue", "");
            if (string.IsNullOrEmpty(spec))
            {
                spec = "口味,款式,颜色,尺码,尺寸,容量,器型,花型,香型,功效,型号,套餐,运营商,材质,成份,版本,色号,货号,类别,属性,适用年龄,重量,适用人群,组合,品类,度数";
            }
            IList<Bean> specValueList = new List<Bean>();
            Bean defaultBean = new Bean();
            defaultBean.Name = "未选择";
            defaultBean.Value = "未选择";
            specValueList.Add(defaultBean);
            foreach (var item in spec.Split(','))
            {
                if (!string.IsNullOrEmpty(item))
                {
                    Bean bean = new Bean();
                    bean.Name = item;
                    bean.Value = item;
                    specValueList.Add(bean);
                }
            }

            this.cmbFirstSpec.DataSource = specValueList;
            this.cmbFirstSpec.DisplayMember = "Name";
            this.cmbFirstSpec.ValueMember = "Value";
            {
                IList<Bean> specValueList1 = new List<Bean>();
                Bean defaultBean1 = new Bean();
                defaultBean1.Name = "未选择";
                defaultBean1.Value = "未选择";
                specValueList1.Add(defaultBean1);
                foreach (var item in spec.Split(','))
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        Bean bean = new Bean();
                        bean.Name = item;
                        bean.Value = item;
                        specValueList1.Add(bean);
                    }
                }

                this.cmbSecondSpec.DataSource = specValueList1;
                this.cmbSecondSpec.DisplayMember = "Name";
                this.cmbSecondSpec.ValueMember = "Value";
            }
        }

        /// <summary>
        /// 新增轮播大图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnADDlunbo_Click(object sender, EventArgs e)
        {
            PicControl picControl = new PicControl();
            if (_item.IsNewLunbo)
            {
                picControl.SetWidth(160);
                picControl.SetHeight(160);
            }
            else
            {
                picControl.SetWidth(160);
                picControl.SetHeight(100);
            }
            picControl.UserControlpicDelClicked += new PicControl.picDelClickHandle(picControl_UserControlpicDelClicked);
            picControl.UserControlpicClicked += new PicControl.picClickHandle(picBoxLunbo_Click);
            picControl.linkClicked += new PicControl.linkClickHandle(link_click);
            picControl.linkleftClicked += new PicControl.linkLeftClickHandle(leftClick);
            picControl.linkRightClicked += new PicControl.linkRightClickHandle(rightClick);
            picControl.SetLinkVisible(true);
            this.flpLunbo.Controls.Add(picControl);
        }

        /// <summary>
        /// 轮播大图移除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picControl_UserControlpicDelClicked(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic != null)
            {
                pic.Parent.Parent.Controls.Remove(pic.Parent);
            }
        }

        /// <summary>
        /// 左移图片控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void leftClick(object sender, EventArgs e)
        {
            LinkLabel txb = sender as LinkLabel;
            if (txb != null)
            {
                PicControl pic = txb.Parent as PicControl;
                if (pic != null)
                {
                    pic.GetImg();
                    FlowLayoutPanel flp = pic.Parent as FlowLayoutPanel;
                    if (flp != null)
                    {
                        PicControl preTmp = null;
                        foreach (var item in flp.Controls)
                        {
                            PicControl picTmp = item as PicControl;
                            if (picTmp != null)
                            {
                                if (picTmp == pic)
                                {
                                    if (preTmp != null)
                                    {
                                        string ts = picTmp.GetImg();
                                        picTmp.SetImg(preTmp.GetImg());
                                        preTmp.SetImg(ts);
                                    }
                                }
                                else
                                {
                                    preTmp = picTmp;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 右移图片控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void rightClick(object sender, EventArgs e)
        {
            LinkLabel txb = sender as LinkLabel;
            if (txb != null)
            {
                PicControl pic = txb.Parent as PicControl;
                if (pic != null)
                {
                    pic.GetImg();
                    FlowLayoutPanel flp = pic.Parent as FlowLayoutPanel;
                    if (flp != null)
                    {
                        bool chooseFlag = false;
                        foreach (var item in flp.Controls)
                        {
                            PicControl picTmp = item as PicControl;
                            if (picTmp != null)
                            {
                                if (picTmp == pic)
                                {
                                    chooseFlag = true;
                                }
                                else
                                {
                                    if (chooseFlag)
                                    {
                                        string ts = picTmp.GetImg();
                                        picTmp.SetImg(pic.GetImg());
                                        pic.SetImg(ts);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 主图上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picBox_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                OpenFileDialog ofdSelect = new OpenFileDialog();
                ofdSelect.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofdSelect.ShowDialog() == DialogResult.OK && File.Exists(ofdSelect.FileName))
                {
                    string path = ofdSelect.FileName;
                    pictureBox.ImageLocation = path;
                }
            }
        }

        /// <summary>
        /// 轮播大图上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picBoxLunbo_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                OpenFileDialog ofdSelect = new OpenFileDialog();
                ofdSelect.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofdSelect.ShowDialog() == DialogResult.OK && File.Exists(ofdSelect.FileName))
                {
                    bool changeFlag = false;
                    Image img = Image.FromFile(ofdSelect.FileName);
                    FileInfo info = new FileInfo(ofdSelect.FileName);
                    if (info != null && info.Length > 1024 * 1000)
                    {
                        changeFlag = true;
                    }
                    if (img.Width < 480)
                    {
                        changeFlag = true;
                    }
                    if (img.Height < 480)
                    {
                        changeFlag = true;
                    }
                    if (img.Width != img.Height)
                    {
                        changeFlag = true;
                    }
                    if (changeFlag)
                    {
                        string imgPath = AppConfig.CurrentDomainDirectory + "downloadPic" + Path.DirectorySeparatorChar;
                        if (!string.IsNullOrEmpty(_item.picPath))
                        {
                            imgPath = _item.picPath + Path.DirectorySeparatorChar;
                        }
                        int max = 0;
                        if (img.Height > img.Width)
                        {
                            max = img.Height;
                        }
                        else
                        {
                            max = img.Width;
                        }
                        if (max < 480)
                        {
                            max = 480;
                        }
                        string destImg1 = imgPath + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg";
                        _changePicSize.ChangePicSizeSquare(max, ofdSelect.FileName, destImg1);
                        pictureBox.ImageLocation = destImg1;
                    }
                    else
                    {
                        string imgPath = AppConfig.CurrentDomainDirectory + "downloadPic" + Path.DirectorySeparatorChar;
                        if (!string.IsNullOrEmpty(_item.picPath))
                        {
                            imgPath = _item.picPath + Path.DirectorySeparatorChar;
                        }
                        string copyPath = imgPath + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + "copyimg.jpg";

                        if (!Directory.Exists(imgPath.TrimEnd(Path.DirectorySeparatorChar)))
                        {
                            Directory.CreateDirectory(imgPath.TrimEnd(Path.DirectorySeparatorChar));
                        }
                        File.Copy(ofdSelect.FileName, copyPath, true);
                        if (File.Exists(copyPath))
                        {
                            pictureBox.ImageLocation = copyPath;
                        }
                        else
                        {
                            pictureBox.ImageLocation = ofdSelect.FileName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 详情上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picBoxXiangqing_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                OpenFileDialog ofdSelect = new OpenFileDialog();
                ofdSelect.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofdSelect.ShowDialog() == DialogResult.OK && File.Exists(ofdSelect.FileName))
                {
                    Image img = Image.FromFile(ofdSelect.FileName);
                    FileInfo info = new FileInfo(ofdSelect.FileName);
                    if (info != null && info.Length > 1024 * 1000)
                    {
                        XtraMessageBox.Show("上传的图片大小为" + info.Length / 1024 + "k, 要求图片大小应该为小于1M");
                        return;
                    }
                    if (img.Width < 480 || img.Width > 1200)
                    {
                        XtraMessageBox.Show("上传的图片宽为" + img.Width + "px, 图片宽度应处于480~1200px之间");
                        return;
                    }
                    if (img.Height > 1500)
                    {
                        XtraMessageBox.Show("上传的图片高为" + img.Height + "px, 图片高度应处于0-1500px之间");
                        return;
                    }
                    string path = ofdSelect.FileName;
                    pictureBox.ImageLocation = path;
                }
            }
        }

        /// <summary>
        /// 商品主图上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picImgBox_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                OpenFileDialog ofdSelect = new OpenFileDialog();
                ofdSelect.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofdSelect.ShowDialog() == DialogResult.OK && File.Exists(ofdSelect.FileName))
                {
                    bool changeFlag = false;
                    Image img = Image.FromFile(ofdSelect.FileName);
                    FileInfo info = new FileInfo(ofdSelect.FileName);
                    if (info != null && info.Length > 1024 * 100)
                    {
                        changeFlag = true;
                    }
                    if (img.Width != 750)
                    {
                        changeFlag = true;
                    }
                    if (img.Height != 352)
                    {
                        changeFlag = true;
                    }
                    if (changeFlag)
                    {
                        string imgPath = AppConfig.CurrentDomainDirectory + "downloadPic" + Path.DirectorySeparatorChar;
                        if (!string.IsNullOrEmpty(_item.picPath))
                        {
                            imgPath = _item.picPath + Path.DirectorySeparatorChar;
                        }
                        string copyPath = imgPath + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + "copyimg.jpg";

                        if (!Directory.Exists(imgPath.TrimEnd(Path.DirectorySeparatorChar)))
                        {
                            Directory.CreateDirectory(imgPath.TrimEnd(Path.DirectorySeparatorChar));
                        }
                        File.Copy(ofdSelect.FileName, copyPath, true);
                        if (File.Exists(copyPath))
                        {
                            string destImg = imgPath + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + "img.jpg";
                            imageUtil.MakeThumbnail(copyPath, destImg, 750, 352, 102400, "H");
                            string destImg1 = imgPath + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg";
                            _changePicSize.ChangePicSizeRectangle(750, 352, destImg, destImg1);
                            pictureBox.ImageLocation = destImg1;
                        }
                    }
                    else
                    {
                        string path = ofdSelect.FileName;
                        pictureBox.ImageLocation = path;
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝到主图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void link_click(object sender, EventArgs e)
        {
            LinkLabel txb = sender as LinkLabel;
            if (txb != null)
            {
                PicControl pic = txb.Parent as PicControl;
                if (pic != null)
                {
                    string lunboImg = pic.GetImg();
                    if (File.Exists(lunboImg))
                    {
                        {
                            string newImgpath = GetTranImg(lunboImg);
                            if (!_imgList.Contains(this.picBoxImg.ImageLocation))
                            {
                                _imgList.Add(this.picBoxImg.ImageLocation);
                            }
                            if (!_imgList.Contains(newImgpath))
                            {
                                _imgList.Add(this.picBoxImg.ImageLocation);
                            }
                            this.picBoxImg.ImageLocation = newImgpath;
                        }
                    }
                    else if (!string.IsNullOrEmpty(lunboImg) && lunboImg.IndexOf("http") >= 0)
                    {
                        string imgPath = AppConfig.CurrentDomainDirectory + "downloadPic" + Path.DirectorySeparatorChar;
                        if (!string.IsNullOrEmpty(_item.picPath))
                        {
                            imgPath = _item.picPath + Path.DirectorySeparatorChar;
                        }
                        string transDate = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                        string fullPath = imgPath + transDate + "download.jpg";
                        bool ret = DoGetImage(lunboImg, fullPath);
                        if (ret)
                        {
                            {
                                string newImgpath = GetTranImg(fullPath);
                                if (!_imgList.Contains(this.picBoxImg.ImageLocation))
                                {
                                    _imgList.Add(this.picBoxImg.ImageLocation);
                                }
                                if (!_imgList.Contains(newImgpath))
                                {
                                    _imgList.Add(this.picBoxImg.ImageLocation);
                                }
                                this.picBoxImg.ImageLocation = newImgpath;
                                if (!_imgList.Contains(fullPath))
                                {
                                    _imgList.Add(fullPath);
                                }
                            }
                        }
                    }
                }
                DialogResult dr = XtraMessageBox.Show("是否同时将该图设置为主轮播图?", "操作提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }

                pic.GetImg();
                FlowLayoutPanel flp = pic.Parent as FlowLayoutPanel;
                if (flp != null)
                {
                    foreach (var item in flp.Controls)
                    {
                        PicControl picTmp = item as PicControl;
                        if (picTmp != null)
                        {
                            string ts = picTmp.GetImg();
                            picTmp.SetImg(pic.GetImg());
                            pic.SetImg(ts);
                            break;
                        }
                    }
                }
            }
        }
        public bool DoGetImage(string url, string path)
        {
            ImageOperator op = new ImageOperator();
            op.DownLoadPicture(url, path, 3000, 5000);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 新增详情图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddXiangqing_Click(object sender, EventArgs e)
        {
            PicControl picControl = new PicControl();
            picControl.SetWidth(160);
            picControl.SetHeight(240);
            picControl.UserControlpicDelClicked += new PicControl.picDelClickHandle(picControl_UserControlpicDelClicked);
            picControl.UserControlpicClicked += new PicControl.picClickHandle(picBoxXiangqing_Click);
            this.flpXiangqing.Controls.Add(picControl);
        }

        /// <summary>
        /// 批量添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchAdd_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                if (!string.IsNullOrEmpty(txbNum.Text) && DataConvert.ToInt(txbNum.Text) > 0 || txbNum.Text == "0")
                {
                    row.Cells["库存"].Value = DataConvert.ToInt(txbNum.Text);
                }
                if (!string.IsNullOrEmpty(txbTeamPrice.Text) && DataConvert.ToDecimal(txbTeamPrice.Text) > 0 || txbTeamPrice.Text == "0")
                {
                    row.Cells["团购价"].Value = DataConvert.ToDecimal(txbTeamPrice.Text);
                }
                if (!string.IsNullOrEmpty(txbSinglePrice.Text) && DataConvert.ToDecimal(txbSinglePrice.Text) > 0 || txbSinglePrice.Text == "0")
                {
                    row.Cells["单买价"].Value = DataConvert.ToDecimal(txbSinglePrice.Text);
                }
            }
        }

        /// <summary>
        /// 规格选择值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txb_TextChanged(object sender, EventArgs e)
        {
            TextBox txb = sender as TextBox;
            if (txb != null)
            {
                if (!string.IsNullOrEmpty(DataConvert.ToString(txb.Tag)))
                {
                    if (DataConvert.ToString(txb.Tag).IndexOf("spec1") == 0)
                    {
                        if (!this.txbDic.ContainsKey(DataConvert.ToString(txb.Tag)))
                        {
                            txbDic[DataConvert.ToString(txb.Tag)] = txb.Text;
                            if (this.rdbOneSpec.Checked)
                            {
                                int index = dgvSellPro.Rows.Add();
                                dgvSellPro.Rows[index].Cells["规格一"].Tag = txb.Tag;
                                dgvSellPro.Rows[index].Cells["规格一"].Value = txb.Text;
                                dgvSellPro.Rows[index].Cells["是否上架"].Value = true;
                            }
                            else if (this.rdbTwoSpec.Checked)
                            {
                                foreach (var item in txbDic.Keys)
                                {
                                    if (item.IndexOf("spec2") == 0)
                                    {
                                        int index = dgvSellPro.Rows.Add();
                                        dgvSellPro.Rows[index].Cells["规格一"].Tag = txb.Tag;
                                        dgvSellPro.Rows[index].Cells["规格一"].Value = txb.Text;
                                        dgvSellPro.Rows[index].Cells["规格二"].Tag = item;
                                        dgvSellPro.Rows[index].Cells["规格二"].Value = txbDic[item];
                                        dgvSellPro.Rows[index].Cells["是否上架"].Value = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txb.Text))
                            {
                                foreach (DataGridViewRow item in dgvSellPro.Rows)
                                {
                                    if (DataConvert.ToString(item.Cells["规格一"].Tag) == DataConvert.ToString(txb.Tag))
                                    {
                                        item.Cells["规格一"].Value = txb.Text;
                                    }
                                }
                                txbDic[DataConvert.ToString(txb.Tag)] = txb.Text;
                            }
                            else
                            {
                                for (int i = dgvSellPro.Rows.Count - 1; i >= 0; i--)
                                {
                                    if (DataConvert.ToString(dgvSellPro.Rows[i].Cells["规格一"].Tag) == DataConvert.ToString(txb.Tag))
                                    {
                                        dgvSellPro.Rows.Remove(dgvSellPro.Rows[i]);
                                    }
                                }
                                txbDic.Remove(DataConvert.ToString(txb.Tag));
                            }


                        }
                    }
                    else if (DataConvert.ToString(txb.Tag).IndexOf("spec2") == 0)
                    {
                        if (!txbDic.ContainsKey(DataConvert.ToString(txb.Tag)))
                        {
                            txbDic[DataConvert.ToString(txb.Tag)] = txb.Text;
                            foreach (var item in txbDic.Keys)
                            {
                                if (item.IndexOf("spec1") == 0)
                                {
                                    int index = dgvSellPro.Rows.Add();
                                    dgvSellPro.Rows[index].Cells["规格一"].Tag = item;
                                    dgvSellPro.Rows[index].Cells["规格一"].Value = txbDic[item];
                                    dgvSellPro.Rows[index].Cells["规格二"].Tag = txb.Tag;
                                    dgvSellPro.Rows[index].Cells["规格二"].Value = txb.Text;
                                    dgvSellPro.Rows[index].Cells["是否上架"].Value = true;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txb.Text))
                            {
                                foreach (DataGridViewRow item in dgvSellPro.Rows)
                                {
                                    if (DataConvert.ToString(item.Cells["规格二"].Tag) == DataConvert.ToString(txb.Tag))
                                    {
                                        item.Cells["规格二"].Value = txb.Text;
                                    }
                                }
                                txbDic[DataConvert.ToString(txb.Tag)] = txb.Text;
                            }
                            else
                            {
                                for (int i = dgvSellPro.Rows.Count - 1; i >= 0; i--)
                                {
                                    if (DataConvert.ToString(dgvSellPro.Rows[i].Cells["规格二"].Tag) == DataConvert.ToString(txb.Tag))
                                    {
                                        dgvSellPro.Rows.Remove(dgvSellPro.Rows[i]);
                                    }
                                }
                                txbDic.Remove(DataConvert.ToString(txb.Tag));
                            }
                        }
                    }
                }
            }
        }
    }



}
