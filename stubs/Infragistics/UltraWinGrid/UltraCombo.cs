// Stand-in for the commercial multi-column combo (Infragistics.Win.UltraWinGrid.UltraCombo): a WinForms
// ComboBox that lists the DisplayMember text of each data source row and whose Value is the selected
// row's ValueMember. Only the members the 001 controls call.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraCombo : ComboBox, ISupportInitialize, IRowOwner
	{
		private readonly GridLayout mLayout = new GridLayout();
		private readonly BoundList mList = new BoundList();
		private readonly GridRowsCollection mRows;
		private string msValueMember = "";
		private string msDisplayMember = "";
		private object mValue;
		private int miSelected = -1;
		private bool mbFilling;

		/// <summary>The selected row changed (picked by the user or set by code).</summary>
		public event RowSelectedEventHandler RowSelected;
		/// <summary>Value changed; lets a Binding on "Value" follow it.</summary>
		public event EventHandler ValueChanged;

		public UltraCombo()
		{
			mRows = new GridRowsCollection(this);
			// The editor stays typable in every style, so a value that is not in the list can be
			// typed and the control's Leave handlers can add it.
			base.DropDownStyle = ComboBoxStyle.DropDown;
		}

		#region Members the controls call
		public GridLayout DisplayLayout
		{
			get {return mLayout;}
		}

		public GridRowsCollection Rows
		{
			get {return mRows;}
		}

		/// <summary>A DataView or DataTable. Setting it builds Bands[0] at once, one column per data column.</summary>
		public new object DataSource
		{
			get {return mList.DataSource;}
			set
			{
				mList.DataSource = value;
				mList.BuildBand(mLayout);
				FillItems();
			}
		}

		/// <summary>The column whose value is Value (any case).</summary>
		public new string ValueMember
		{
			get {return msValueMember;}
			set {msValueMember = value ?? ""; FillItems();}
		}

		/// <summary>The column whose text is shown and listed (any case).</summary>
		public new string DisplayMember
		{
			get {return msDisplayMember;}
			set {msDisplayMember = value ?? ""; FillItems();}
		}

		public new UltraComboStyle DropDownStyle { get; set; }
		public CharacterCasing CharacterCasing { get; set; }

		/// <summary>
		/// The selected row's ValueMember value. Setting it selects the row holding that value, or
		/// clears the selection (and the text) when none does; null and DBNull are kept as given.
		/// </summary>
		[Bindable(true)]
		public object Value
		{
			get {return mValue;}
			set
			{
				int index = FindValue(value);
				mValue = value;
				ShowSelected(index);
				OnValueChanged();
			}
		}

		public GridRow SelectedRow
		{
			get {return miSelected < 0 ? null : mRows[miSelected];}
			set {SelectRow(value == null ? -1 : mList.IndexOf(value.ListObject));}
		}

		public GridRow ActiveRow
		{
			get {return SelectedRow;}
			set {SelectedRow = value;}
		}

		public bool IsDroppedDown
		{
			get {return DroppedDown;}
		}

		public void ToggleDropdown()
		{
			DroppedDown = !DroppedDown;
		}

		/// <summary>Reads the data source again, for instance after its table was reloaded.</summary>
		public void DataBind()
		{
			mList.Refresh();
			mList.BuildBand(mLayout);
			FillItems();
		}

		void ISupportInitialize.BeginInit() {}
		void ISupportInitialize.EndInit() {}
		#endregion

		#region IRowOwner
		BoundList IRowOwner.List
		{
			get {return mList;}
		}

		void IRowOwner.OnCellValueSet(GridRow row, string key)
		{
			IEditableObject editable = row.ListObject as IEditableObject;
			if (editable != null)
				editable.EndEdit();
			FillItems();
		}

		void IRowOwner.OnRowSelectedSet(GridRow row, bool selected)
		{
			if (selected)
				SelectedRow = row;
			else if (row.Index == miSelected)
				SelectRow(-1);
		}
		#endregion

		#region Selection
		/// <summary>Lists the DisplayMember text of every row and shows the row that holds Value.</summary>
		private void FillItems()
		{
			string text = Text;
			mbFilling = true;
			try
			{
				BeginUpdate();
				Items.Clear();
				for (int i = 0; i < mList.Count; i++)
					Items.Add(RowText(i));
				EndUpdate();
			}
			finally
			{
				mbFilling = false;
			}
			int index = FindValue(mValue);
			ShowSelected(index);
			if (index < 0 && text.Length > 0)
			{
				// Typed text that no row holds stays in the editor.
				mbFilling = true;
				try {Text = text;}
				finally {mbFilling = false;}
			}
		}

		private string RowText(int index)
		{
			if (mList.Find(msDisplayMember) == null)
				return BoundList.ToText(mList[index]);
			return BoundList.ToText(mList.GetValue(mList[index], msDisplayMember));
		}

		private int FindValue(object value)
		{
			if (mList.Find(msValueMember) == null)
				return -1;
			for (int i = 0; i < mList.Count; i++)
				if (BoundList.SameValue(mList.GetValue(mList[i], msValueMember), value))
					return i;
			return -1;
		}

		/// <summary>Shows row index (or none) in the editor without raising RowSelected.</summary>
		private void ShowSelected(int index)
		{
			miSelected = index;
			mbFilling = true;
			try
			{
				SelectedIndex = index < Items.Count ? index : -1;
				if (index < 0)
					Text = "";
			}
			finally
			{
				mbFilling = false;
			}
		}

		/// <summary>Makes row index the selected row: Value and Text follow it, and RowSelected is raised when it changed.</summary>
		private void SelectRow(int index)
		{
			if (index == miSelected)
				return;
			if (index < 0)
				mValue = DBNull.Value;
			else if (mList.Find(msValueMember) != null)
				mValue = mList.GetValue(mList[index], msValueMember);
			else
				mValue = RowText(index);
			ShowSelected(index);
			OnValueChanged();
			if (RowSelected != null)
				RowSelected(this, new RowSelectedEventArgs());
		}

		private void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>The user picked a row from the list.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!mbFilling && SelectedIndex >= 0)
				SelectRow(SelectedIndex);
		}

		/// <summary>
		/// The user typed: text that a row shows selects that row; other text clears the selection
		/// and stays in the editor.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (mbFilling)
				return;
			if (miSelected >= 0 && miSelected < Items.Count && (string) Items[miSelected] == Text)
				return;
			int index = Items.IndexOf(Text);
			if (index >= 0)
				SelectRow(index);
			else if (miSelected >= 0)
			{
				miSelected = -1;
				mValue = DBNull.Value;
				OnValueChanged();
			}
		}
		#endregion
	}
}
