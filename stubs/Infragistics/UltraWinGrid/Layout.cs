// Stand-in for the commercial grid's layout objects (Infragistics.Win.UltraWinGrid): bands, columns,
// column headers, the layout and its override settings, with only the members the 001 controls call.
// The stand-in controls (UltraGrid, UltraCombo) read these settings when they show their rows.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>How far a user may go into a cell.</summary>
	public enum Activation
	{
		AllowEdit,
		ActivateOnly,
		NoEdit
	}

	/// <summary>How a column shows its cells; 0, the unset value, shows them by their type.</summary>
	public enum ColumnStyle
	{
		CheckBox = 1
	}

	/// <summary>Where the grid offers a row for adding new rows; 0, the unset value, offers none.</summary>
	public enum AllowAddNew
	{
		TemplateOnBottom = 1,
		FixedAddRowOnBottom
	}

	/// <summary>When the rows move while the scroll thumb is dragged.</summary>
	public enum ScrollStyle
	{
		Immediate
	}

	/// <summary>Whether the combo's text may be typed or only picked.</summary>
	public enum UltraComboStyle
	{
		DropDownList
	}

	/// <summary>The caption and place of a column's header.</summary>
	public class GridColumnHeader
	{
		private readonly UltraGridColumn mColumn;
		private string msCaption;
		private int miVisiblePosition;

		internal GridColumnHeader(UltraGridColumn column)
		{
			mColumn = column;
		}

		/// <summary>The text shown in the header; the column key while none is set.</summary>
		public string Caption
		{
			get {return msCaption ?? mColumn.Key;}
			set {msCaption = value; mColumn.OnChanged();}
		}

		public int VisiblePosition
		{
			get {return miVisiblePosition;}
			set {miVisiblePosition = value; mColumn.OnChanged();}
		}
	}

	/// <summary>One column of a band. Its key names the data column it shows.</summary>
	public class UltraGridColumn : KeyedItemBase
	{
		private readonly GridColumnHeader mHeader;
		private bool mbHidden;
		private int miWidth;
		internal UltraGridBand Band;

		public UltraGridColumn(string key, int index) : base(key)
		{
			mHeader = new GridColumnHeader(this);
			mHeader.VisiblePosition = index;
		}

		public Type DataType { get; set; }
		public Activation CellActivation { get; set; }
		public ColumnStyle Style { get; set; }

		public GridColumnHeader Header
		{
			get {return mHeader;}
		}

		public bool Hidden
		{
			get {return mbHidden;}
			set {mbHidden = value; OnChanged();}
		}

		public int Width
		{
			get {return miWidth;}
			set {miWidth = value; OnChanged();}
		}

		internal void OnChanged()
		{
			if (Band != null)
				Band.OnChanged();
		}
	}

	/// <summary>The columns of a band, found by position or by key (any case).</summary>
	public class GridColumnsCollection : IEnumerable
	{
		private readonly UltraGridBand mBand;
		private readonly List<UltraGridColumn> mColumns = new List<UltraGridColumn>();

		internal GridColumnsCollection(UltraGridBand band)
		{
			mBand = band;
		}

		public int Count
		{
			get {return mColumns.Count;}
		}

		public UltraGridColumn this[int index]
		{
			get {return mColumns[index];}
		}

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = Find(key);
				if (column == null)
					throw new ArgumentException("Key not found: " + key, "key");
				return column;
			}
		}

		public void AddRange(object[] columns)
		{
			foreach (object o in columns)
				Add((UltraGridColumn) o);
		}

		internal void Add(UltraGridColumn column)
		{
			column.Band = mBand;
			mColumns.Add(column);
			mBand.OnChanged();
		}

		internal UltraGridColumn Find(string key)
		{
			foreach (UltraGridColumn column in mColumns)
				if (column.KeyIs(key))
					return column;
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return mColumns.GetEnumerator();
		}
	}

	/// <summary>A level of rows and the columns they show.</summary>
	public class UltraGridBand : KeyedItemBase
	{
		private readonly GridColumnsCollection mColumns;
		private bool mbColHeadersVisible = true;
		internal GridLayout Layout;

		public UltraGridBand(string key, int parentIndex) : base(key)
		{
			mColumns = new GridColumnsCollection(this);
		}

		public GridColumnsCollection Columns
		{
			get {return mColumns;}
		}

		public bool ColHeadersVisible
		{
			get {return mbColHeadersVisible;}
			set {mbColHeadersVisible = value; OnChanged();}
		}

		internal void OnChanged()
		{
			if (Layout != null)
				Layout.OnChanged();
		}
	}

	/// <summary>The bands of a layout. The designer's band, added first, is Bands[0].</summary>
	public class GridBandsCollection
	{
		private readonly GridLayout mLayout;
		private readonly List<UltraGridBand> mBands = new List<UltraGridBand>();

		internal GridBandsCollection(GridLayout layout)
		{
			mLayout = layout;
		}

		public int Count
		{
			get {return mBands.Count;}
		}

		public UltraGridBand this[int index]
		{
			get {return mBands[index];}
		}

		/// <summary>Adds a band made in the designer.</summary>
		public void Add(UltraGridBand band)
		{
			band.Layout = mLayout;
			mBands.Add(band);
			mLayout.OnChanged();
		}
	}

	/// <summary>Defaults for every band: adding and deleting rows.</summary>
	public class GridOverride
	{
		private readonly GridLayout mLayout;
		private AllowAddNew meAllowAddNew;
		private DefaultableBoolean meAllowDelete;

		internal GridOverride(GridLayout layout)
		{
			mLayout = layout;
		}

		public AllowAddNew AllowAddNew
		{
			get {return meAllowAddNew;}
			set {meAllowAddNew = value; mLayout.OnChanged();}
		}

		public DefaultableBoolean AllowDelete
		{
			get {return meAllowDelete;}
			set {meAllowDelete = value; mLayout.OnChanged();}
		}
	}

	/// <summary>The look of a grid or combo: its bands, column fitting and scrolling.</summary>
	public class GridLayout
	{
		private readonly GridBandsCollection mBands;
		private readonly GridOverride mOverride;
		private bool mbAutoFitColumns;
		internal event EventHandler Changed;

		internal GridLayout()
		{
			mBands = new GridBandsCollection(this);
			mOverride = new GridOverride(this);
		}

		public GridBandsCollection Bands
		{
			get {return mBands;}
		}

		/// <summary>The designer adds its bands here; they are the layout's bands.</summary>
		public GridBandsCollection BandsSerializer
		{
			get {return mBands;}
		}

		public GridOverride Override
		{
			get {return mOverride;}
		}

		/// <summary>Columns share the control's width instead of keeping their own.</summary>
		public bool AutoFitColumns
		{
			get {return mbAutoFitColumns;}
			set {mbAutoFitColumns = value; OnChanged();}
		}

		public bool PriorityScrolling { get; set; }
		public ScrollStyle ScrollStyle { get; set; }

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}
