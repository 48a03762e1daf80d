using DevExpress.XtraEditors;
using TELBEVEL;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Business.View
{
	public class PhoneCheckView : Form
	{
		private long elapsedSeconds;

		private IContainer components;

		private Label titleLabel;

		private TextBox mobileTextBox;

		private TextBox codeTextBox;

		private Label mobileLabel;

		private Label codeLabel;

		private Button sendCodeButton;

		private Label tipLabel;

		private Button okButton;

		private Button cancelButton;

		private System.Windows.Forms.Timer countdownTimer;

		public string MobileCode
		{
			get;
			set;
		}

		public string ShopName
		{
			get;
			set;
		}

		public PhoneCheckView()
		{
			elapsedSeconds = 0L;
			this.components = null;
			base.Icon = ToolServer.ToolBoxIcon;
			this.InitializeComponent();
		}

		public void InitMobile(string mobile)
		{
			this.MobileCode = "";
			// Numbers under 11 characters leave the box unchanged; MobileCode is cleared either
			// way. mobile must not be null.
			if (mobile.Length < 11)
			{
				return;
			}
			// Keeps characters 0–2 and everything from index 8 on, with a table string between
			// them: "abcdefghijk" becomes "abc" + string + "ijk".
			this.mobileTextBox.Text = mobile.Substring(0, 3) + StringResources.StringTable.s3p17td4mM(13762) + mobile.Substring(8);
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// MobileCode is filled only on OK; Cancel leaves it as it was.
			this.MobileCode = this.codeTextBox.Text.Trim();
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void SendCodeButton_Click(object sender, EventArgs e)
		{
			getLoginVerificationCodeRequest getLoginVerificationCodeRequest = new getLoginVerificationCodeRequest();
			getLoginVerificationCodeRequest.username = this.ShopName;
			getLoginVerificationCodeResponse loginVerificationCode = getLoginVerificationCodeRequest.GetLoginVerificationCode();
			if (DataConvert.ToBoolean(loginVerificationCode.success))
			{
				// Reset before enabling the timer so the countdown restarts at 60.
				this.elapsedSeconds = 0L;
				this.countdownTimer.Enabled = true;
				this.sendCodeButton.Enabled = false;
				return;
			}
			// One retry after a one-second pause, which runs on the UI thread.
			Thread.Sleep(1000);
			loginVerificationCode = getLoginVerificationCodeRequest.GetLoginVerificationCode();
			string text = loginVerificationCode.success;
			if (DataConvert.ToBoolean(text))
			{
				this.elapsedSeconds = 0L;
				this.countdownTimer.Enabled = true;
				this.sendCodeButton.Enabled = false;
				return;
			}
			XtraMessageBox.Show(StringResources.StringTable.s3p17td4mM(13774));
		}

		private void CountdownTimer_Tick(object sender, EventArgs e)
		{
			// Shows 60 on the first tick down to 1 on the sixtieth, then the button is re-enabled.
			this.sendCodeButton.Text = "剩余" + (60L - this.elapsedSeconds) + "S";
			long elapsed = this.elapsedSeconds;
			this.elapsedSeconds = elapsed + 1L;
			if (60L - this.elapsedSeconds == 0L)
			{
				this.countdownTimer.Enabled = false;
				this.sendCodeButton.Enabled = true;
				this.sendCodeButton.Text = StringResources.StringTable.s3p17td4mM(13810);
			}
		}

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
			this.components = new Container();
			this.titleLabel = new Label();
			this.mobileTextBox = new TextBox();
			this.codeTextBox = new TextBox();
			this.mobileLabel = new Label();
			this.codeLabel = new Label();
			this.sendCodeButton = new Button();
			this.tipLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.countdownTimer = new System.Windows.Forms.Timer(this.components);
			base.SuspendLayout();
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.titleLabel.Location = new Point(63, 9);
			this.titleLabel.Name = StringResources.StringTable.s3p17td4mM(48);
			this.titleLabel.Size = new Size(229, 19);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = string.Format("    您每天可登录{0}次校验手机号码", 1);
			this.mobileTextBox.Enabled = false;
			this.mobileTextBox.Location = new Point(106, 34);
			this.mobileTextBox.Name = StringResources.StringTable.s3p17td4mM(13850);
			this.mobileTextBox.Size = new Size(190, 21);
			this.mobileTextBox.TabIndex = 1;
			this.codeTextBox.Location = new Point(106, 61);
			this.codeTextBox.Name = StringResources.StringTable.s3p17td4mM(13870);
			this.codeTextBox.Size = new Size(109, 21);
			this.codeTextBox.TabIndex = 2;
			this.mobileLabel.AutoSize = true;
			this.mobileLabel.Location = new Point(47, 37);
			this.mobileLabel.Name = StringResources.StringTable.s3p17td4mM(446);
			this.mobileLabel.Size = new Size(53, 12);
			this.mobileLabel.TabIndex = 3;
			this.mobileLabel.Text = StringResources.StringTable.s3p17td4mM(13890);
			this.codeLabel.AutoSize = true;
			this.codeLabel.Location = new Point(47, 64);
			this.codeLabel.Name = StringResources.StringTable.s3p17td4mM(370);
			this.codeLabel.Size = new Size(53, 12);
			this.codeLabel.TabIndex = 4;
			this.codeLabel.Text = StringResources.StringTable.s3p17td4mM(13902);
			this.sendCodeButton.Location = new Point(221, 59);
			this.sendCodeButton.Name = StringResources.StringTable.s3p17td4mM(13914);
			this.sendCodeButton.Size = new Size(75, 23);
			this.sendCodeButton.TabIndex = 5;
			this.sendCodeButton.Text = StringResources.StringTable.s3p17td4mM(13810);
			this.sendCodeButton.UseVisualStyleBackColor = true;
			this.sendCodeButton.Click += new EventHandler(this.SendCodeButton_Click);
			this.tipLabel.AutoSize = true;
			this.tipLabel.ForeColor = SystemColors.HotTrack;
			this.tipLabel.Location = new Point(47, 90);
			this.tipLabel.Name = StringResources.StringTable.s3p17td4mM(408);
			this.tipLabel.Size = new Size(173, 12);
			this.tipLabel.TabIndex = 6;
			this.tipLabel.Text = "短信收取需要5分钟左右(发送不成功10分钟后再试)";
			this.okButton.Location = new Point(49, 115);
			this.okButton.Name = StringResources.StringTable.s3p17td4mM(13972);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "确定";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.OkButton_Click);
			this.cancelButton.Location = new Point(221, 115);
			this.cancelButton.Name = StringResources.StringTable.s3p17td4mM(694);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "取消";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
			this.countdownTimer.Interval = 1000;
			this.countdownTimer.Tick += new EventHandler(this.CountdownTimer_Tick);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(348, 147);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.tipLabel);
			base.Controls.Add(this.sendCodeButton);
			base.Controls.Add(this.codeLabel);
			base.Controls.Add(this.mobileLabel);
			base.Controls.Add(this.codeTextBox);
			base.Controls.Add(this.mobileTextBox);
			base.Controls.Add(this.titleLabel);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringResources.StringTable.s3p17td4mM(13994);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringResources.StringTable.s3p17td4mM(14026);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
