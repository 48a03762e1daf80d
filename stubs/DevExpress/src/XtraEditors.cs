// Stand-in for DevExpress (DevExpress.XtraEditors), which is not served: each editor is the nearest WinForms control,
// carrying the DevExpress members the project sets (Properties, EditValue, Appearance …) and handing them on to it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

	static class ToolTips
	{
		static readonly ToolTip tip = new ToolTip();

		public static void Set(Control control, string text)
		{
			tip.SetToolTip(control, text);
		}
	}

	public class XtraForm : Form
	{
		// DevExpress's forms are drawn in its default font, Tahoma 8.25pt (Debian's fonts-wine serves Tahoma): autoscaling starts from it
		public XtraForm()
		{
			Font = new Font("Tahoma", 8.25f);
		}
	}

	public class XtraUserControl : UserControl
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}

	public static class XtraMessageBox
	{
		public static DialogResult Show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(text, caption, buttons);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}

	public class LabelControl : Label
	{
		LabelAutoSizeMode autoSizeMode;
		string toolTip;

		public LabelControl()
		{
			AutoSize = true;
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			set
			{
				autoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
			}
		}

		public new BorderStyles BorderStyle { get; set; }

		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value; ToolTips.Set(this, value); }
		}
	}

	public class SimpleButton : Button
	{
		BorderStyles buttonStyle;

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public bool AllowFocus
		{
			get { return GetStyle(ControlStyles.Selectable); }
			set { SetStyle(ControlStyles.Selectable, value); }
		}

		public BorderStyles ButtonStyle
		{
			get { return buttonStyle; }
			set
			{
				buttonStyle = value;
				FlatStyle = value == BorderStyles.UltraFlat ? FlatStyle.Flat : FlatStyle.Standard;
			}
		}
	}

	public class DropDownButton : SimpleButton
	{
		public object DropDownControl { get; set; }
		public bool ShowArrowButton { get; set; } = true;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (DropDownControl is ContextMenuStrip menu)
				menu.Show(this, new Point(0, Height));
		}
	}

	public class TextEdit : TextBox
	{
		string toolTip;

		public TextEdit()
		{
			Properties = new RepositoryItemTextEdit(this);
		}

		public RepositoryItemTextEdit Properties { get; }

		public object EditValue
		{
			get { return Text; }
			set { Text = value == null ? string.Empty : value.ToString(); }
		}

		public event EventHandler EditValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			EditValueChanged?.Invoke(this, e);
		}

		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value; ToolTips.Set(this, value); }
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			Multiline = true;
			ScrollBars = ScrollBars.Vertical;
		}
	}

	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit(this);
		}

		public RepositoryItemCheckEdit Properties { get; }

		public object EditValue
		{
			get { return Checked; }
			set { Checked = value is bool && (bool)value; }
		}
	}

	public class ComboBoxEdit : ComboBox
	{
		public ComboBoxEdit()
		{
			Properties = new RepositoryItemComboBox(this);
		}

		public RepositoryItemComboBox Properties { get; }
	}

	public class PictureEdit : PictureBox
	{
		public PictureEdit()
		{
			Properties = new RepositoryItemPictureEdit(this);
		}

		public RepositoryItemPictureEdit Properties { get; }

		public object EditValue
		{
			get { return Image; }
			set
			{
				byte[] bytes = value as byte[];
				Image = bytes != null ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
			}
		}
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		BorderStyles borderStyle;

		public PanelControl()
		{
			BorderStyle = BorderStyles.Default;
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		public new BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		public bool ShowCaption { get; set; } = true;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class RadioGroup : Panel
	{
		object editValue;

		public RadioGroup()
		{
			Properties = new RepositoryItemRadioGroup();
			Properties.Items.Changed = Rebuild;
		}

		public RepositoryItemRadioGroup Properties { get; }

		public object EditValue
		{
			get { return editValue; }
			set
			{
				editValue = value;
				int index = Properties.Items.GetItemIndexByValue(value);
				for (int i = 0; i < Controls.Count; i++)
					((RadioButton)Controls[i]).Checked = i == index;
			}
		}

		public int SelectedIndex
		{
			get { return Properties.Items.GetItemIndexByValue(editValue); }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}

		void Rebuild()
		{
			Controls.Clear();
			foreach (RadioGroupItem item in Properties.Items)
			{
				var button = new RadioButton { Text = item.Description, Checked = Equals(item.Value, editValue) };
				button.CheckedChanged += (s, e) => { if (button.Checked) editValue = item.Value; };
				Controls.Add(button);
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int width = Controls.Count == 0 ? 0 : ClientSize.Width / Controls.Count;
			for (int i = 0; i < Controls.Count; i++)
				Controls[i].SetBounds(i * width, 0, width, ClientSize.Height);
		}
	}

	public class HyperLinkEdit : LinkLabel
	{
		public HyperLinkEdit()
		{
			Properties = new RepositoryItemHyperLinkEdit();
			LinkClicked += (s, e) => Properties.RaiseClick(this, e);
		}

		public RepositoryItemHyperLinkEdit Properties { get; }

		public object EditValue
		{
			get { return Text; }
			set { Text = value == null ? string.Empty : value.ToString(); }
		}
	}

	public class ProgressBarControl : ProgressBar
	{
		public ProgressBarControl()
		{
			Properties = new RepositoryItemProgressBar(this);
		}

		public RepositoryItemProgressBar Properties { get; }

		public int Position
		{
			get { return Value; }
			set { Value = value; }
		}
	}
}

namespace DevExpress.XtraEditors.Internal
{
	// Named by a using line of the project only; no type of it is used.
	static class NamespaceHolder
	{
	}
}
