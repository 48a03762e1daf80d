using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TELBEVEL.Request;
using TELBEVEL.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Windows.Forms;

namespace ShopAuthorization
{
	/// <summary>
	/// 店铺管理功能，添加店铺视图
	/// </summary>
	internal class ShopEditForm2 : DevExpress.XtraEditors.XtraForm, ShopEditView.IShopEditView, Renrafen.ToolBox.Common.IViewBase
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="e"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool e)
		{
			if (e && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(e);
		}
		
		#region Windows 窗体设计器生成的代码
		
		private System.Windows.Forms.Label autoFetchHintLabel;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.LabelControl pasteTokenLabel;
		private DevExpress.XtraEditors.SimpleButton pasteTokenButton;
		private System.Windows.Forms.TextBox authLinkTextBox;
		private DevExpress.XtraEditors.SimpleButton refetchButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private Renrafen.ToolBox.Controls.RenrafenLabel authLinkLabel;
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.autoFetchHintLabel = new System.Windows.Forms.Label();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.pasteTokenLabel = new DevExpress.XtraEditors.LabelControl();
			this.pasteTokenButton = new DevExpress.XtraEditors.SimpleButton();
			this.authLinkTextBox = new System.Windows.Forms.TextBox();
			this.refetchButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.mainGroup = new DevExpress.XtraEditors.GroupControl();
			this.clearButton = new DevExpress.XtraEditors.SimpleButton();
			this.step2Label = new System.Windows.Forms.Label();
			this.step5Label = new System.Windows.Forms.Label();
			this.step4Label = new System.Windows.Forms.Label();
			this.step1Label = new System.Windows.Forms.Label();
			this.copyLinkLink = new System.Windows.Forms.LinkLabel();
			this.refetchTopLink = new System.Windows.Forms.LinkLabel();
			this.authLinkLabel = new Renrafen.ToolBox.Controls.RenrafenLabel();
			this.bottomLine = new DevExpress.XtraEditors.PictureEdit();
			this.accountLabel = new Renrafen.ToolBox.Controls.RenrafenLabel();
			this.shopNameLabel = new Renrafen.ToolBox.Controls.RenrafenLabel();
			this.accountEdit = new DevExpress.XtraEditors.TextEdit();
			this.shopNameEdit = new DevExpress.XtraEditors.TextEdit();
			this.step3Label = new DevExpress.XtraEditors.LabelControl();
			this.leaveLink = new System.Windows.Forms.LinkLabel();
			this.noExclusiveLinkCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.mainGroup)).BeginInit();
			this.mainGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bottomLine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shopNameEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.autoFetchHintLabel.AutoSize = true;
			this.autoFetchHintLabel.Location = new System.Drawing.Point(88, 211);
			this.autoFetchHintLabel.Name = "label1";
			this.autoFetchHintLabel.Size = new System.Drawing.Size(102, 14);
			this.autoFetchHintLabel.TabIndex = 58;
			this.autoFetchHintLabel.Text = "无需填写，系统将自动获取";
			// 
			// simpleButton2
			// 
			this.saveButton.Location = new System.Drawing.Point(267, 253);
			this.saveButton.Name = "simpleButton2";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 12;
			this.saveButton.Text = "保存(&S)";
			this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// label4
			// 
			this.pasteTokenLabel.Location = new System.Drawing.Point(309, 16);
			this.pasteTokenLabel.Name = "label4";
			this.pasteTokenLabel.Size = new System.Drawing.Size(115, 14);
			this.pasteTokenLabel.TabIndex = 54;
			this.pasteTokenLabel.Text = "粘贴AccessToken";
			// 
			// simpleButton8
			// 
			this.pasteTokenButton.Location = new System.Drawing.Point(196, 207);
			this.pasteTokenButton.Name = "simpleButton8";
			this.pasteTokenButton.Size = new System.Drawing.Size(108, 23);
			this.pasteTokenButton.TabIndex = 7;
			this.pasteTokenButton.Text = "粘贴Access Token(&V)";
			this.pasteTokenButton.Click += new System.EventHandler(this.PasteTokenButton_Click);
			// 
			// textBox2
			// 
			this.authLinkTextBox.Location = new System.Drawing.Point(84, 81);
			this.authLinkTextBox.Multiline = true;
			this.authLinkTextBox.Name = "textBox2";
			this.authLinkTextBox.PasswordChar = '*';
			this.authLinkTextBox.Size = new System.Drawing.Size(215, 120);
			this.authLinkTextBox.TabIndex = 3;
			// 
			// simpleButton4
			// 
			this.refetchButton.Location = new System.Drawing.Point(305, 127);
			this.refetchButton.Name = "simpleButton4";
			this.refetchButton.Size = new System.Drawing.Size(108, 23);
			this.refetchButton.TabIndex = 5;
			this.refetchButton.Text = "重新获取(&R)";
			this.refetchButton.Click += new System.EventHandler(this.RefetchButton_Click);
			// 
			// simpleButton11
			// 
			this.cancelButton.Location = new System.Drawing.Point(352, 253);
			this.cancelButton.Name = "simpleButton11";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "取消(&C)";
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// x1nSIKEENC
			// 
			this.mainGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.mainGroup.Controls.Add(this.clearButton);
			this.mainGroup.Controls.Add(this.step2Label);
			this.mainGroup.Controls.Add(this.step5Label);
			this.mainGroup.Controls.Add(this.step4Label);
			this.mainGroup.Controls.Add(this.step1Label);
			this.mainGroup.Controls.Add(this.copyLinkLink);
			this.mainGroup.Controls.Add(this.authLinkTextBox);
			this.mainGroup.Controls.Add(this.refetchTopLink);
			this.mainGroup.Controls.Add(this.authLinkLabel);
			this.mainGroup.Controls.Add(this.refetchButton);
			this.mainGroup.Controls.Add(this.pasteTokenButton);
			this.mainGroup.Controls.Add(this.autoFetchHintLabel);
			this.mainGroup.Controls.Add(this.pasteTokenLabel);
			this.mainGroup.Controls.Add(this.bottomLine);
			this.mainGroup.Controls.Add(this.accountLabel);
			this.mainGroup.Controls.Add(this.shopNameLabel);
			this.mainGroup.Controls.Add(this.accountEdit);
			this.mainGroup.Controls.Add(this.shopNameEdit);
			this.mainGroup.Controls.Add(this.step3Label);
			this.mainGroup.Location = new System.Drawing.Point(0, 0);
			this.mainGroup.Name = "x1nSIKEENC";
			this.mainGroup.Size = new System.Drawing.Size(432, 246);
			this.mainGroup.TabIndex = 14;
			// 
			// simpleButton1
			// 
			this.clearButton.Location = new System.Drawing.Point(324, 81);
			this.clearButton.Name = "simpleButton1";
			this.clearButton.Size = new System.Drawing.Size(89, 23);
			this.clearButton.TabIndex = 98;
			this.clearButton.Text = "清空";
			this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// label7
			// 
			this.step2Label.AutoSize = true;
			this.step2Label.Location = new System.Drawing.Point(307, 106);
			this.step2Label.Name = "label7";
			this.step2Label.Size = new System.Drawing.Size(54, 14);
			this.step2Label.TabIndex = 97;
			this.step2Label.Text = "2.获取TOP";
			// 
			// label6
			// 
			this.step5Label.AutoSize = true;
			this.step5Label.Location = new System.Drawing.Point(307, 182);
			this.step5Label.Name = "label6";
			this.step5Label.Size = new System.Drawing.Size(35, 14);
			this.step5Label.TabIndex = 96;
			this.step5Label.Text = "5.完成";
			// 
			// label5
			// 
			this.step4Label.AutoSize = true;
			this.step4Label.Location = new System.Drawing.Point(307, 157);
			this.step4Label.Name = "label5";
			this.step4Label.Size = new System.Drawing.Size(115, 14);
			this.step4Label.TabIndex = 95;
			this.step4Label.Text = "4.关闭浏览器窗口";
			// 
			// label3
			// 
			this.step1Label.AutoSize = true;
			this.step1Label.Location = new System.Drawing.Point(307, 84);
			this.step1Label.Name = "label3";
			this.step1Label.Size = new System.Drawing.Size(18, 14);
			this.step1Label.TabIndex = 94;
			this.step1Label.Text = "1.";
			// 
			// linkLabel3
			// 
			this.copyLinkLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.copyLinkLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
			this.copyLinkLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.copyLinkLink.Location = new System.Drawing.Point(339, 182);
			this.copyLinkLink.Name = "linkLabel3";
			this.copyLinkLink.Size = new System.Drawing.Size(88, 15);
			this.copyLinkLink.TabIndex = 93;
			this.copyLinkLink.TabStop = true;
			this.copyLinkLink.Text = "复制授权链接";
			this.copyLinkLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CopyLinkLink_LinkClicked);
			// 
			// linkLabel2
			// 
			this.refetchTopLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.refetchTopLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
			this.refetchTopLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.refetchTopLink.Location = new System.Drawing.Point(329, 207);
			this.refetchTopLink.Name = "linkLabel2";
			this.refetchTopLink.Size = new System.Drawing.Size(103, 18);
			this.refetchTopLink.TabIndex = 6;
			this.refetchTopLink.TabStop = true;
			this.refetchTopLink.Text = "重新获取 TOP权限";
			this.refetchTopLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RefetchTopLink_LinkClicked);
			// 
			// barEdit1
			// 
			this.bottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomLine.Location = new System.Drawing.Point(0, 245);
			this.bottomLine.Name = "barEdit1";
			this.bottomLine.Properties.ShowMenu = false;
			this.bottomLine.Size = new System.Drawing.Size(432, 1);
			this.bottomLine.TabIndex = 17;
			// 
			// textEdit5
			// 
			this.accountEdit.Location = new System.Drawing.Point(85, 14);
			this.accountEdit.Name = "textEdit5";
			this.accountEdit.Size = new System.Drawing.Size(215, 21);
			this.accountEdit.TabIndex = 1;
			this.accountEdit.EditValueChanged += new System.EventHandler(this.AccountEdit_EditValueChanged);
			// 
			// textEdit1
			// 
			this.shopNameEdit.Location = new System.Drawing.Point(85, 46);
			this.shopNameEdit.Name = "textEdit1";
			this.shopNameEdit.Size = new System.Drawing.Size(214, 21);
			this.shopNameEdit.TabIndex = 2;
			// 
			// labelControl1
			// 
			this.step3Label.Location = new System.Drawing.Point(309, 48);
			this.step3Label.Name = "labelControl1";
			this.step3Label.Size = new System.Drawing.Size(86, 14);
			this.step3Label.TabIndex = 5;
			this.step3Label.Text = "3.点击授权获取";
			// 
			// linkLabel1
			// 
			this.leaveLink.AutoSize = true;
			this.leaveLink.Location = new System.Drawing.Point(12, 261);
			this.leaveLink.Name = "linkLabel1";
			this.leaveLink.Size = new System.Drawing.Size(139, 14);
			this.leaveLink.TabIndex = 50;
			this.leaveLink.TabStop = true;
			this.leaveLink.Text = "离开当前页面不在授权";
			this.leaveLink.Visible = false;
			this.leaveLink.VisitedLinkColor = System.Drawing.Color.Blue;
			this.leaveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LeaveLink_LinkClicked);
			// 
			// checkBox1
			// 
			this.noExclusiveLinkCheckBox.AutoSize = true;
			this.noExclusiveLinkCheckBox.Location = new System.Drawing.Point(85, 253);
			this.noExclusiveLinkCheckBox.Name = "checkBox1";
			this.noExclusiveLinkCheckBox.Size = new System.Drawing.Size(110, 18);
			this.noExclusiveLinkCheckBox.TabIndex = 51;
			this.noExclusiveLinkCheckBox.Text = "不使用专属链接";
			this.noExclusiveLinkCheckBox.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.authLinkLabel.AutoSize = true;
			this.authLinkLabel.Location = new System.Drawing.Point(32, 84);
			this.authLinkLabel.Name = "label2";
			this.authLinkLabel.ShowSuffix = true;
			this.authLinkLabel.Size = new System.Drawing.Size(50, 14);
			this.authLinkLabel.SuffixColor = System.Drawing.Color.Red;
			this.authLinkLabel.SuffixText = "*";
			this.authLinkLabel.TabIndex = 11;
			this.authLinkLabel.Text = "授权链接";
			// 
			// label10
			// 
			this.accountLabel.AutoSize = true;
			this.accountLabel.Location = new System.Drawing.Point(8, 18);
			this.accountLabel.Name = "label10";
			this.accountLabel.ShowSuffix = true;
			this.accountLabel.Size = new System.Drawing.Size(74, 14);
			this.accountLabel.SuffixColor = System.Drawing.Color.Red;
			this.accountLabel.SuffixText = "*";
			this.accountLabel.TabIndex = 1;
			this.accountLabel.Text = "拼多多账号";
			// 
			// label11
			// 
			this.shopNameLabel.AutoSize = true;
			this.shopNameLabel.Location = new System.Drawing.Point(21, 49);
			this.shopNameLabel.Name = "label11";
			this.shopNameLabel.ShowSuffix = true;
			this.shopNameLabel.Size = new System.Drawing.Size(62, 14);
			this.shopNameLabel.SuffixColor = System.Drawing.Color.Red;
			this.shopNameLabel.SuffixText = "*";
			this.shopNameLabel.TabIndex = 2;
			this.shopNameLabel.Text = "店铺备注名";
			// 
			// FormPDDAuthorize
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(441, 292);
			this.Controls.Add(this.noExclusiveLinkCheckBox);
			this.Controls.Add(this.leaveLink);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.mainGroup);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPDDAuthorize";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "授权";
			((System.ComponentModel.ISupportInitialize)(this.mainGroup)).EndInit();
			this.mainGroup.ResumeLayout(false);
			this.mainGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bottomLine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shopNameEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		private DevExpress.XtraEditors.GroupControl mainGroup;
		private DevExpress.XtraEditors.PictureEdit bottomLine;
		private System.Windows.Forms.LinkLabel refetchTopLink;
		private Renrafen.ToolBox.Controls.RenrafenLabel accountLabel;
		private Renrafen.ToolBox.Controls.RenrafenLabel shopNameLabel;
		private DevExpress.XtraEditors.TextEdit accountEdit;
		private DevExpress.XtraEditors.TextEdit shopNameEdit;
		private DevExpress.XtraEditors.LabelControl step3Label;
		private System.Windows.Forms.LinkLabel copyLinkLink;
		private System.Windows.Forms.LinkLabel leaveLink;
		private System.Windows.Forms.Label step1Label;
		private System.Windows.Forms.Label step5Label;
		private System.Windows.Forms.Label step4Label;
		private DevExpress.XtraEditors.SimpleButton clearButton;
		private System.Windows.Forms.Label step2Label;
		private System.Windows.Forms.CheckBox noExclusiveLinkCheckBox;
		
		public bool Turn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return turn;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				turn = value;
			}
		}
		
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ShopEditForm2()
		{
			components = null;
			
			shop = null;
			
			isEdit = false;
			
			authState = "";
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			base.Icon = Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnSaveSuc()
		{
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity e)
		{
			if (e == null)
				return;
			else
			{
				object o=null;
				
				string ae= e.GetError(ref o);
				DevExpress.XtraEditors.XtraMessageBox.Show(ae);
				
				e.ClearError();
				if (!(ae.IndexOf("该店铺被其它子账号授权") < 0))
				{
					string af= BuildAuthorizeUrl();
					
					UrlUtil.OpenUrlUseDefaultBrowser(af);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ShowViewForAddShop()
		{
			Turn = false;
			
			isEdit = false;
			
			accountEdit.Enabled = true;
			authState = "";
			accountEdit.Text = "";
			shopNameEdit.Text = "";
			authLinkTextBox.Text = "";
			SetShop(null);
			noExclusiveLinkCheckBox.Visible = false;
			
			base.ShowDialog();
			
			if (base.DialogResult == System.Windows.Forms.DialogResult.OK)
				return true;
			else
			{
				return false;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e)
		{
			Turn = false;
			
			isEdit = true;
			
			accountEdit.Enabled = true;
			authState = "";
			accountEdit.Text = e.Acount;
			shopNameEdit.Text = e.ShopName;
			if (!(e.AppKey.IndexOf("null") < 0))
			{
				authLinkTextBox.Text = "";
			}
			else
			{
				authLinkTextBox.Text = e.AppKey;
			}
			SetShop(e);

			if (e.Remark == "自动抢券店铺")
			{
				noExclusiveLinkCheckBox.Visible = true;
				noExclusiveLinkCheckBox.Checked = false;
			}
			else
			{
				noExclusiveLinkCheckBox.Visible = false;
				noExclusiveLinkCheckBox.Checked = false;
			}


			base.ShowDialog();
			
			if (base.DialogResult == System.Windows.Forms.DialogResult.OK)
				return true;
			else
			{
				return false;
			}
		}
		
		public ShopPresenter.IShopPresenter Presenter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return presenter;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				presenter = value;
			}
		}
		
		private Renrafen.ToolBox.ViewEntity.ShopViewEntity shop;
		private ShopPresenter.IShopPresenter presenter;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BindShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e)
		{
			if (e == null)
				return;
			else
			{
				e.RelativePropertyToControl("Acount", accountEdit);
				e.RelativePropertyToControl("ShopName", shopNameEdit);
				e.RelativePropertyToControl("AppKey", authLinkTextBox);
				return;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		private Renrafen.ToolBox.ViewEntity.ShopViewEntity GetShop()
		{
			if (shop == null)
			{
				shop = new Renrafen.ToolBox.ViewEntity.ShopViewEntity();
				
				BindShop(shop);
			}
			
			return shop;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		private void SetShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e)
		{
			shop = e;
			BindShop(shop);
		}
		
		private bool isEdit;
		private string authState;
		private bool turn;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenHelp_Click(object e, System.EventArgs o)
		{
			string ae = "";
			
			Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ae);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string BuildAuthorizeUrl()
		{
			string ae = "";
			
			string af = PddAppInfo.AuthorizeHost + "/sppOpenApp" + ae + "/api/op/app_authorize?response_type=code&client_id=YOUR_CLIENT_ID&state=123";
			if (noExclusiveLinkCheckBox.Checked)
			{
				af = PddAppInfo.AuthorizeHost + "/sppOpenApp" + "/api/op/app_authorize?response_type=code&client_id=YOUR_CLIENT_ID&theme=boost_up&state=123";
			}
			
			return af;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefetchButton_Click(object e, System.EventArgs o)
		{
			string ae;
			ae = BuildAuthorizeUrl();
			if (string.IsNullOrEmpty(accountEdit.Text))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("必须先填写拼多多账号");
			}
			else
                UrlUtil.OpenUrlUseDefaultBrowser(ae);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PasteTokenButton_Click(object e, System.EventArgs o)
		{
			authLinkTextBox.Text = "";
			string ae = null;
			try
			{
				ae = System.Windows.Forms.Clipboard.GetText();
			}
			catch
			{
			}
			if (!string.IsNullOrEmpty(ae))
			{
				authLinkTextBox.Text = ae;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("未找到内容");
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveButton_Click(object e, System.EventArgs o)
		{
			string ae=string.Empty;
			string af=string.Empty;
			string ag=string.Empty;
			bool ah=false;
			System.DateTime ai=System.DateTime.MinValue;
			string aj=string.Empty;
			System.DateTime ak=System.DateTime.MinValue;
			string al=string.Empty;
			if (!(accountEdit.Text.Trim().Length > 0))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("请填写店铺拼多多账号");
			}
			else
			{
				bool am=true;
				
				if (authLinkTextBox.Text.Trim().StartsWith("userentry:"))
				{
					am=false;
					string an= authLinkTextBox.Text.Trim().Replace("userentry:", "");
					JObject ao= (JObject)JsonConvert.DeserializeObject(an);
					
					if (ao != null)
					{
						if (ao["AppKey"] != null && ao["R2_expires_in"] != null && ao["AppSecret"] != null)
						{
							GetShop().ShopName = shopNameEdit.Text.Trim();
							GetShop().Acount = accountEdit.Text.Trim();
							GetShop().SysId = 20;
							GetShop().AppKey = RijndaelCrypt.DecryptTo(DataConvert.ToString(ao["AppKey"]));
							GetShop().AppSecret = RijndaelCrypt.DecryptTo(DataConvert.ToString(ao["AppSecret"]));
							GetShop().R2_expires_in = DataConvert.ToDateTime(DataConvert.ToString(ao["R2_expires_in"]));
							if (!string.IsNullOrEmpty(GetShop().Remark))
							{
								if (ao["Remark"] != null)
								{
									al=DataConvert.ToString(ao["AppKey"]);
									GetShop().UserId=DataConvert.ToLong(al);
									if (GetShop().UserId==0L)
									{
										Log.WriteLog("添加店铺时解析userkey的额AppKey解析userid异常");
									}
								}
							}
						}
						else
						{
							am = true;
						}
					}
					else
					{
						am = true;
					}
				}
				
				if (am)
				{
					if (authLinkTextBox.Text.Trim().StartsWith("LINK="))
					{
						authLinkTextBox.Text=authLinkTextBox.Text.Trim().Substring("LINK=".Length);
						authLinkTextBox.Text=Base16.FromBase16(authLinkTextBox.Text.Trim());
						GetShop().ShopName = shopNameEdit.Text.Trim();
						GetShop().Acount = accountEdit.Text.Trim();
						GetShop().SysId = 26;
						GetShop().AppKey = ae;
						GetShop().AppSecret = aj;
						GetShop().R2_expires_in = ai;
					}
					bool ap= authLinkTextBox.Text.Trim().IndexOf("owner_name", StringComparison.OrdinalIgnoreCase) >= 0;
					bool aq=TryParseAuthLink(out ae, out af, out ah, out ai, out aj, out ak, out al);
					if (!aq)
					{
						return;
					}
					PddClients.PddShopClient ar= ShopTokenManager.CreateAppInfo(ae);
					if (noExclusiveLinkCheckBox.Checked)
					{
						ar = ShopTokenManager.CreateAppInfoFromKey(ae);
					}
					
					TELBEVEL.Request.pddGoodsCountryGetRequest @as= new pddGoodsCountryGetRequest();
					TELBEVEL.Response.pddGoodsCountryGetResponse at= ar.Execute<pddGoodsCountryGetResponse>(@as);
					if (at != null && ((TELBEVEL.Response.PDDResponse)at).errorResponse != null && !string.IsNullOrEmpty(((TELBEVEL.Response.PDDResponse)at).errorResponse.error_msg))
					{
						Log.WriteLog(@as.GetApiName()+"" + ((TELBEVEL.Response.PDDResponse)at).errorResponse.error_msg);
						if (((TELBEVEL.Response.PDDResponse)at).errorResponse.error_msg.IndexOf("call limited") >= 0 || ((TELBEVEL.Response.PDDResponse)at).errorResponse.error_msg.IndexOf("调用超过限制") >= 0 || ((TELBEVEL.Response.PDDResponse)at).errorResponse.error_msg.IndexOf("系统繁忙") >= 0 || ((TELBEVEL.Response.PDDResponse)at).errorResponse.error_msg.IndexOf("System error") >= 0)
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("请一分钟以后再重试，拼多多接口调用次数过多，达到限制。");
							return;
						}
					}
					TELBEVEL.Request.pddMallCpsProtocolStatusQueryRequest au= new pddMallCpsProtocolStatusQueryRequest();
					TELBEVEL.Response.pddMallCpsProtocolStatusQueryResponse av= ar.Execute<pddMallCpsProtocolStatusQueryResponse>(au);
					if (av != null && ((TELBEVEL.Response.PDDResponse)av).errorResponse != null && !string.IsNullOrEmpty(((TELBEVEL.Response.PDDResponse)av).errorResponse.error_msg))
					{
						Log.WriteLog(au.GetApiName()+"" + ((TELBEVEL.Response.PDDResponse)av).errorResponse.error_msg);
						if (((TELBEVEL.Response.PDDResponse)av).errorResponse.error_msg.IndexOf("call limited") >= 0 || ((TELBEVEL.Response.PDDResponse)av).errorResponse.error_msg.IndexOf("调用超过限制") >= 0 || ((TELBEVEL.Response.PDDResponse)av).errorResponse.error_msg.IndexOf("系统繁忙") >= 0 || ((TELBEVEL.Response.PDDResponse)av).errorResponse.error_msg.IndexOf("System error") >= 0)
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("请一分钟以后再重试，拼多多接口调用次数过多，达到限制。");
							return;
						}
					}
					else if (av.mall_cps_protocol_status_query_response != null)
					{
						if (!DataConvert.ToBoolean(av.mall_cps_protocol_status_query_response.status))
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("请一分钟以后再重试，拼多多接口调用次数过多，达到限制。");
							return;
						}
					}
					GetShop().ShopName = shopNameEdit.Text.Trim();
					GetShop().Acount = accountEdit.Text.Trim();
					GetShop().AppKey = ae;
					GetShop().SysId = 26;
					GetShop().IsMall = true;
					GetShop().UserId=DataConvert.ToLong(al);
					if (ap && GetShop().Acount != af)
					{
						if (DevExpress.XtraEditors.XtraMessageBox.Show("您登录的店铺名是" + af + "\r\n软件上的店铺名是" + GetShop().Acount + ",是否修改软件上的店铺名?" + System.Environment.NewLine + "后续操作才会正常,否则会发生重复绑定登录" + af, "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
						{
							accountEdit.Text = af;
							GetShop().Acount = af;
						}
						else
						{
							return;
						}
					}
					if (ap)
					{
						GetShop().AppSecret = aj;
						GetShop().R2_expires_in = ai;
						GetShop().W2_expires_in = ak;
						GetShop().UserId=DataConvert.ToLong(al);
						GetShop().HasExpiryInfo = true;
						
						Sys_user aw= ToolServer.ShopData.GetLastLoginUser();
						if (!noExclusiveLinkCheckBox.Checked)
						{
							string ax= PddAppInfo.TokenEscrowUrl+"?appKey=" + PddAppInfo.GetSszgpassword() + "&appSecret=" + GetShop().Acount + "&appSecret=" + GetShop().R2_expires_in + "&appSecret=" + RijndaelCrypt.EncryptTo(GetShop().AppSecret) + "&appSecret=" + RijndaelCrypt.EncryptTo(GetShop().AppKey) + "&appSecret=" + al;
							string ay= HttpGet(ax);
							if (ay != "ok")
							{
								Log.WriteLog("店铺授权更新异常，地址" + PddAppInfo.TokenEscrowUrl);
							}
						}
					}
					else
					{
						GetShop().HasExpiryInfo = false;
					}
				}
				if (noExclusiveLinkCheckBox.Checked)
				{
					GetShop().Remark = "自动抢券店铺";
				}
				else
				{
					GetShop().Remark = "";
				}
				ShopViewEntity az = GetShop();
				((ShopPresenters.IShopPresenter)Presenter).OnSave(az);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_shop> GetAuthorizableShops()
		{
			System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_shop> e = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShops();
			for (int o = e.Count - 1; o > -1; o--)
			{
				if (e[o].Authcode == "DP" || e[o].Sysid == 100 || e[o].Sysid == 1 || e[o].Sysid == 18 || e[o].Sysid == 26)
				{
					e.Remove(e[o]);
				}
			}
			return e;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetConfiguredQuota(string e)
		{
			string o = "";
			
			int ae=1;
			while (true)
			{
				if (string.IsNullOrEmpty(Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("System", "UserSetting", "TopLimit" + ae, "")))
				{
					break;
				}
				
				o = o + Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("System", "UserSetting", "TopLimit" + ae, "") + ",";
				ae++;
			}
			
			int af = 10;
			
			string[] ag = o.Split(new char[] {','});
			foreach (string ah in ag)
			{
				if (!string.IsNullOrEmpty(ah))
				{
					string[] ai = ah.Split(new char[] {':'});
					if (ai.Length == 2 && ai[0].Trim() == e.Trim())
					{
						af += Renrafen.CommonUtil.DataConvert.ToInt(ai[1]) - 10;
					}
				}
			}
			
			
			return af;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool TryParseAuthLink(out string e, out string o,out bool ae,out System.DateTime af,out string ag,out System.DateTime ah ,out string ai)
		{
			bool aj = true;
			ai=string.Empty;
			e=string.Empty;
			o=string.Empty;
			ae=false;
			af=System.DateTime.MinValue;
			ag=string.Empty;
			ah=System.DateTime.MinValue;
			string text = this.authLinkTextBox.Text.Trim();
			
			if (string.IsNullOrEmpty(text))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("授权链接为空,请点击【获取授权链接】");
				return false;
			}
			else
			{
				string text2 = string.Empty;
				
				if (text.IndexOf("owner_name", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					int num = text.IndexOf("owner_name", StringComparison.OrdinalIgnoreCase);
					text2 = text.Substring(num + 5);
					int num2 = text2.IndexOf("&");
					if (num2 > 0)
					{
						text2 = text2.Substring(0, num2);
					}
					
					DateTime dateTime = DateTime.MinValue;
					string appKey = string.Empty;
					string appSecret = string.Empty;
					string authcode = string.Empty;
					int num3 = text.IndexOf("code=", StringComparison.OrdinalIgnoreCase);
					if (num3 >= 0)
					{
						authcode = text.Substring(num3 + 5);
						num2 = authcode.IndexOf("&");
						if (num2 > 0)
						{
							authcode = authcode.Substring(0, num2);
						}
					}
					string ErrorMsg=string.Empty;
					CreateToken(authcode, out o, out e, out ae, out ErrorMsg, out af, out ag, out ah, out ai);
					if (string.IsNullOrEmpty(e))
					{
						if (ae)
						{
							this.authLinkTextBox.Text = string.Empty;
							DevExpress.XtraEditors.XtraMessageBox.Show("此链接和当前链接不一致");
							return false;
						}
						else
						{
							this.authLinkTextBox.Text = string.Empty;
							if (!string.IsNullOrEmpty(ErrorMsg))
							{
								if (!string.IsNullOrEmpty(ErrorMsg) && ErrorMsg.IndexOf("验证码")>=0)
								{
									DevExpress.XtraEditors.XtraMessageBox.Show(ErrorMsg + "，验证码格式可能是 1111-222-333 格式，请删除-再尝试");
									string ConfigValue=Renrafen.CommonUtil.AppConfig.GetConfig("System", "TopLimit", "未设置过滤规则的错误原因");
									Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ConfigValue);
									return false;
								}
							}

							DevExpress.XtraEditors.XtraMessageBox.Show("授权失败，请参考以下教程:" + System.Environment.NewLine + "一、手机抢券设备，请获取指定浏览器授权");
							string contents = this.BuildAuthorizeUrl();
							Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(contents);
							
							return false;
						}
					}
					else
					{
						return aj;
					}
				}
				else
				{
					e = text;
					return aj;
				}
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateToken(string e, out string o, out string ae,out bool af,out string ag,out DateTime ah,out string ai,out DateTime aj,out string ak)
		{
			ak=string.Empty;
			o=string.Empty;
			ae=string.Empty;
			af=false;
			ag=string.Empty;
			aj=System.DateTime.MinValue;
			ah=System.DateTime.MinValue;
			ai=string.Empty;
			string url="https://msopapi-duo.yangkeduo.com" + "/api/op/app_token_create";
			string cc=PddAppInfo.T7VyJlojiD();
			if (this.noExclusiveLinkCheckBox.Checked)
			{
				url="https://msopapi-duo.yangkeduo.com"+"/api/op/youhui/token-create";
			}
			
			TELBEVEL.Request.pddPopAuthTokenCreateRequest dd=new TELBEVEL.Request.pddPopAuthTokenCreateRequest();
			dd.code=e;
			
			TELBEVEL.PDDClient cc2= ShopTokenManager.CreateAppInfo("");
			
			TELBEVEL.Response.pddPopAuthTokenCreateResponse cc3=cc2.Execute<TELBEVEL.Response.pddPopAuthTokenCreateResponse>(dd);
			
			if ((cc3!=null)&&(cc3.Response!=null))
			{
				ae=cc3.Response.access_token;
				o=cc3.Response.owner_name;
				ak=cc3.Response.owner_id;
				aj=System.DateTime.Now.AddSeconds((double)Renrafen.CommonUtil.DataConvert.ToInt(cc3.Response.refresh_token_expires_in));
				ah=System.DateTime.Now.AddSeconds((double)Renrafen.CommonUtil.DataConvert.ToInt(cc3.Response.expires_in));
				ai=Renrafen.CommonUtil.DataConvert.ToString(cc3.Response.refresh_token);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CancelButton_Click(object e, System.EventArgs o)
		{
			base.Close();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AccountEdit_EditValueChanged(object e, System.EventArgs o)
		{
			string text = this.accountEdit.Text.Trim();
			if (this.shopNameEdit.Text.Trim().Length == 0 || (text.IndexOf(this.shopNameEdit.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0 && this.shopNameEdit.Text.Trim().Length + 1 == text.Length) || (this.shopNameEdit.Text.Trim().IndexOf(text, StringComparison.OrdinalIgnoreCase) == 0 && this.shopNameEdit.Text.Trim().Length == text.Length + 1))
			{
				this.shopNameEdit.Text = text;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefetchTopLink_LinkClicked(object e, System.Windows.Forms.LinkLabelLinkClickedEventArgs o)
		{
			string ae = "";
			
			Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ae);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenGuide_Click(object e, System.EventArgs o)
		{
			string ae = "";
			
			Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ae);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenFaq_Click(object e, System.EventArgs o)
		{
			string ae = "";
			
			Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ae);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenHelpPage_LinkClicked(object e, System.Windows.Forms.LinkLabelLinkClickedEventArgs o)
		{
			string ae = "";
			
			Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ae);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.DateTime FromUnixTime(string e)
		{
			System.DateTime o = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
			long ae = long.Parse(e + "0000");
			
			System.TimeSpan af = new System.TimeSpan(ae);
			return o.Add(af);
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string HttpGet(string e)
		{
			try
			{
				System.Net.HttpWebRequest ae = this.CreateRequest(e, "GET");
				ae.ContentType = "application"+"/json";
				ae.Timeout = 15000;
				System.Net.HttpWebResponse af = (System.Net.HttpWebResponse)ae.GetResponse();
				string text = af.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = "UTF-8";
				}
				System.Text.Encoding ag = System.Text.Encoding.GetEncoding(text);
				return this.ReadResponse(af, ag);
			}
			catch (System.Exception ah)
			{
				Renrafen.CommonUtil.Log.WriteLog(ah);
				return "";
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Net.HttpWebRequest CreateRequest(string e, string o)
		{
			System.Net.HttpWebRequest ae = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(e);
			ae.Method = o;
			ae.KeepAlive = true;
			ae.UserAgent = "Mozilla"+"/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET4.0C; .NET4.0E; Tablet PC 2.0; OfficeLiveConnector.1.5; OfficeLivePatch.1.3)";
			ae.Timeout = 3000000;
			return ae;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string ReadResponse(System.Net.HttpWebResponse e, System.Text.Encoding o)
		{
			System.IO.Stream ae = null;
			System.IO.StreamReader af = null;
			try
			{
				ae = e.GetResponseStream();
				af = new System.IO.StreamReader(ae, o);
				return af.ReadToEnd();
			}
			finally
			{
				if (af != null)
				{
					af.Close();
					af.Dispose();
				}
				if (ae != null)
				{
					ae.Close();
					ae.Dispose();
				}
				if (e != null)
					e.Close();
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyButton_Click(object e, System.EventArgs o)
		{
			string ae = "";
			
			System.Windows.Forms.Clipboard.SetDataObject(ae);
			DevExpress.XtraEditors.XtraMessageBox.Show("复制成功");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyLinkLink_LinkClicked(object e, System.Windows.Forms.LinkLabelLinkClickedEventArgs o)
		{
			string ae=BuildAuthorizeUrl();
			try
			{
				System.Windows.Forms.Clipboard.SetDataObject(ae);
				DevExpress.XtraEditors.XtraMessageBox.Show("复制成功");
			}
			catch (System.Exception af)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("复制授权链接失败，请联系客服协助解决。");
				Renrafen.CommonUtil.Log.WriteLog(af);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LeaveLink_LinkClicked(object e, System.Windows.Forms.LinkLabelLinkClickedEventArgs o)
		{
			Turn = true;
			
			base.DialogResult = DialogResult.Cancel;
			
			base.Close();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ClearButton_Click(object e, System.EventArgs o)
		{
			string ae = "https://mms.pinduoduo.com/open.html?response_type=code&client_id=YOUR_CLIENT_ID&redirect_uri=http://auth-callback.example&state=12345";
			if (noExclusiveLinkCheckBox.Checked)
			{
				ae = "https://mms.pinduoduo.com/open.html?response_type=code&client_id=YOUR_COUPON_CLIENT_ID&redirect_uri=http://auth-callback.example&state=12345";
			}
			UrlUtil.OpenUrlUseDefaultBrowser(TELBEVEL.ApiConfig.interfaceUrl(ae));
		}
	}
}
