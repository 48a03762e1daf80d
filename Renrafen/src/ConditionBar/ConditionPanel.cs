#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Conditions.Controls;
using ConditionDelegates;
using DevExpress.XtraEditors;
using ListConditionCallbacks;
using Renrafen.ToolBox.ViewEntity;

#endregion

namespace ConditionBar
{
    /// <summary>
    /// 排序条件设置控件
    /// </summary>
    internal class ConditionPanel : XtraUserControl
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        private HyperLinkEdit hyperLinkEdit1;

        /// <summary>
        /// 初始化排序设置控件对象实例
        /// </summary>
        public ConditionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 条件变更事件
        /// </summary>
        public event ListConditionHandler SelectChanged;

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperLinkEdit1.EditValue = "清空条件";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(351, -1);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.hyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hyperLinkEdit1.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hyperLinkEdit1.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.hyperLinkEdit1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.hyperLinkEdit1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.hyperLinkEdit1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hyperLinkEdit1.Properties.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Click += new System.EventHandler(this.Clear_Click);
            this.hyperLinkEdit1.Size = new System.Drawing.Size(83, 19);
            this.hyperLinkEdit1.TabIndex = 0;
            // 
            // ConditionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.hyperLinkEdit1);
            this.Name = "ConditionPanel";
            this.Size = new System.Drawing.Size(439, 21);
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region 实习方法

        /// <summary>
        /// 触发条件变更事件
        /// </summary>
        private void OnSelectChanged()
        {
            IList<ConditionItems.ConditionItem> arr = GetConditionList();
            if (SelectChanged != null)
            {
                SelectChanged(arr);
            }
        }

        /// <summary>
        /// 获取条件集合
        /// </summary>
        /// <returns></returns>
        public IList<ConditionItems.ConditionItem> GetConditionList()
        {
            IList<ConditionItems.ConditionItem> arr = new List<ConditionItems.ConditionItem>();
            foreach (Control con in this.Controls)
            {
                if (con is ConditionEditor)
                {
                    arr.Add((con as ConditionEditor).GetCurrentItem());
                }
            }

            return arr;
        }

        /// <summary>
        /// 根据某种条件类型获取某种条件项,若没有则新建一个
        /// </summary>
        /// <param name="conditionType"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        private ConditionEditor GetSelectItem(ConditionTypeEnum conditionType, out bool isNew)
        {
            isNew = false;
            foreach (Control con in this.Controls)
            {
                if (con is ConditionEditor)
                {
                    if ((con as ConditionEditor).GetConditionType() == conditionType)
                    {
                        return con as ConditionEditor;
                    }
                }
            }

            isNew = true;
            return new ConditionEditor();
        }

        /// <summary>
        /// 清空所有的设置条件
        /// </summary>
        private void Clear()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ConditionEditor)
                {
                    this.Controls.Remove(this.Controls[i]);
                    i--;
                }
            }

            UpdateLocation();
            OnSelectChanged();
        }

        /// <summary>
        /// 删除某一条件类型的条件
        /// </summary>
        /// <param name="conditionType"></param>
        private void RemoveSelectItem(ConditionTypeEnum conditionType)
        {
            ConditionEditor rectItem = null;
            foreach (Control con in this.Controls)
            {
                if (con is ConditionEditor)
                {
                    ConditionEditor selectItem = con as ConditionEditor;
                    if (selectItem.GetConditionType() == conditionType)
                    {
                        rectItem = selectItem;
                        break;
                    }
                }
            }
            if (rectItem != null)
            {
                this.Controls.Remove(rectItem);
                UpdateLocation();
                OnSelectChanged();
            }
        }

        /// <summary>
        /// 更新位置
        /// </summary>
        private void UpdateLocation()
        {
            int left = 3;
            int top = 0;

            ConditionEditor selectItem = null;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ConditionEditor)
                {
                    selectItem = this.Controls[i] as ConditionEditor;
                    selectItem.Left = left;
                    selectItem.Top = top;

                    left = left + selectItem.Width + 6;
                }
            }

            hyperLinkEdit1.Left = left;
            hyperLinkEdit1.Top = 5;

            left = left + hyperLinkEdit1.Width + 10;
            this.Width = left;
        }

        /// <summary>
        /// 将一个设置项加到选择控件上来
        /// </summary>
        /// <param name="con"></param>
        public void AddSelectItem(ConditionItems.ConditionItem con)
        {
            if (con == null)
                return;
            if (con.ConditionType == ConditionTypeEnum.None)
                throw new Exception("需指定一种排序方式。");

            if (string.IsNullOrEmpty(con.Value))
            {
                RemoveSelectItem(con.ConditionType);
            }
            else
            {
                bool isNew = false;
                ConditionEditor tempItem = GetSelectItem(con.ConditionType, out isNew);
                tempItem.SetLink(con);

                //新添加项
                if (isNew)
                {
                    tempItem.AddConditionChanged(new ConditionChangedHandler(tempItem_Close));
                    this.Controls.Add(tempItem);
                }

                UpdateLocation();
                OnSelectChanged();
            }
        }

        /// <summary>
        /// 条件控件关闭时
        /// </summary>
        /// <param name="e"></param>
        private void tempItem_Close(ConditionItems.ConditionItem e)
        {
            if (e != null)
            {
                RemoveSelectItem(e.ConditionType);
            }
        }

        /// <summary>
        /// 清空事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear_Click(object sender, EventArgs e)
        {
            Clear();
        }
        #endregion
    }
}
