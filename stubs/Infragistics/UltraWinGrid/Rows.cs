// Stand-in for the commercial grid's rows, cells and row/cell events (Infragistics.Win.UltraWinGrid),
// with only the members the 001 controls call. Rows and cells read and write the items of the
// control's data source (a DataView or DataTable), so they work before the control is shown.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);
	public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

	public class CellEventArgs : EventArgs
	{
	}

	public class RowEventArgs : EventArgs
	{
		private readonly GridRow mRow;

		public RowEventArgs(GridRow row)
		{
			mRow = row;
		}

		public GridRow Row
		{
			get {return mRow;}
		}
	}

	public class RowSelectedEventArgs : EventArgs
	{
	}

	/// <summary>What a row needs from the control that shows it.</summary>
	internal interface IRowOwner
	{
		BoundList List { get; }
		void OnCellValueSet(GridRow row, string key);
		void OnRowSelectedSet(GridRow row, bool selected);
	}

	/// <summary>
	/// The items behind a grid or combo: the list of the data source (a DataTable gives its default
	/// view) and the properties of its items. Property names compare without regard to case.
	/// </summary>
	internal sealed class BoundList
	{
		private object mDataSource;
		private IList mList;
		private IBindingList mBindingList;
		private PropertyDescriptorCollection mProperties = PropertyDescriptorCollection.Empty;
		public event ListChangedEventHandler ListChanged;

		public object DataSource
		{
			get {return mDataSource;}
			set {mDataSource = value; Refresh();}
		}

		/// <summary>Reads the list and its item properties again from the data source.</summary>
		public void Refresh()
		{
			if (mBindingList != null)
				mBindingList.ListChanged -= OnListChanged;
			IListSource source = mDataSource as IListSource;
			mList = source != null ? source.GetList() : mDataSource as IList;
			mBindingList = mList as IBindingList;
			if (mBindingList != null)
				mBindingList.ListChanged += OnListChanged;
			mProperties = mList != null ? ListBindingHelper.GetListItemProperties(mList) : PropertyDescriptorCollection.Empty;
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (ListChanged != null)
				ListChanged(this, e);
		}

		public int Count
		{
			get {return mList == null ? 0 : mList.Count;}
		}

		public object this[int index]
		{
			get {return mList[index];}
		}

		public int IndexOf(object item)
		{
			return mList == null ? -1 : mList.IndexOf(item);
		}

		public PropertyDescriptor Find(string name)
		{
			return string.IsNullOrEmpty(name) ? null : mProperties.Find(name, true);
		}

		public PropertyDescriptor Get(string name)
		{
			PropertyDescriptor property = Find(name);
			if (property == null)
				throw new ArgumentException("Key not found: " + name, "name");
			return property;
		}

		/// <summary>Starts a new item in the list; it joins the list when its edit ends.</summary>
		public object AddNew()
		{
			return mBindingList != null && mBindingList.AllowNew ? mBindingList.AddNew() : null;
		}

		/// <summary>
		/// Makes sure the layout has a first band that holds a column for every item property,
		/// keeping the columns (and their settings) that are already there.
		/// </summary>
		public void BuildBand(GridLayout layout)
		{
			if (layout.Bands.Count == 0)
				layout.Bands.Add(new UltraGridBand("", -1));
			UltraGridBand band = layout.Bands[0];
			foreach (PropertyDescriptor property in mProperties)
				if (band.Columns.Find(property.Name) == null)
				{
					UltraGridColumn column = new UltraGridColumn(property.Name, band.Columns.Count);
					column.DataType = property.PropertyType;
					band.Columns.Add(column);
				}
		}

		/// <summary>The value of an item's property; DBNull when the item has none.</summary>
		public object GetValue(object item, string name)
		{
			PropertyDescriptor property = Get(name);
			object value = property.GetValue(item);
			return value ?? DBNull.Value;
		}

		public void SetValue(object item, string name, object value)
		{
			PropertyDescriptor property = Get(name);
			IEditableObject editable = item as IEditableObject;
			if (editable != null)
				editable.BeginEdit();
			property.SetValue(item, value ?? DBNull.Value);
		}

		/// <summary>Shows a value as text: empty for null and DBNull.</summary>
		public static string ToText(object value)
		{
			if (value == null || value == DBNull.Value)
				return "";
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>Whether two values are the same, also when one is boxed as another number type.</summary>
		public static bool SameValue(object a, object b)
		{
			if (a == null || a == DBNull.Value || b == null || b == DBNull.Value)
				return false;
			if (a.Equals(b))
				return true;
			return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>One row of a grid or combo: one item of its data source.</summary>
	public class GridRow
	{
		private readonly IRowOwner mOwner;
		private readonly object mListObject;
		private readonly GridCellsCollection mCells;

		internal GridRow(IRowOwner owner, object listObject)
		{
			mOwner = owner;
			mListObject = listObject;
			mCells = new GridCellsCollection(this);
		}

		internal IRowOwner Owner
		{
			get {return mOwner;}
		}

		/// <summary>The data source item (a DataRowView for a DataView or DataTable).</summary>
		public object ListObject
		{
			get {return mListObject;}
		}

		public int Index
		{
			get {return mOwner.List.IndexOf(mListObject);}
		}

		public GridCellsCollection Cells
		{
			get {return mCells;}
		}

		/// <summary>Selects the row (a combo makes it its current row).</summary>
		public bool Selected
		{
			set {mOwner.OnRowSelectedSet(this, value);}
		}
	}

	/// <summary>The cells of a row, found by column key (any case).</summary>
	public class GridCellsCollection
	{
		private readonly GridRow mRow;

		internal GridCellsCollection(GridRow row)
		{
			mRow = row;
		}

		public GridCell this[string key]
		{
			get
			{
				return new GridCell(mRow, mRow.Owner.List.Get(key).Name);
			}
		}
	}

	/// <summary>
	/// One cell. Setting Value starts an edit of the row's item; the grid's UpdateData ends it, and
	/// the value then stands in the data row.
	/// </summary>
	public class GridCell
	{
		private readonly GridRow mRow;
		private readonly string msKey;

		internal GridCell(GridRow row, string key)
		{
			mRow = row;
			msKey = key;
		}

		public object Value
		{
			get {return mRow.Owner.List.GetValue(mRow.ListObject, msKey);}
			set
			{
				mRow.Owner.List.SetValue(mRow.ListObject, msKey, value);
				mRow.Owner.OnCellValueSet(mRow, msKey);
			}
		}

		public string Text
		{
			get {return BoundList.ToText(Value);}
		}
	}

	/// <summary>The rows of a grid or combo, in the order of its data source.</summary>
	public class GridRowsCollection
	{
		private readonly IRowOwner mOwner;

		internal GridRowsCollection(IRowOwner owner)
		{
			mOwner = owner;
		}

		public int Count
		{
			get {return mOwner.List.Count;}
		}

		public GridRow this[int index]
		{
			get {return new GridRow(mOwner, mOwner.List[index]);}
		}
	}
}
