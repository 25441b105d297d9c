/*
 * A user control that edits one numbered section of a work-order type, using one of four layouts
 * and a shared DataSet. The caller sets DataSource, which reads the type id from the first
 * WorkOrderType row, then sets SectionNumber and SectionType and calls BindAll. BindAll filters
 * HeaderOptions to that type and section, shows the matching layout through ShowSectionType and
 * binds that layout's controls. Some text boxes bind directly to WorkOrderType columns, while
 * header boxes copy text from the first filtered HeaderOptions row and write edits back to it.
 * Change handlers raise OnDirty unless IsLoading is set, and EndEdit pushes pending edits into the
 * DataSet.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using VelviNo.T_QuoterClassLibrary;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace T_QuoterControls
{
	/// <summary>
	/// Summary description for ctlTypeControl.
	/// </summary>
	public class ctlTypeControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Passed as the class label to every error report, and also used as the control's Name in
		/// InitializeComponent.
		/// </summary>
		private const string CLASS_NAME = "ctlTypeControl";

		#region Windows Designer
		/// <summary>
		/// ShowSectionType maps the integer SectionType onto these values: 1 is ColorSelector, 2
		/// OptionGrid, 3 TextGrid, 4 TeamDetails, and 0 or 5 is None.
		/// </summary>
		public enum SectionTypeEnum
		{
			None,
			ColorSelector,
			OptionGrid,
			TextGrid,
			TeamDetails
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.GroupBox grpColorSelector;
		private System.Windows.Forms.TextBox txtColors;
		private System.Windows.Forms.TextBox txtColorsAmt;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.TextBox txtLocationAmt;
		private System.Windows.Forms.TextBox txtPress;
		private System.Windows.Forms.TextBox txtPressAmt;
		private System.Windows.Forms.TextBox txtColorHeader;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdOptions;
		private System.Windows.Forms.GroupBox grpTeamDetails;
		private System.Windows.Forms.TextBox txtLetters;
		private System.Windows.Forms.TextBox txtBackground;
		private System.Windows.Forms.TextBox txtTeamHeader;
		private System.Windows.Forms.TextBox txtNumbers;
		private System.Windows.Forms.TextBox txtFont;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboNumSize;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboNumColor;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo2;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo3;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo4;
		private System.Windows.Forms.TextBox txtTeamSize;
		private System.Windows.Forms.TextBox txtTeamColor;
		private System.Windows.Forms.TextBox txtTextHeader;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtTextCol1;
		private System.Windows.Forms.TextBox txtTextCol2;
		private System.Windows.Forms.TextBox txtOptionsHeader;
		private System.Windows.Forms.GroupBox grpTextGrid;

		public ctlTypeControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		#endregion WINDOWS DESIGNER

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region Properties and Data
		/// <summary>
		/// Grid handlers below pass their grid event args through this signature as plain
		/// EventArgs.
		/// </summary>
		public delegate void Dirty(object sender, System.EventArgs e);
		[Description("Fires when anything is changed"),Category("SectionEvents")] 
		public event Dirty OnDirty;

		/// <summary>
		/// Counts paints seen while not loading and is only ever incremented, so the Paint
		/// handler's cap of 8 refreshes holds for the control's lifetime.
		/// </summary>
		private int miMaxRefresh = 0;
		/// <summary>
		/// Tables are looked up by name: WorkOrderType, HeaderOptions and OptionGrid. DataSource
		/// replaces the whole DataSet.
		/// </summary>
		private DataSet mds = new DataSet();
		/// <summary>
		/// The binders and the header TextChanged handlers all index row 0 of this view, so at
		/// least one HeaderOptions row must match the current type and section.
		/// </summary>
		private DataView mdvHeaderOptions = new DataView();
		private DataView mdvOptionGrid = new DataView();

		/// <summary>
		/// While true, SetDirty, the grid and text handlers and the Paint handler return at once,
		/// so programmatic fills neither raise OnDirty nor write back.
		/// </summary>
		private bool mbIsLoading = false;
		[Description("Disable events while loading"),Category("SectionProperties")] 
		public bool IsLoading
		{
			get {return mbIsLoading;}
			set {mbIsLoading = value;}
		}
		[Description("Set the DataSet"),Category("SectionProperties")] 
		public DataSet DataSource
		{
			// WorkOrderType must have at least one row, or Rows[0] throws out of the setter. Set
			// this before BindAll, because both view filters use the id read here.
			set
			{
				mds = value;
				miWorkOrderTypeID = u.cInt32(mds.Tables["WorkOrderType"].Rows[0]["wtiid"]);
			}
		}
		
		/// <summary>
		/// Used as the lliid filter value and to build a column name; for example, 2 gives
		/// wtiSection2Type.
		/// </summary>
		private int miSectionNumber = 0;
		[Description("The section number for this control"),Category("SectionProperties"), DefaultValue(0)] 
		public int SectionNumber
		{
			get {return miSectionNumber;}
			set {miSectionNumber = value;}
		}
		
		private int miWorkOrderTypeID = 0;
		/// <summary>
		/// While this is 0 or less, BindAll does nothing.
		/// </summary>
		private int miSectionType = 0;
		[Description("The section number for this control"),Category("SectionProperties"), DefaultValue(0)] 
		public int SectionType
		{
			get {return miSectionType;}
			set {miSectionType = value;}
		}
		
		/// <summary>
		/// Only ShowSectionType sets this. Until a BindAll with a positive type, it stays None, so
		/// EndEdit and RefreshMe do nothing type-specific.
		/// </summary>
		private SectionTypeEnum meSectionType = SectionTypeEnum.None;
		#endregion

		#region Public Methods
		/// <summary>
		/// Each step is wrapped in its own try, so a missing binding or table is swallowed and the
		/// later steps still run.
		/// </summary>
		public void EndEdit()
		{
			try{this.BindingContext[mds, "HeaderOptions"].EndCurrentEdit();}catch{}
			try{this.BindingContext[mds, "WorkOrderType"].EndCurrentEdit();}catch{}
			// The text boxes bind with the table object itself as the data source, and
			// BindingContext keys that separately from the DataSet-plus-member pair, so both are
			// ended.
			try{this.BindingContext[mds.Tables["WorkOrderType"]].EndCurrentEdit();}catch{}
			switch (meSectionType)
			{
				case SectionTypeEnum.OptionGrid:
					// The grid's buffered cell edit is flushed first, so the view and currency
					// manager end an edit that already holds the typed value.
					try{grdOptions.UpdateData();}catch(Exception x){if(l.IsDebugEnabled){l.Debug(x.Message);}}
					try{dc.EndDataViewEdit(mdvOptionGrid);}catch(Exception x){if(l.IsDebugEnabled){l.Debug(x.Message);}}
					try{this.BindingContext[mds, "OptionGrid"].EndCurrentEdit();}catch(Exception x){if(l.IsDebugEnabled){l.Debug(x.Message);}}

					break;
				case SectionTypeEnum.None:
				case SectionTypeEnum.ColorSelector:
				case SectionTypeEnum.TextGrid:
				case SectionTypeEnum.TeamDetails:
					break;
				default:
					throw new Exception("Programmer Error:  Not Implemented");
			}


		}

		/// <summary>
		/// Order matters here. SetHeaderOptions must filter the view before the binders read its
		/// row 0, and ShowSectionType sets meSectionType, which the switch below reads.
		/// </summary>
		public void BindAll()
		{
			if (miSectionType > 0)
			{
				SetHeaderOptions();
				ShowSectionType();
				switch (meSectionType)
				{
					case SectionTypeEnum.None:
						break;
					case SectionTypeEnum.ColorSelector:
						BindColorSelector();
						break;
					case SectionTypeEnum.OptionGrid:
						BindOptionGrid();
						break;
					case SectionTypeEnum.TextGrid:
						BindTextGrid();
						break;
					case SectionTypeEnum.TeamDetails:
						BindTeamDetails();
						break;
					default:
						throw new Exception("Programmer Error:  Not Implemented");
				}
			}
		}

		#endregion

		#region Private Method
		private void SetHeaderOptions()
		{
			try
			{
				mdvHeaderOptions.Table = mds.Tables["HeaderOptions"];
				// For example, type 12 and section 3 give the filter "wtiid = 12 AND lliid = 3". A
				// missing HeaderOptions table is caught here instead of thrown.
				mdvHeaderOptions.RowFilter = "wtiid = " + miWorkOrderTypeID.ToString() + " AND lliid = " + miSectionNumber.ToString();
			}
			catch(Exception e){u.DisplayError(e, CLASS_NAME, "SetHeaderOptions");}
		}

		/// <summary>
		/// The header is copied once as plain text and written back by txtTeamHeader_TextChanged.
		/// The six detail boxes are bound to WorkOrderType columns and only raise SetDirty.
		/// </summary>
		private void BindTeamDetails()
		{
			try
			{
				string fieldname = "hosGroupHeader";
				// If no header row matches, this index throws and the catch skips every binding
				// below it.
				this.txtTeamHeader.Text = mdvHeaderOptions[0][fieldname].ToString();

				fieldname = "wtsTeamSize";
				// Clearing first lets a repeated BindAll rebind, because adding a second binding
				// to Text throws.
				this.txtTeamSize.DataBindings.Clear();
				this.txtTeamSize.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);

				fieldname = "wtsTeamColor";
				this.txtTeamColor.DataBindings.Clear();
				this.txtTeamColor.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);

				fieldname = "wtsNumbersName";
				this.txtNumbers.DataBindings.Clear();
				this.txtNumbers.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);

				fieldname = "wtsBackgroundName";
				this.txtBackground.DataBindings.Clear();
				this.txtBackground.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);

				fieldname = "wtsLettersName";
				this.txtLetters.DataBindings.Clear();
				this.txtLetters.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);

				fieldname = "wtsFontName";
				this.txtFont.DataBindings.Clear();
				this.txtFont.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);

			}
			catch(Exception e){u.DisplayError(e, CLASS_NAME, "BindTeamDetails");}
		}

		/// <summary>
		/// Nothing is data-bound in this layout, so edits reach the DataSet only through the three
		/// TextChanged handlers.
		/// </summary>
		private void BindTextGrid()
		{
			try
			{
				string fieldname = "hosGridHeader";
				this.txtTextHeader.Text = mdvHeaderOptions[0][fieldname].ToString();

				fieldname = "hosCol1Header";
				this.txtTextCol1.Text = mdvHeaderOptions[0][fieldname].ToString();

				fieldname = "hosCol2Header";
				this.txtTextCol2.Text = mdvHeaderOptions[0][fieldname].ToString();

			}
			catch(Exception e){u.DisplayError(e, CLASS_NAME, "BindTextGrid");}
		}

		private void BindOptionGrid()
		{
			try
			{
				mdvOptionGrid.Table = mds.Tables["OptionGrid"];
				// Uses the same type-and-section filter as the header view, so the grid lists only
				// this section's options.
				mdvOptionGrid.RowFilter = "wtiid = " + miWorkOrderTypeID.ToString() + " AND lliid = " + miSectionNumber.ToString();
				string fieldname = "hosGridHeader";
				this.txtOptionsHeader.Text = mdvHeaderOptions[0][fieldname].ToString();
				this.grdOptions.DataSource = mdvOptionGrid;

				this.grdOptions.DataBind();

				// Every band-0 column except ogsOption and Checker is hidden, matched
				// case-insensitively, whatever the designer layout set.
				foreach(UltraGridColumn column in this.grdOptions.DisplayLayout.Bands[0].Columns)
				{
					// Show certain columns only
					if (column.Key.ToLower() == "ogsoption" || column.Key.ToLower() == "checker")
					{
						column.Hidden = false;
					}
					else
					{
						column.Hidden = true;
					}

				}
			}
			catch(Exception e){u.DisplayError(e, CLASS_NAME, "BindOptionGrid");}
		}

		/// <summary>
		/// The three Amt boxes are left unbound and untouched.
		/// </summary>
		private void BindColorSelector()
		{
			try
			{
				string fieldname = "hosGroupHeader";
				this.txtColorHeader.Text = mdvHeaderOptions[0][fieldname].ToString();
				
				fieldname = "wtsColorsName";
				this.txtColors.DataBindings.Clear();
				this.txtColors.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);
				
				fieldname = "wtsLocationName";
				this.txtLocation.DataBindings.Clear();
				this.txtLocation.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);
				
				fieldname = "wtsPressName";
				this.txtPress.DataBindings.Clear();
				this.txtPress.DataBindings.Add("Text", mds.Tables["WorkOrderType"], fieldname);
				
			}
			catch(Exception e){u.DisplayError(e, CLASS_NAME, "BindColors");}
		}

		private void ShowSectionType()
		{
			try
			{
				// Hiding all layouts first means a type change never leaves two layouts visible.
				this.grpColorSelector.Visible = false;
				this.grpTeamDetails.Visible = false;
				this.grdOptions.Visible = false;
				this.grpTextGrid.Visible = false;
				this.txtOptionsHeader.Visible = false;

				if (miSectionType > 0)
				{
					if (mds.Tables["WorkOrderType"].Rows.Count > 0)
					{
						try
						{
							// Records the chosen type in the first WorkOrderType row; for example,
							// section 1 with type 2 sets wtiSection1Type to 2. A missing column is
							// ignored.
							mds.Tables["WorkOrderType"].Rows[0]["wtiSection" + miSectionNumber.ToString() + "Type"] = miSectionType;
						}
						catch{}
					}

					// A value above 5 reaches default and throws, and the outer catch reports it.
					// meSectionType then keeps its previous value.
					switch(miSectionType)
					{
						case 0:
						case 5:		// Cutting Detail I no longer Use but the delimiter make sure there is no type 5
							meSectionType = SectionTypeEnum.None;
							break;
						case 1:
							meSectionType = SectionTypeEnum.ColorSelector;
							this.grpColorSelector.Visible = true;
							break;
						case 2:
							meSectionType = SectionTypeEnum.OptionGrid;
							this.grdOptions.Visible = true;
							this.txtOptionsHeader.Visible = true;
							// The grid and this header box both sit at 0,0, so the header is
							// brought in front.
							this.txtOptionsHeader.BringToFront(); 
							break;
						case 3:
							meSectionType = SectionTypeEnum.TextGrid;
							this.grpTextGrid.Visible = true;
							break;
						case 4:
							meSectionType = SectionTypeEnum.TeamDetails;
							this.grpTeamDetails.Visible = true;
							break;
						default:
							throw new Exception("Programmer Error:  Not Implemented");
					}
				}
			}
			catch(Exception e){u.DisplayError(e, CLASS_NAME, "ShowSectionType");}
		}

		#endregion

		/// <summary>
		/// Used for bound text boxes only. It needs no write-back because the binding carries the
		/// value.
		/// </summary>
		private void SetDirty(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}
		}

		#region Refresh Handlers

		/// <summary>
		/// Repaints only the container of the current layout.
		/// </summary>
		public void RefreshMe()
		{
			switch (meSectionType)
			{
				case SectionTypeEnum.None:
					break;
				case SectionTypeEnum.ColorSelector:
					grpColorSelector.Refresh();
					grpColorSelector.Update();
					break;
				case SectionTypeEnum.OptionGrid:
					grdOptions.Update();
					grdOptions.Refresh();
					break;
				case SectionTypeEnum.TextGrid:
					grpTextGrid.Update();
					grpTextGrid.Refresh();
					break;
				case SectionTypeEnum.TeamDetails:
					grpTeamDetails.Update();
					grpTeamDetails.Refresh();
					break;
				default:
					throw new Exception("Programmer Error:  Not Implemented");
			}

		}

		private void ctlTypeControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Paints during loading are not counted.
			if (IsLoading) return;

			miMaxRefresh++;
			// For example, paints 1 through 8 each call RefreshMe. At the ninth paint the count
			// reaches 9 and the refresh is skipped.
			if (miMaxRefresh < 9)
			{
				RefreshMe();

			}

		}


		#endregion

		#region Events Handling Events
		/// <summary>
		/// Deleting rows only marks the control dirty; no foreign-key calls are made, unlike insert
		/// and cell update.
		/// </summary>
		private void grdOptions_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, (EventArgs)e);}
		}

		private void grdOptions_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty(sender, e);}
			// The grid's edit is pushed into the view and the view edit is ended before the
			// dc.SetForeignKey calls, which receive the current type id and section number.
			grdOptions.UpdateData();
			dc.EndDataViewEdit(mdvOptionGrid);
			dc.SetForeignKey(mds, "OptionGrid", "wtiID", miWorkOrderTypeID);
			dc.SetForeignKey(mds, "OptionGrid", "lliID", miSectionNumber);

		}
		/// <summary>
		/// Fires while a cell is still in edit mode, before AfterCellUpdate, and only marks the
		/// control dirty.
		/// </summary>
		private void grdOptions_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty(sender, e);}
		}
	
		/// <summary>
		/// Because the binders assign Text, this runs during BindAll unless IsLoading is set; it
		/// raises OnDirty and writes the same value back to row 0.
		/// </summary>
		private void txtColorHeader_TextChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}

			mdvHeaderOptions[0]["hosGroupHeader"] = txtColorHeader.Text;
		}

		/// <summary>
		/// The team and color headers share the hosGroupHeader column of the same row.
		/// </summary>
		private void txtTeamHeader_TextChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}

			mdvHeaderOptions[0]["hosGroupHeader"] = txtTeamHeader.Text;
		}
		
		/// <summary>
		/// The options header and the text-grid header both write hosGridHeader.
		/// </summary>
		private void txtOptionsHeader_TextChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}

			mdvHeaderOptions[0]["hosGridHeader"] = txtOptionsHeader.Text;
		}
		private void txtTextCol1_TextChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}

			mdvHeaderOptions[0]["hosCol1Header"] = txtTextCol1.Text;
		}
		private void txtTextCol2_TextChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}

			mdvHeaderOptions[0]["hosCol2Header"] = txtTextCol2.Text;
		}
		private void txtTextHeader_TextChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if (OnDirty != null){OnDirty (sender, e);}

			mdvHeaderOptions[0]["hosGridHeader"] = txtTextHeader.Text;
		}

		/// <summary>
		/// Unlike the other grid handlers, insertion does not raise OnDirty. It flushes the grid
		/// and makes the same two dc.SetForeignKey calls as AfterCellUpdate.
		/// </summary>
		private void grdOptions_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			if (IsLoading) return;
			grdOptions.UpdateData();
			dc.SetForeignKey(mds, "OptionGrid", "wtiID", miWorkOrderTypeID);
			dc.SetForeignKey(mds, "OptionGrid", "lliID", miSectionNumber);
		}


		#endregion

		#region Windows Designer Generated Code
		/// <summary>
		/// All four layouts and the options header share location 0,0 in a 240 by 160 control, so
		/// visibility alone decides which one shows. Checker is a read-only checkbox column, and
		/// new option rows come from a template row at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("wtiID", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lliid", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogiSortOrder", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogsOption", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checker", 4);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogiID", 5);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogdCreateDate", 6);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogdUpdateDate", 7);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogsUpdateUser", 8);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogsMachineName", 9);
			this.grpColorSelector = new System.Windows.Forms.GroupBox();
			this.txtPressAmt = new System.Windows.Forms.TextBox();
			this.txtPress = new System.Windows.Forms.TextBox();
			this.txtLocationAmt = new System.Windows.Forms.TextBox();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.txtColorsAmt = new System.Windows.Forms.TextBox();
			this.txtColors = new System.Windows.Forms.TextBox();
			this.txtColorHeader = new System.Windows.Forms.TextBox();
			this.grdOptions = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.grpTeamDetails = new System.Windows.Forms.GroupBox();
			this.txtTeamColor = new System.Windows.Forms.TextBox();
			this.txtTeamSize = new System.Windows.Forms.TextBox();
			this.ultraCombo4 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraCombo3 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraCombo2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cboNumColor = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cboNumSize = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.txtFont = new System.Windows.Forms.TextBox();
			this.txtLetters = new System.Windows.Forms.TextBox();
			this.txtBackground = new System.Windows.Forms.TextBox();
			this.txtNumbers = new System.Windows.Forms.TextBox();
			this.txtTeamHeader = new System.Windows.Forms.TextBox();
			this.grpTextGrid = new System.Windows.Forms.GroupBox();
			this.txtTextCol2 = new System.Windows.Forms.TextBox();
			this.txtTextCol1 = new System.Windows.Forms.TextBox();
			this.txtTextHeader = new System.Windows.Forms.TextBox();
			this.txtOptionsHeader = new System.Windows.Forms.TextBox();
			this.grpColorSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOptions)).BeginInit();
			this.grpTeamDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboNumColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboNumSize)).BeginInit();
			this.grpTextGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpColorSelector
			// 
			this.grpColorSelector.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.txtPressAmt,
																						   this.txtPress,
																						   this.txtLocationAmt,
																						   this.txtLocation,
																						   this.txtColorsAmt,
																						   this.txtColors,
																						   this.txtColorHeader});
			this.grpColorSelector.Location = new System.Drawing.Point(0, 0);
			this.grpColorSelector.Name = "grpColorSelector";
			this.grpColorSelector.Size = new System.Drawing.Size(230, 136);
			this.grpColorSelector.TabIndex = 1;
			this.grpColorSelector.TabStop = false;
			// 
			// txtPressAmt
			// 
			this.txtPressAmt.Enabled = false;
			this.txtPressAmt.Location = new System.Drawing.Point(88, 96);
			this.txtPressAmt.Name = "txtPressAmt";
			this.txtPressAmt.TabIndex = 6;
			this.txtPressAmt.Text = "";
			// 
			// txtPress
			// 
			this.txtPress.Location = new System.Drawing.Point(8, 96);
			this.txtPress.Name = "txtPress";
			this.txtPress.Size = new System.Drawing.Size(72, 20);
			this.txtPress.TabIndex = 5;
			this.txtPress.Text = "";
			this.txtPress.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtLocationAmt
			// 
			this.txtLocationAmt.Enabled = false;
			this.txtLocationAmt.Location = new System.Drawing.Point(88, 64);
			this.txtLocationAmt.Name = "txtLocationAmt";
			this.txtLocationAmt.TabIndex = 4;
			this.txtLocationAmt.Text = "";
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(8, 64);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(72, 20);
			this.txtLocation.TabIndex = 3;
			this.txtLocation.Text = "";
			this.txtLocation.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtColorsAmt
			// 
			this.txtColorsAmt.Enabled = false;
			this.txtColorsAmt.Location = new System.Drawing.Point(88, 32);
			this.txtColorsAmt.Name = "txtColorsAmt";
			this.txtColorsAmt.TabIndex = 2;
			this.txtColorsAmt.Text = "";
			// 
			// txtColors
			// 
			this.txtColors.Location = new System.Drawing.Point(8, 32);
			this.txtColors.Name = "txtColors";
			this.txtColors.Size = new System.Drawing.Size(72, 20);
			this.txtColors.TabIndex = 1;
			this.txtColors.Text = "";
			this.txtColors.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtColorHeader
			// 
			this.txtColorHeader.Location = new System.Drawing.Point(8, 0);
			this.txtColorHeader.Name = "txtColorHeader";
			this.txtColorHeader.Size = new System.Drawing.Size(176, 20);
			this.txtColorHeader.TabIndex = 0;
			this.txtColorHeader.Text = "";
			this.txtColorHeader.TextChanged += new System.EventHandler(this.txtColorHeader_TextChanged);
			// 
			// grdOptions
			// 
			this.grdOptions.DisplayLayout.AutoFitColumns = true;
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.DataType = typeof(int);
			ultraGridColumn1.Header.Caption = "wtiid";
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.DataType = typeof(int);
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.DataType = typeof(int);
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.Width = 131;
			ultraGridColumn4.Header.VisiblePosition = 8;
			ultraGridColumn4.Width = 130;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.DataType = typeof(bool);
			ultraGridColumn5.Header.VisiblePosition = 9;
			ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn5.Width = 71;
			ultraGridColumn6.DataType = typeof(int);
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.DataType = typeof(System.DateTime);
			ultraGridColumn7.Header.VisiblePosition = 4;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn7.Width = 68;
			ultraGridColumn8.DataType = typeof(System.DateTime);
			ultraGridColumn8.Header.VisiblePosition = 5;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.Width = 68;
			ultraGridColumn9.Header.VisiblePosition = 6;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn9.Width = 67;
			ultraGridColumn10.Header.VisiblePosition = 7;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn10.Width = 72;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7,
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10});
			this.grdOptions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdOptions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.grdOptions.Location = new System.Drawing.Point(0, 0);
			this.grdOptions.Name = "grdOptions";
			this.grdOptions.Size = new System.Drawing.Size(222, 128);
			this.grdOptions.TabIndex = 2;
			this.grdOptions.Text = "grdOptions";
			this.grdOptions.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdOptions_CellChange);
			this.grdOptions.AfterRowsDeleted += new System.EventHandler(this.grdOptions_AfterRowsDeleted);
			this.grdOptions.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdOptions_AfterRowInsert);
			this.grdOptions.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdOptions_AfterCellUpdate);
			// 
			// grpTeamDetails
			// 
			this.grpTeamDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.txtTeamColor,
																						 this.txtTeamSize,
																						 this.ultraCombo4,
																						 this.ultraCombo3,
																						 this.ultraCombo2,
																						 this.ultraCombo1,
																						 this.cboNumColor,
																						 this.cboNumSize,
																						 this.txtFont,
																						 this.txtLetters,
																						 this.txtBackground,
																						 this.txtNumbers,
																						 this.txtTeamHeader});
			this.grpTeamDetails.Location = new System.Drawing.Point(0, 0);
			this.grpTeamDetails.Name = "grpTeamDetails";
			this.grpTeamDetails.Size = new System.Drawing.Size(230, 152);
			this.grpTeamDetails.TabIndex = 1;
			this.grpTeamDetails.TabStop = false;
			// 
			// txtTeamColor
			// 
			this.txtTeamColor.Location = new System.Drawing.Point(144, 24);
			this.txtTeamColor.Name = "txtTeamColor";
			this.txtTeamColor.Size = new System.Drawing.Size(80, 20);
			this.txtTeamColor.TabIndex = 2;
			this.txtTeamColor.Text = "";
			this.txtTeamColor.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtTeamSize
			// 
			this.txtTeamSize.Location = new System.Drawing.Point(88, 24);
			this.txtTeamSize.Name = "txtTeamSize";
			this.txtTeamSize.Size = new System.Drawing.Size(48, 20);
			this.txtTeamSize.TabIndex = 1;
			this.txtTeamSize.Text = "";
			this.txtTeamSize.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// ultraCombo4
			// 
			this.ultraCombo4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ultraCombo4.DisplayMember = "";
			this.ultraCombo4.Enabled = false;
			this.ultraCombo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraCombo4.Location = new System.Drawing.Point(144, 96);
			this.ultraCombo4.Name = "ultraCombo4";
			this.ultraCombo4.Size = new System.Drawing.Size(80, 21);
			this.ultraCombo4.TabIndex = 9;
			this.ultraCombo4.ValueMember = "";
			// 
			// ultraCombo3
			// 
			this.ultraCombo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ultraCombo3.DisplayMember = "";
			this.ultraCombo3.Enabled = false;
			this.ultraCombo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraCombo3.Location = new System.Drawing.Point(88, 120);
			this.ultraCombo3.Name = "ultraCombo3";
			this.ultraCombo3.Size = new System.Drawing.Size(136, 21);
			this.ultraCombo3.TabIndex = 11;
			this.ultraCombo3.ValueMember = "";
			// 
			// ultraCombo2
			// 
			this.ultraCombo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ultraCombo2.DisplayMember = "";
			this.ultraCombo2.Enabled = false;
			this.ultraCombo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraCombo2.Location = new System.Drawing.Point(88, 96);
			this.ultraCombo2.Name = "ultraCombo2";
			this.ultraCombo2.Size = new System.Drawing.Size(48, 21);
			this.ultraCombo2.TabIndex = 8;
			this.ultraCombo2.ValueMember = "";
			// 
			// ultraCombo1
			// 
			this.ultraCombo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.ultraCombo1.DisplayMember = "";
			this.ultraCombo1.Enabled = false;
			this.ultraCombo1.Location = new System.Drawing.Point(144, 72);
			this.ultraCombo1.Name = "ultraCombo1";
			this.ultraCombo1.Size = new System.Drawing.Size(80, 21);
			this.ultraCombo1.TabIndex = 6;
			this.ultraCombo1.ValueMember = "";
			// 
			// cboNumColor
			// 
			this.cboNumColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cboNumColor.DisplayMember = "";
			this.cboNumColor.Enabled = false;
			this.cboNumColor.Location = new System.Drawing.Point(144, 48);
			this.cboNumColor.Name = "cboNumColor";
			this.cboNumColor.Size = new System.Drawing.Size(80, 21);
			this.cboNumColor.TabIndex = 5;
			this.cboNumColor.ValueMember = "";
			// 
			// cboNumSize
			// 
			this.cboNumSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cboNumSize.DisplayMember = "";
			this.cboNumSize.Enabled = false;
			this.cboNumSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboNumSize.Location = new System.Drawing.Point(88, 48);
			this.cboNumSize.Name = "cboNumSize";
			this.cboNumSize.Size = new System.Drawing.Size(48, 21);
			this.cboNumSize.TabIndex = 4;
			this.cboNumSize.ValueMember = "";
			// 
			// txtFont
			// 
			this.txtFont.Location = new System.Drawing.Point(8, 120);
			this.txtFont.Name = "txtFont";
			this.txtFont.Size = new System.Drawing.Size(72, 20);
			this.txtFont.TabIndex = 6;
			this.txtFont.Text = "";
			this.txtFont.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtLetters
			// 
			this.txtLetters.Location = new System.Drawing.Point(8, 96);
			this.txtLetters.Name = "txtLetters";
			this.txtLetters.Size = new System.Drawing.Size(72, 20);
			this.txtLetters.TabIndex = 5;
			this.txtLetters.Text = "";
			this.txtLetters.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtBackground
			// 
			this.txtBackground.Location = new System.Drawing.Point(8, 72);
			this.txtBackground.Name = "txtBackground";
			this.txtBackground.Size = new System.Drawing.Size(72, 20);
			this.txtBackground.TabIndex = 4;
			this.txtBackground.Text = "";
			this.txtBackground.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtNumbers
			// 
			this.txtNumbers.Location = new System.Drawing.Point(8, 48);
			this.txtNumbers.Name = "txtNumbers";
			this.txtNumbers.Size = new System.Drawing.Size(72, 20);
			this.txtNumbers.TabIndex = 3;
			this.txtNumbers.Text = "";
			this.txtNumbers.TextChanged += new System.EventHandler(this.SetDirty);
			// 
			// txtTeamHeader
			// 
			this.txtTeamHeader.Location = new System.Drawing.Point(8, 0);
			this.txtTeamHeader.Name = "txtTeamHeader";
			this.txtTeamHeader.Size = new System.Drawing.Size(176, 20);
			this.txtTeamHeader.TabIndex = 0;
			this.txtTeamHeader.Text = "";
			this.txtTeamHeader.TextChanged += new System.EventHandler(this.txtTeamHeader_TextChanged);
			// 
			// grpTextGrid
			// 
			this.grpTextGrid.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.txtTextCol2,
																					   this.txtTextCol1,
																					   this.txtTextHeader});
			this.grpTextGrid.Location = new System.Drawing.Point(0, 0);
			this.grpTextGrid.Name = "grpTextGrid";
			this.grpTextGrid.Size = new System.Drawing.Size(230, 136);
			this.grpTextGrid.TabIndex = 10;
			this.grpTextGrid.TabStop = false;
			this.grpTextGrid.Visible = false;
			// 
			// txtTextCol2
			// 
			this.txtTextCol2.Location = new System.Drawing.Point(112, 24);
			this.txtTextCol2.Name = "txtTextCol2";
			this.txtTextCol2.Size = new System.Drawing.Size(104, 20);
			this.txtTextCol2.TabIndex = 2;
			this.txtTextCol2.Text = "";
			this.txtTextCol2.TextChanged += new System.EventHandler(this.txtTextCol2_TextChanged);
			// 
			// txtTextCol1
			// 
			this.txtTextCol1.Location = new System.Drawing.Point(8, 24);
			this.txtTextCol1.Name = "txtTextCol1";
			this.txtTextCol1.Size = new System.Drawing.Size(96, 20);
			this.txtTextCol1.TabIndex = 1;
			this.txtTextCol1.Text = "";
			this.txtTextCol1.TextChanged += new System.EventHandler(this.txtTextCol1_TextChanged);
			// 
			// txtTextHeader
			// 
			this.txtTextHeader.Location = new System.Drawing.Point(8, 0);
			this.txtTextHeader.Name = "txtTextHeader";
			this.txtTextHeader.Size = new System.Drawing.Size(208, 20);
			this.txtTextHeader.TabIndex = 0;
			this.txtTextHeader.Text = "";
			this.txtTextHeader.TextChanged += new System.EventHandler(this.txtTextHeader_TextChanged);
			// 
			// txtOptionsHeader
			// 
			this.txtOptionsHeader.Location = new System.Drawing.Point(0, 0);
			this.txtOptionsHeader.Name = "txtOptionsHeader";
			this.txtOptionsHeader.Size = new System.Drawing.Size(216, 20);
			this.txtOptionsHeader.TabIndex = 0;
			this.txtOptionsHeader.Text = "";
			this.txtOptionsHeader.Visible = false;
			this.txtOptionsHeader.TextChanged += new System.EventHandler(this.txtOptionsHeader_TextChanged);
			// 
			// ctlTypeControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtOptionsHeader,
																		  this.grdOptions,
																		  this.grpTextGrid,
																		  this.grpColorSelector,
																		  this.grpTeamDetails});
			this.Name = CLASS_NAME;
			this.Size = new System.Drawing.Size(240, 160);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlTypeControl_Paint);
			this.grpColorSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdOptions)).EndInit();
			this.grpTeamDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboNumColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboNumSize)).EndInit();
			this.grpTextGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
