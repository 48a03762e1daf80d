// Stand-in for DevExpress (DevExpress.XtraEditors.Controls), which is not served: the enums and items the editors take.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, UltraFlat }

	public enum PictureSizeMode { Clip, Zoom }

	public enum TextEditStyles { Standard, DisableTextEditor }

	public enum ButtonPredefines { Combo }

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
		}
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton button in buttons)
				Add(button);
		}
	}

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description)
		{
			Value = value;
			Description = description;
		}

		public object Value { get; }
		public string Description { get; }
	}

	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		internal System.Action Changed;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items)
				Add(item);
		}

		public int GetItemIndexByValue(object value)
		{
			for (int i = 0; i < Count; i++)
				if (Equals(this[i].Value, value))
					return i;
			return -1;
		}

		protected override void InsertItem(int index, RadioGroupItem item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke();
		}
	}
}
