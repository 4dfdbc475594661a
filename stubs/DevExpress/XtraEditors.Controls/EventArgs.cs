// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): editor event arguments, delegates and enums.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
	public class BaseContainerValidateEditorEventArgs : EventArgs
	{
		public BaseContainerValidateEditorEventArgs(object value)
		{
			Value = value;
			Valid = true;
		}

		public object Value { get; set; }
		public bool Valid { get; set; }
		public string ErrorText { get; set; }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; private set; }
	}

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; private set; }
		public object NewValue { get; set; }
	}

	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object value)
		{
			Value = value;
			AcceptValue = true;
		}

		public object Value { get; set; }
		public bool AcceptValue { get; set; }
	}

	public class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue)
		{
			EditValue = editValue;
		}

		public object EditValue { get; set; }
		public bool Handled { get; set; }
	}

	public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public enum BorderStyles
	{
		NoBorder,
		Simple,
		Flat,
		Style3D,
		Default
	}

	public enum ButtonPredefines
	{
		Glyph,
		Ellipsis,
		Combo,
		Down,
		Plus,
		Delete
	}

	public enum TextEditStyles
	{
		Standard,
		DisableTextEditor,
		HideTextEditor
	}
}
