// Stand-in for DevExpress (DevExpress.XtraEditors.Repository), which is not served: an editor's Properties, kept
// by the editor and handed on to the WinForms control under it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		readonly TextBox owner;

		public RepositoryItemTextEdit()
			: this(new TextBox())
		{
		}

		internal RepositoryItemTextEdit(TextBox owner)
		{
			this.owner = owner;
		}

		public bool AutoHeight { get; set; } = true;

		public char PasswordChar
		{
			get { return owner.PasswordChar; }
			set { owner.PasswordChar = value; }
		}

		public bool ReadOnly
		{
			get { return owner.ReadOnly; }
			set { owner.ReadOnly = value; }
		}

		public bool AcceptsTab
		{
			get { return owner.AcceptsTab; }
			set { owner.AcceptsTab = value; }
		}
	}

	public class RepositoryItemZoomTrackBar : RepositoryItem
	{
		public ScrollThumbStyle ScrollThumbStyle { get; set; }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		readonly CheckBox owner;

		internal RepositoryItemCheckEdit(CheckBox owner)
		{
			this.owner = owner;
		}

		public string Caption
		{
			get { return owner.Text; }
			set { owner.Text = value; }
		}
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		readonly PictureBox owner;
		PictureSizeMode sizeMode;

		internal RepositoryItemPictureEdit(PictureBox owner)
		{
			this.owner = owner;
		}

		public bool ShowMenu { get; set; } = true;
		public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;

		public PictureSizeMode SizeMode
		{
			get { return sizeMode; }
			set
			{
				sizeMode = value;
				owner.SizeMode = value == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
			}
		}
	}

	public class RepositoryItemComboBox : RepositoryItem
	{
		readonly ComboBox owner;
		TextEditStyles textEditStyle;

		internal RepositoryItemComboBox(ComboBox owner)
		{
			this.owner = owner;
		}

		public ComboBox.ObjectCollection Items
		{
			get { return owner.Items; }
		}

		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

		public bool AutoComplete
		{
			get { return owner.AutoCompleteMode != AutoCompleteMode.None; }
			set
			{
				owner.AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
				owner.AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
			}
		}

		public TextEditStyles TextEditStyle
		{
			get { return textEditStyle; }
			set
			{
				textEditStyle = value;
				owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItem
	{
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

		public event EventHandler Click;

		internal void RaiseClick(object sender, EventArgs e)
		{
			Click?.Invoke(sender, e);
		}
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		readonly ProgressBar owner;

		internal RepositoryItemProgressBar(ProgressBar owner)
		{
			this.owner = owner;
		}

		public int Minimum
		{
			get { return owner.Minimum; }
			set { owner.Minimum = value; }
		}

		public int Maximum
		{
			get { return owner.Maximum; }
			set { owner.Maximum = value; }
		}
	}
}
