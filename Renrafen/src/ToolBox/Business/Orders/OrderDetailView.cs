using DevExpress.XtraEditors;
using OrderPresenter;
using Renrafen.ToolBox.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Views.Notice;

namespace ToolBox.Business.Orders
{
	internal class OrderDetailView : XtraForm
	{
		private IContainer components;

		private LabelControl titleLabel;

		private MemoEdit contentMemo;

		private SimpleButton orderButton;

		private SimpleButton cancelButton;

		private NoticeView notice;

		private IOrderPresenter navigator;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OrderDetailView));
			this.titleLabel = new LabelControl();
			this.contentMemo = new MemoEdit();
			this.orderButton = new SimpleButton();
			this.cancelButton = new SimpleButton();
			((ISupportInitialize)this.contentMemo.Properties).BeginInit();
			base.SuspendLayout();
			this.titleLabel.Appearance.Font = new Font(StringResources.StringTable.s3p17td4mM(106), 9f, FontStyle.Bold);
			this.titleLabel.Appearance.Options.UseFont = true;
			this.titleLabel.Location = new Point(7, 11);
			this.titleLabel.Name = StringResources.StringTable.s3p17td4mM(14038);
			this.titleLabel.Size = new Size(26, 14);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = StringResources.StringTable.s3p17td4mM(14058);
			this.contentMemo.EditValue = "";
			this.contentMemo.Location = new Point(4, 31);
			this.contentMemo.Name = StringResources.StringTable.s3p17td4mM(14066);
			this.contentMemo.Properties.AcceptsTab = true;
			this.contentMemo.Properties.ReadOnly = true;
			this.contentMemo.Size = new Size(372, 159);
			this.contentMemo.TabIndex = 1;
			this.orderButton.Location = new Point(201, 200);
			this.orderButton.Name = StringResources.StringTable.s3p17td4mM(484);
			this.orderButton.Size = new Size(93, 23);
			this.orderButton.TabIndex = 2;
			this.orderButton.Text = "立即下单";
			this.orderButton.Click += new EventHandler(this.OrderButton_Click);
			this.cancelButton.Location = new Point(300, 200);
			this.cancelButton.Name = StringResources.StringTable.s3p17td4mM(694);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "取消";
			this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(381, 234);
			base.Controls.Add(this.contentMemo);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.orderButton);
			base.Controls.Add(this.titleLabel);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject(StringResources.StringTable.s3p17td4mM(5016));
			base.MaximizeBox = false;
			this.MaximumSize = new Size(500, 400);
			base.MinimizeBox = false;
			base.Name = StringResources.StringTable.s3p17td4mM(14118);
			base.Padding = new System.Windows.Forms.Padding(3);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "转圈圈，少等待！";
			base.Load += new EventHandler(this.OrderDetailView_Load);
			((ISupportInitialize)this.contentMemo.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void OrderButton_Click(object sender, EventArgs e)
		{
			// With no notice shown yet, the button only closes; otherwise a navigator must already
			// be set.
			if (this.notice != null)
			{
				this.GetNavigator().OnOpenOrderUrl(this.notice.GetSortOrder());
			}
			base.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		public IOrderPresenter GetNavigator()
		{
			return this.navigator;
		}

		public void SetNavigator(IOrderPresenter presenter)
		{
			this.navigator = presenter;
		}

		public void ShowOrder(NoticeView notice)
		{
			// A null notice shows nothing.
			if (notice == null)
			{
				return;
			}
			this.notice = notice;
			this.titleLabel.Text = notice.Title;
			this.contentMemo.Text = notice.GetSubtitle();
			// Both captions are re-chosen on every call, so a reused form does not keep earlier
			// text.
			if (this.titleLabel.Text.IndexOf("[首页警告]") >= 0)
			{
				this.cancelButton.Text = "[首页警告]";
			}
			else
			{
				this.cancelButton.Text = "取消";
			}
			if (this.titleLabel.Text.IndexOf("系统关闭") >= 0)
			{
				this.orderButton.Text = "查看订单";
			}
			else
			{
				this.orderButton.Text = "立即下单";
			}
			// Exceptions from the modal dialog are discarded.
			try
			{
				base.ShowDialog();
			}
			catch
			{
			}
		}

		private void OrderDetailView_Load(object sender, EventArgs e)
		{
			this.orderButton.Select();
			this.orderButton.Focus();
		}

		public OrderDetailView()
		{
			this.components = null;
			this.notice = null;
			this.InitializeComponent();
			// Set after InitializeComponent, so it replaces the resource icon.
			base.Icon = ToolServer.ToolBoxIcon;
		}
	}
}
