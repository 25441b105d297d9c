// Stand-in for the commercial data grid (Infragistics.Win.UltraWinGrid.UltraGrid): a caption over a
// WinForms DataGridView that shows the rows of the data source in the columns of Bands[0] and writes
// the user's edits, new rows and deletions back into the data source. Only the members the 001
// controls call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGrid : Control, ISupportInitialize, IRowOwner
	{
		private readonly GridLayout mLayout = new GridLayout();
		private readonly BoundList mList = new BoundList();
		private readonly GridRowsCollection mRows;
		private readonly Label mCaption = new Label();
		private readonly DataGridView mView = new DataGridView();
		// Items whose edit was started by a cell value and is ended by UpdateData.
		private readonly List<IEditableObject> mPending = new List<IEditableObject>();
		private bool mbInitializing;
		private bool mbFilling;
		private bool mbInViewEvent;
		private bool mbFillPending;
		// The text or check state the user gave the cell being ended, before the view stores it.
		private DataGridViewCell mEditedCell;
		private object mEditedValue;

		public event CellEventHandler CellChange;
		public event CellEventHandler AfterCellUpdate;
		public event RowEventHandler AfterRowInsert;
		public event EventHandler AfterRowsDeleted;

		public UltraGrid()
		{
			mRows = new GridRowsCollection(this);

			mCaption.Dock = DockStyle.Top;
			mCaption.Height = 18;
			mCaption.TextAlign = ContentAlignment.MiddleCenter;
			mCaption.BackColor = SystemColors.ActiveCaption;
			mCaption.ForeColor = SystemColors.ActiveCaptionText;
			mCaption.Visible = false;

			mView.Dock = DockStyle.Fill;
			mView.RowHeadersWidth = 20;
			mView.AllowUserToResizeRows = false;
			mView.BackgroundColor = SystemColors.Window;
			mView.CellValueChanged += new DataGridViewCellEventHandler(View_CellValueChanged);
			mView.CurrentCellDirtyStateChanged += new EventHandler(View_CurrentCellDirtyStateChanged);
			mView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(View_EditingControlShowing);
			mView.CellValidating += new DataGridViewCellValidatingEventHandler(View_CellValidating);
			mView.UserDeletingRow += new DataGridViewRowCancelEventHandler(View_UserDeletingRow);
			mView.UserDeletedRow += new DataGridViewRowEventHandler(View_UserDeletedRow);
			mView.DataError += new DataGridViewDataErrorEventHandler(View_DataError);

			Controls.Add(mView);
			Controls.Add(mCaption);

			mLayout.Changed += new EventHandler(Layout_Changed);
			mList.ListChanged += new ListChangedEventHandler(List_ListChanged);
		}

		#region Members the controls call
		public GridLayout DisplayLayout
		{
			get {return mLayout;}
		}

		/// <summary>A DataView, DataTable or other list; its rows show at once.</summary>
		public object DataSource
		{
			get {return mList.DataSource;}
			set
			{
				mList.DataSource = value;
				ShowAll();
			}
		}

		public GridRowsCollection Rows
		{
			get {return mRows;}
		}

		/// <summary>Reads the data source again and shows it.</summary>
		public void DataBind()
		{
			mList.Refresh();
			ShowAll();
		}

		/// <summary>
		/// Ends the cell edit in progress and every pending row edit, so the values stand in the
		/// data source.
		/// </summary>
		public void UpdateData()
		{
			// Inside the view's own cell events the edit is already ending.
			if (mView.IsCurrentCellInEditMode && !mbInViewEvent)
				mView.EndEdit();
			IEditableObject[] pending = mPending.ToArray();
			mPending.Clear();
			foreach (IEditableObject item in pending)
				item.EndEdit();
		}

		void ISupportInitialize.BeginInit()
		{
			mbInitializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			mbInitializing = false;
			ShowAll();
		}
		#endregion

		/// <summary>The grid's caption: shown above the rows while it is not empty.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			mCaption.Text = Text;
			mCaption.Visible = Text.Length > 0;
		}

		#region IRowOwner
		BoundList IRowOwner.List
		{
			get {return mList;}
		}

		void IRowOwner.OnCellValueSet(GridRow row, string key)
		{
			IEditableObject editable = row.ListObject as IEditableObject;
			if (editable != null && !mPending.Contains(editable))
				mPending.Add(editable);
			// Show the new value in the row's cell.
			foreach (DataGridViewRow viewRow in mView.Rows)
				if (viewRow.Tag == row.ListObject && mView.Columns.Contains(key))
				{
					mbFilling = true;
					try {viewRow.Cells[key].Value = ViewValue(mList.GetValue(row.ListObject, key));}
					finally {mbFilling = false;}
				}
		}

		void IRowOwner.OnRowSelectedSet(GridRow row, bool selected)
		{
			foreach (DataGridViewRow viewRow in mView.Rows)
				if (viewRow.Tag == row.ListObject)
					viewRow.Selected = selected;
		}
		#endregion

		#region Showing the rows
		private void Layout_Changed(object sender, EventArgs e)
		{
			ShowAll();
		}

		private void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (mbFilling)
				return;
			// The view must not lose rows while it is raising one of its own events.
			if (mbInViewEvent || mView.IsCurrentCellInEditMode)
			{
				if (!mbFillPending && IsHandleCreated)
				{
					mbFillPending = true;
					BeginInvoke(new MethodInvoker(FillRows));
				}
				return;
			}
			FillRows();
		}

		/// <summary>Builds the view's columns from Bands[0] and fills its rows.</summary>
		private void ShowAll()
		{
			if (mbInitializing || mbFilling)
				return;
			mbFilling = true;
			try
			{
				if (mList.DataSource != null)
					mList.BuildBand(mLayout);
				mView.Columns.Clear();
				mView.AutoSizeColumnsMode = mLayout.AutoFitColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
				AllowAddNew add = mLayout.Override.AllowAddNew;
				mView.AllowUserToAddRows = add == AllowAddNew.TemplateOnBottom || add == AllowAddNew.FixedAddRowOnBottom;
				mView.AllowUserToDeleteRows = mLayout.Override.AllowDelete != DefaultableBoolean.False;
				if (mLayout.Bands.Count == 0)
					return;
				UltraGridBand band = mLayout.Bands[0];
				mView.ColumnHeadersVisible = band.ColHeadersVisible;

				List<UltraGridColumn> columns = new List<UltraGridColumn>();
				foreach (UltraGridColumn column in band.Columns)
					if (mList.Find(column.Key) != null)
						columns.Add(column);
				columns.Sort(delegate(UltraGridColumn a, UltraGridColumn b) {return a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition);});
				foreach (UltraGridColumn column in columns)
				{
					PropertyDescriptor property = mList.Find(column.Key);
					Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					DataGridViewColumn viewColumn;
					if (column.Style == ColumnStyle.CheckBox || type == typeof(bool))
						viewColumn = new DataGridViewCheckBoxColumn();
					else
						viewColumn = new DataGridViewTextBoxColumn();
					viewColumn.Name = property.Name;
					viewColumn.HeaderText = column.Header.Caption;
					viewColumn.Visible = !column.Hidden;
					viewColumn.ReadOnly = column.CellActivation != Activation.AllowEdit;
					if (type != typeof(object))
						viewColumn.ValueType = type;
					if (column.Width > 0)
						viewColumn.Width = column.Width;
					mView.Columns.Add(viewColumn);
				}
			}
			finally
			{
				mbFilling = false;
			}
			FillRows();
		}

		/// <summary>Shows one view row per data source item.</summary>
		private void FillRows()
		{
			mbFillPending = false;
			if (mbFilling)
				return;
			mbFilling = true;
			try
			{
				mView.Rows.Clear();
				if (mView.Columns.Count == 0)
					return;
				for (int i = 0; i < mList.Count; i++)
				{
					object item = mList[i];
					object[] values = new object[mView.Columns.Count];
					for (int c = 0; c < values.Length; c++)
						values[c] = ViewValue(mList.GetValue(item, mView.Columns[c].Name));
					int index = mView.Rows.Add(values);
					mView.Rows[index].Tag = item;
				}
			}
			finally
			{
				mbFilling = false;
			}
		}

		private static object ViewValue(object value)
		{
			return value == DBNull.Value ? null : value;
		}
		#endregion

		#region The user's edits
		/// <summary>A check box takes its new value at once.</summary>
		private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (!mbFilling && mView.IsCurrentCellDirty && mView.CurrentCell is DataGridViewCheckBoxCell)
				mView.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>Each change of the text in a cell editor raises CellChange.</summary>
		private void View_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			e.Control.TextChanged -= new EventHandler(Editor_TextChanged);
			e.Control.TextChanged += new EventHandler(Editor_TextChanged);
		}

		private void Editor_TextChanged(object sender, EventArgs e)
		{
			if (!mbFilling && mView.IsCurrentCellInEditMode && CellChange != null)
				CellChange(this, new CellEventArgs());
		}

		private void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (mbFilling || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			mEditedCell = mView.Rows[e.RowIndex].Cells[e.ColumnIndex];
			mEditedValue = e.FormattedValue;
		}

		/// <summary>
		/// A cell took a new value from the user. A value typed into the add row first starts a new
		/// item (AfterRowInsert); the value then goes into the item (AfterCellUpdate).
		/// </summary>
		private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (mbFilling || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			mbInViewEvent = true;
			try
			{
				DataGridViewRow viewRow = mView.Rows[e.RowIndex];
				if (viewRow.Tag == null)
				{
					object item = mList.AddNew();
					if (item == null)
						return;
					viewRow.Tag = item;
					IEditableObject editable = item as IEditableObject;
					if (editable != null)
						mPending.Add(editable);
					if (AfterRowInsert != null)
						AfterRowInsert(this, new RowEventArgs(new GridRow(this, item)));
				}
				string key = mView.Columns[e.ColumnIndex].Name;
				object value = viewRow.Cells[e.ColumnIndex].Value;
				if (mEditedCell == viewRow.Cells[e.ColumnIndex])
					value = mEditedValue;
				mEditedCell = null;
				try {value = DataValue(value, mView.Columns[e.ColumnIndex].ValueType);}
				catch (FormatException) {return;}
				GridRow row = new GridRow(this, viewRow.Tag);
				row.Cells[key].Value = value;
				if (AfterCellUpdate != null)
					AfterCellUpdate(this, new CellEventArgs());
			}
			finally
			{
				mbInViewEvent = false;
			}
		}

		/// <summary>A value from the view in the type of its column; DBNull for none or empty text.</summary>
		private static object DataValue(object value, Type type)
		{
			if (value == null || (value is string && ((string) value).Length == 0 && type != typeof(string)))
				return DBNull.Value;
			if (value is CheckState)
				value = (CheckState) value == CheckState.Checked;
			if (type == null || type == typeof(object) || type.IsInstanceOfType(value))
				return value;
			return Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
		}

		private void View_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (e.Row.Tag == null)
				return;
			mbInViewEvent = true;
			try
			{
				IEditableObject editable = e.Row.Tag as IEditableObject;
				if (editable != null)
					mPending.Remove(editable);
				System.Data.DataRowView rowView = e.Row.Tag as System.Data.DataRowView;
				if (rowView != null)
					rowView.Delete();
			}
			finally
			{
				mbInViewEvent = false;
			}
		}

		private void View_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			if (AfterRowsDeleted != null)
				AfterRowsDeleted(this, EventArgs.Empty);
		}

		/// <summary>Text that does not fit the column's type stays in the cell editor.</summary>
		private void View_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}
		#endregion
	}
}
