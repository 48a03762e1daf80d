namespace RestartPrompt;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

internal class RestartPromptControl : XtraUserControl
{
	private string toolKey;

	private string toolName;

	private string toolArgument;

	private int toolType;

	private SimpleButton mainButton;

	private SimpleButton secondaryButton;

	private EventHandler confirmed;

	private IContainer components;

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public RestartPromptControl()
	{
		// Empty fields make a secondary click before Configure return at once, because toolKey is
		// empty.
		toolKey = string.Empty;
		toolName = string.Empty;
		toolArgument = string.Empty;
		toolType = 0;
		components = null;
		InitializeComponent();
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private string GetToolDirectory(string key)
	{
		// The key sits between two fixed table strings appended to the application's base
		// directory.
		return global::Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + global::StringResources.StringTable.GetString(5110) + key + global::StringResources.StringTable.GetString(5124);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void Configure(string key, string name, int type, string argument)
	{
		toolKey = key;
		toolName = name;
		toolType = type;
		toolArgument = argument;
		// With both buttons shown, main is 37 wide at 1..38 and secondary at 39..76. In the
		// single-button layout, main widens to secondary's right edge minus its own left (76 - 1 =
		// 75) and secondary hides. Other types, or an empty key, fall through to that layout.
		if (type == 0 && !string.IsNullOrEmpty(key))
		{
			if (!Directory.Exists(GetToolDirectory(key)))
			{
				((Control)mainButton).Width = ((Control)secondaryButton).Right - ((Control)mainButton).Left;
				((Control)mainButton).Text = global::StringResources.StringTable.GetString(81002);
				((Control)secondaryButton).Visible = false;
			}
			else
			{
				((Control)mainButton).Width = ((Control)secondaryButton).Width;
				((Control)mainButton).Text = global::StringResources.StringTable.GetString(81014);
				((Control)secondaryButton).Visible = true;
				((Control)secondaryButton).Text = global::StringResources.StringTable.GetString(81022);
			}
		}
		else if (type == 2 && !string.IsNullOrEmpty(key))
		{
			// The empty default means a missing config entry falls to the single-button layout.
			string text = ToolServer.ConfigData.GetUserConfig(global::StringResources.StringTable.GetString(1380), global::StringResources.StringTable.GetString(15954), key, string.Empty);
			if (!string.IsNullOrEmpty(text) && File.Exists(text))
			{
				((Control)mainButton).Width = ((Control)secondaryButton).Width;
				((Control)mainButton).Text = global::StringResources.StringTable.GetString(81014);
				((Control)secondaryButton).Visible = true;
				((Control)secondaryButton).Text = global::StringResources.StringTable.GetString(81030);
			}
			else
			{
				((Control)mainButton).Width = ((Control)secondaryButton).Right - ((Control)mainButton).Left;
				((Control)mainButton).Text = global::StringResources.StringTable.GetString(81038);
				((Control)secondaryButton).Visible = false;
			}
		}
		else
		{
			((Control)mainButton).Width = ((Control)secondaryButton).Right - ((Control)mainButton).Left;
			((Control)mainButton).Text = global::StringResources.StringTable.GetString(81038);
			((Control)secondaryButton).Visible = false;
		}
	}

	/// <summary>
	/// Synchronized keeps concurrent add and remove from losing handlers. Combine with a null list
	/// returns the handler alone.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public void AddConfirmed(EventHandler value)
	{
		confirmed = (EventHandler)global::System.Delegate.Combine((global::System.Delegate)confirmed, (global::System.Delegate)value);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public void RemoveConfirmed(EventHandler value)
	{
		// Removing a handler that was never added leaves the list unchanged. Removing the last one
		// sets the field back to null.
		confirmed = (EventHandler)global::System.Delegate.Remove((global::System.Delegate)confirmed, (global::System.Delegate)value);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void MainButton_Click(object sender, EventArgs e)
	{
		// Confirmed is null until a handler subscribes.
		if (confirmed != null)
		{
			confirmed(this, e);
		}
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void SecondaryButton_Click(object sender, EventArgs e)
	{
		if (string.IsNullOrEmpty(toolKey))
		{
			return;
		}
		// Type 2 opens the view-use dialog instead of a restart, and its out values are ignored.
		if (toolType == 2)
		{
			global::System.Boolean enforce = false;
			global::System.String errorMsg = string.Empty;
			global::ViewUseDialog.IViewUseDialog viewUseDialog = global::Renrafen.ToolBox.Common.ObjectGetter.GetView<global::ViewUseDialog.IViewUseDialog>();
			viewUseDialog.ShowViewUseDialog(toolKey, toolName, toolArgument, false, out enforce, out errorMsg);
			return;
		}
		// A blank name uses one fixed table string. Otherwise the name is wrapped in two, and the
		// result appears twice in the message.
		string text = toolName;
		if (string.IsNullOrEmpty(text))
		{
			text = global::StringResources.StringTable.GetString(81050);
		}
		else
		{
			text = global::StringResources.StringTable.GetString(8078) + text + global::StringResources.StringTable.GetString(8084);
		}
		global::System.Windows.Forms.DialogResult dialogResult = global::DevExpress.XtraEditors.XtraMessageBox.Show(global::StringResources.StringTable.GetString(81022) + text + global::StringResources.StringTable.GetString(81058) + text + global::StringResources.StringTable.GetString(81072) + global::System.Environment.NewLine + global::StringResources.StringTable.GetString(81096) + text + global::StringResources.StringTable.GetString(81118), global::StringResources.StringTable.GetString(81164), global::System.Windows.Forms.MessageBoxButtons.OKCancel, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
		if (dialogResult == global::System.Windows.Forms.DialogResult.OK)
		{
			// This only starts a new instance; the current process stays open.
			RestartApplication();
		}
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void RestartApplication()
	{
		global::System.Diagnostics.Process process = new global::System.Diagnostics.Process();
		process.StartInfo.FileName = global::System.Windows.Forms.Application.ExecutablePath;
		// The launched instance receives the user name, the encrypted sequence and the tool key in
		// this order. They are joined by table string 8042 and end with 81176.
		process.StartInfo.Arguments = Renrafen.ToolBox.Common.CurrentLoginUser.UserName + global::StringResources.StringTable.GetString(8042) + global::Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(Renrafen.ToolBox.Common.CurrentLoginUser.Sequence) + global::StringResources.StringTable.GetString(8042) + toolKey + global::StringResources.StringTable.GetString(81176);
		process.StartInfo.UseShellExecute = true;
		process.Start();
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		// InitializeComponent never assigns components, so it is null unless set elsewhere.
		if (disposing && components != null)
		{
			((IDisposable)components).Dispose();
		}
		base.Dispose(disposing);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		mainButton = new DevExpress.XtraEditors.SimpleButton();
		secondaryButton = new DevExpress.XtraEditors.SimpleButton();
		SuspendLayout();
		((Control)mainButton).Cursor = Cursors.Hand;
		((Control)mainButton).Location = new global::System.Drawing.Point(1, 6);
		((Control)mainButton).Name = global::StringResources.StringTable.GetString(81196);
		((Control)mainButton).Size = new global::System.Drawing.Size(74, 23);
		((Control)mainButton).TabIndex = 7;
		((Control)mainButton).Text = global::StringResources.StringTable.GetString(81038);
		((Control)mainButton).Click += MainButton_Click;
		((Control)secondaryButton).Cursor = Cursors.Hand;
		((Control)secondaryButton).Location = new global::System.Drawing.Point(39, 6);
		((Control)secondaryButton).Name = global::StringResources.StringTable.GetString(81222);
		((Control)secondaryButton).Size = new global::System.Drawing.Size(37, 23);
		((Control)secondaryButton).TabIndex = 8;
		((Control)secondaryButton).Text = global::StringResources.StringTable.GetString(81022);
		((Control)secondaryButton).Visible = false;
		((Control)secondaryButton).Click += SecondaryButton_Click;
		((UserLookAndFeel)((XtraUserControl)this).LookAndFeel).Style = LookAndFeelStyle.Flat;
		((UserLookAndFeel)((XtraUserControl)this).LookAndFeel).UseDefaultLookAndFeel = false;
		((XtraUserControl)this).Appearance.BackColor = global::System.Drawing.Color.White;
		((XtraUserControl)this).Appearance.Options.UseBackColor = true;
		((global::System.Windows.Forms.ContainerControl)this).AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Inherit;
		((Control)this).Controls.Add((Control)(object)secondaryButton);
		((Control)this).Controls.Add((Control)(object)mainButton);
		((Control)this).Name = global::StringResources.StringTable.GetString(81246);
		((Control)this).Size = new global::System.Drawing.Size(77, 39);
		ResumeLayout(false);
	}
}
