// Stand-in for the commercial font-name editor (Infragistics.Win.UltraWinEditors.UltraFontNameEditor):
// a WinForms ComboBox that lists the installed font families and whose Value is the font name.
// Only the members the 001 controls call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraFontNameEditor : ComboBox, ISupportInitialize
	{
		private object mValue;
		private bool mbSetting;
		private bool mbFilled;

		/// <summary>Value changed; lets a Binding on "Value" follow it.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Completes a typed name from the font list.</summary>
		public bool AutoComplete
		{
			get {return AutoCompleteMode != AutoCompleteMode.None;}
			set
			{
				AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
				AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
			}
		}

		/// <summary>The font name shown; DBNull or null as given while nothing is shown.</summary>
		[Bindable(true)]
		public object Value
		{
			get
			{
				if (Text.Length == 0 && (mValue == null || mValue == DBNull.Value))
					return mValue;
				return Text;
			}
			set
			{
				mValue = value;
				mbSetting = true;
				try {Text = value == null || value == DBNull.Value ? "" : value.ToString();}
				finally {mbSetting = false;}
				OnValueChanged();
			}
		}

		/// <summary>Opens the font list.</summary>
		public new void DropDown()
		{
			FillFonts();
			DroppedDown = true;
		}

		void ISupportInitialize.BeginInit() {}
		void ISupportInitialize.EndInit() {}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			FillFonts();
		}

		private void FillFonts()
		{
			if (mbFilled)
				return;
			mbFilled = true;
			string text = Text;
			mbSetting = true;
			try
			{
				BeginUpdate();
				foreach (FontFamily family in FontFamily.Families)
					Items.Add(family.Name);
				EndUpdate();
				Text = text;
			}
			finally
			{
				mbSetting = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!mbSetting)
				OnValueChanged();
		}

		private void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
