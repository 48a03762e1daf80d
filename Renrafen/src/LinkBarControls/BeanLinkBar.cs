using BeanEvents;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using StringResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LinkBarControls
{
    internal class BeanLinkBar
        : XtraUserControl
    {
        private BeanEventHandler mBeanSelected;
        private IContainer components;

        public BeanLinkBar()
        {
            components = null;
            InitializeComponent();
        }


        #region 属性

        /// <summary>
        /// 值
        /// </summary>
        public string SelectedValue()
        {
            // The selected label is the one that is disabled, so the value comes from the first
            // disabled label. With no selection this returns an empty string.
            LinkLabel mC = null;
            foreach (var mCTemp in Controls)
            {
                if (mCTemp == null || !(mCTemp is LinkLabel)) continue;
                mC = mCTemp as LinkLabel;
                if (mC.Enabled == false)
                {
                    Bean mBean = mC.Tag as Bean;
                    if (mBean != null)
                    {
                        return mBean.Value;
                    }
                }
            }

            return string.Empty;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="mLstBd">数据列表</param>
        /// <param name="mDefaultBd">默认值</param>
        public void BuildLinks(IList<Bean> mLstBd, Bean mDefaultBd)
        {
            // An empty or null list leaves the bar with no links and raises no selection event.
            Controls.Clear();
            if (mLstBd == null || mLstBd.Count <= 0) return;
            int mLocationX = 3;
            int mLocationY = 5;
            LinkLabel mLklTemp = null;
            LinkLabel mLklSelect = null;
            for (int mIntLop = 0; mIntLop < mLstBd.Count; mIntLop++)
            {
                // Null items get no label. If every item is null, the width stays unchanged and
                // nothing is selected.
                if (mLstBd[mIntLop] == null) continue;
                mLklTemp = new LinkLabel();
                mLklTemp.Text = mLstBd[mIntLop].Name;
                mLklTemp.Tag = mLstBd[mIntLop];
                mLklTemp.AutoSize = true;
                mLklTemp.DisabledLinkColor = Color.Black;
                mLklTemp.LinkBehavior = LinkBehavior.HoverUnderline;
                mLklTemp.Click += OnLabelClick;
                Controls.Add(mLklTemp);
                mLklTemp.Top = mLocationY;
                mLklTemp.Left = mLocationX;

                // The first label is the fallback selection. A later label whose Value equals the
                // default's Value replaces it, and the last such label wins.
                if (mLklSelect == null)
                {
                    mLklSelect = mLklTemp;
                }
                if (mDefaultBd != null && mLstBd[mIntLop].Value == mDefaultBd.Value)
                {
                    mLklSelect = mLklTemp;
                }

                // Each label starts 10 px after the previous one's right edge. For widths 40 and
                // 60, the lefts are 3 and 53, and the bar's width becomes 53 + 60 + 10 = 123.
                mLocationX += mLklTemp.Width + 10;
            }
            if (mLklTemp != null)
            {
                Width = mLklTemp.Left + mLklTemp.Width + 10;
            }

            // This raises the selection event for the initial choice.
            SetLabelSelected(mLklSelect);
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="mDefaultBd"></param>
        public void SelectBean(Bean mDefaultBd)
        {
            if (mDefaultBd == null) return;

            LinkLabel mLklSelect = null;
            LinkLabel mLklTemp = null;
            foreach (var mCTemp in Controls)
            {
                if (mCTemp == null || !(mCTemp is LinkLabel)) continue;
                mLklTemp = mCTemp as LinkLabel;
                Bean mBean = mLklTemp.Tag as Bean;
                if (mBean == null) continue;
                // Every label whose Value matches is disabled, and the last one is reported. If
                // none match, all labels are re-enabled and no event is raised.
                if (mBean.Value == mDefaultBd.Value)
                {
                    mLklTemp.Enabled = false;
                    mLklSelect = mLklTemp;
                }
                else
                {
                    mLklTemp.Enabled = true;
                }
            }
            if (mLklSelect != null)
            {
                SetLabelValueByText(mLklSelect);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 修改选中的标签。变更状态，以及变更值
        /// </summary>
        /// <param name="mLabel">选中的标签</param>
        private void SetLabelSelected(LinkLabel mLabel)
        {
            LinkLabel mLklTemp = null;
            foreach (var itemTemp in Controls)
            {
                if (itemTemp == null || !(itemTemp is LinkLabel)) continue;
                mLklTemp = itemTemp as LinkLabel;
                // Disabling the chosen label marks it as selected and stops it taking further
                // clicks. Re-clicking the current choice therefore raises no event.
                if (mLklTemp == mLabel)
                {
                    mLklTemp.Enabled = false;
                }
                else
                {
                    mLklTemp.Enabled = true;
                }
            }
            SetLabelValueByText(mLabel);
        }

        /// <summary>
        /// 标签被点击
        /// </summary>
        /// <param name="mSender"></param>
        /// <param name="mEventArg"></param>
        private void OnLabelClick(object mSender, EventArgs mEventArg)
        {
            LinkLabel mLkl = mSender as LinkLabel;
            if (mLkl != null)
            {
                SetLabelSelected(mLkl);
            }
        }

        /// <summary>
        /// 修改选项值
        /// </summary>
        /// <param name="mLkl"></param>
        private void SetLabelValueByText(LinkLabel mLkl)
        {
            if (mLkl != null)
            {
                // Handlers run synchronously and get the label's Tag as a Bean.
                Bean mBd = mLkl.Tag as Bean;
                if (mBeanSelected != null)
                {
                    mBeanSelected(this, mBd);
                }
            }
        }
        
        /// <summary>
        /// 值变化
        /// </summary>
        public void AddBeanSelected(BeanEventHandler mHandler)
        {
            mBeanSelected += mHandler;
        }

        /// <summary>
        /// 值变化
        /// </summary>
        public void RemoveBeanSelected(BeanEventHandler mHandler)
        {
            mBeanSelected -= mHandler;
        }

        #endregion

        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && ((components != null)))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtlTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "CtlTab";
            this.Size = new System.Drawing.Size(439, 21);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
