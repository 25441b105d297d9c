/*
 * A WinForms user control that edits one numbered section (1 to 4) of a work order, using a shared
 * invoice DataSet and DataViews that the host supplies through setters. The host sets
 * SectionNumber and the views, then calls BindAll. BindAll reads the section's type code from the
 * work order type row and shows one of four overlapping panels: the colour-selector group, the
 * option grid, the text grid or the team-details group. It then binds that panel and sets its
 * captions. Edits raise Dirty and more specific events while mbEventsEnabled is true. EndEdit
 * commits pending edits for the chosen panel, and leaving a lookup combo with new text inserts
 * that text into its lookup table and reloads the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VelviNo.T_QuoterClassLibrary;

namespace VelviNo.T_Quoter
{
	/// <summary>
	/// Summary description for ctlSectionControl.
	/// </summary>
	public class ctlSectionControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Passed as the class label to every u.DisplayError call in the catch blocks below.
		/// </summary>
		private const string CLASS_NAME		= "ctlSectionControl";
		/// <summary>
		/// The shared invoice DataSet. Its Artwork, TeamDetails, OptionGrid, WorkOrderOptionGrid
		/// and Lookup_* tables are read, appended to, cleared and refilled by the methods below, so
		/// InvoiceDataSet must be set before BindAll or any Leave handler runs.
		/// </summary>
		private DataSet mdsInvoice;
		/// <summary>
		/// Accepts digits only (Only_Digits key filter, MaxLength 10). BindColors fills it by
		/// copying text rather than binding, so the Colors property reads the box directly.
		/// </summary>
		private System.Windows.Forms.TextBox txtColors;
		private System.Windows.Forms.CheckBox chkFlashed;
		private System.Windows.Forms.GroupBox grpLocation;
		private System.Windows.Forms.TextBox txtLocation;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdText;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdOptions;
		private System.Windows.Forms.Label lblPress;
		private System.Windows.Forms.Label lblLocation;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboPress;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboLocation;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboNumSize;
		private System.Windows.Forms.Label lblLetters;
		private System.Windows.Forms.Label lblBackground;
		private System.Windows.Forms.Label lblNumbers;
		private System.Windows.Forms.Label lblFont;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboNumColor;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboBackColor;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboLetterColor;
		private Infragistics.Win.UltraWinGrid.UltraCombo cboLetterSize;
		private Infragistics.Win.UltraWinEditors.UltraFontNameEditor cboFont;
		private System.Windows.Forms.GroupBox grpTeamDetails;
		private System.Windows.Forms.Label lblTeamColor;
		private System.Windows.Forms.Label lblTeamSize;
		private System.Windows.Forms.Label lblColors;

		#region Events
		#region Location Combo Changes
		/// <summary>
		/// Each event in this region wraps a private delegate field through explicit add/remove
		/// accessors. Every raiser checks the field for null and returns early when mbEventsEnabled
		/// is false.
		/// </summary>
		public delegate void LocationComboChange(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e);
		private LocationComboChange ObjLocationComboChange;
		[ 
		Category("SectionEvents"),
		Description("Fires the location combo changes")
		] 
		public event LocationComboChange OnLocationComboChange
		{
			add {ObjLocationComboChange += value;}
			remove {ObjLocationComboChange -= value;}
		}
		#endregion
		#region Location Textbox Changes
		public delegate void LocationTextboxChange(object sender, EventArgs e);
		private LocationTextboxChange ObjLocationTextboxChange;
		[ 
		Category("SectionEvents"),
		Description("Fires the location textbox changes")
		] 
		public event LocationTextboxChange OnLocationTextboxChange
		{
			add {ObjLocationTextboxChange += value;}
			remove {ObjLocationTextboxChange -= value;}
		}
		#endregion
		#region Dirty Changes
		/// <summary>
		/// Raised by nearly every edit handler, alongside the more specific event where there is
		/// one, so a host can track unsaved changes from a single subscription.
		/// </summary>
		public delegate void Dirty(object sender, EventArgs e);
		private Dirty ObjDirty;
		[ 
		Category("SectionEvents"),
		Description("Fires when anything is changed")
		] 
		public event Dirty OnDirty
		{
			add {ObjDirty += value;}
			remove {ObjDirty -= value;}
		}
		#endregion
		#region Colors Changes
		public delegate void ColorsChange(object sender, EventArgs e);
		private ColorsChange ObjColorsChange;
		[ 
		Category("SectionEvents"),
		Description("Fires when the Screen Colors Change")
		] 
		public event ColorsChange OnColorsChange
		{
			add {ObjColorsChange += value;}
			remove {ObjColorsChange -= value;}
		}
		#endregion
		#region Press Changes
		public delegate void PressChange(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e);
		private PressChange ObjPressChange;
		[ 
		Category("SectionEvents"),
		Description("Fires when the Press Changes")
		] 
		public event PressChange OnPressChange
		{
			add {ObjPressChange += value;}
			remove {ObjPressChange -= value;}
		}
		#endregion
		#region Flash Changes
		/// <summary>
		/// Raised from chkFlashed_CheckedChanged, before Dirty.
		/// </summary>
		public delegate void FlashChange(object sender, EventArgs e);
		private FlashChange ObjFlashChange;
		[ 
		Category("SectionEvents"),
		Description("Fires when the Press Changes")
		] 
		public event FlashChange OnFlashChange
		{
			add {ObjFlashChange += value;}
			remove {ObjFlashChange -= value;}
		}
		#endregion
		#endregion

		#region Data Tables And Views
		/// <summary>
		/// Every view starts as an empty DataView so the fields are never null. The setters replace
		/// all of them except mdvOptionGrid, which BindOptionGrid points at the OptionGrid table
		/// itself.
		/// </summary>
		private DataView mdvArtwork			= new DataView();
		private DataView mdvTeamDetails		= new DataView();
		private DataView mdvPressType		= new DataView();
		private DataView mdvWorkOrderType	= new DataView();
		private DataView mdvHeaderOptions	= new DataView();
		private DataView mdvTextGrid		= new DataView();
		private DataView mdvOptionGrid		= new DataView();
		private DataView mdvWorkOrderOptionGrid = new DataView();
		#endregion

		#region Properties, Private Locals
		/// <summary>
		/// Only 1 to 4 are accepted by ShowLocationType. 0 means unset and ShowSectionType rejects
		/// it. The number also builds the wtiSection{n}Type column name and is the lliid value used
		/// in grid filters and header lookup.
		/// </summary>
		private int					miSectionNumber		= 0;
		/// <summary>
		/// Copied from the first Artwork row when ArtworkView is set. EnsureTeamRecord refuses to
		/// run while it is still 0, and SaveWorkOrderOptionGrid stamps it on new option rows.
		/// </summary>
		private int					miWorkOrderID		= 0;
		/// <summary>
		/// Copied from the first WorkOrderType row. It filters the front/back location lookups and
		/// the option grid to this work order type.
		/// </summary>
		private int					miWorkOrderTypeID	= 0;
		/// <summary>
		/// Stays None until ShowSectionType runs, so IsColorSelector, EndEdit and DefaultPress only
		/// act after BindAll.
		/// </summary>
		private SectionTypeEnum		meSectionType		= SectionTypeEnum.None;
		/// <summary>
		/// Set from the section number by ShowLocationType, and stays Front if that method rejects
		/// the number.
		/// </summary>
		private LocationEnum		meLocation			= LocationEnum.Front;
		/// <summary>
		/// When false, every handler that tests it returns at once, including the Leave handlers
		/// that insert lookup values. Only_Digits and ShowDropDown do not test it.
		/// </summary>
		private bool mbEventsEnabled = true;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the designer controls exist after construction. Nothing is bound until the host
		/// sets the views and calls BindAll.
		/// </summary>
		public ctlSectionControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from the finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Public Properties
		#region Data Views
		[ 
		Category("SectionProperties"),
		Description("Set the DataSet for the Invoice")
		] 
		public DataSet InvoiceDataSet
		{
			// Write-only; the control keeps the reference and never copies the DataSet.
			set
			{
				mdsInvoice = value;
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for Press")
		] 
		public DataView PressTypeView
		{
			set
			{
				mdvPressType = value;
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for Artwork")
		] 
		public DataView ArtworkView
		{
			set
			{
				mdvArtwork = value;
				// Reads row 0 straight away, so the view must already hold the work order's
				// artwork row. On an empty view the indexer throws before miWorkOrderID is set.
				miWorkOrderID = u.cInt32(mdvArtwork[0]["woiid"]);
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for TeamDetails")
		] 
		public DataView TeamDetailsView
		{
			set
			{
				mdvTeamDetails = value;
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for TextGrid")
		] 
		public DataView TextGridView
		{
			set
			{
				mdvTextGrid = value;
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for WorkOrderOptionGrid")
		] 
		public DataView WorkOrderOptionGridView
		{
			set
			{
				mdvWorkOrderOptionGrid = value;
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for WorkOrderType")
		] 
		public DataView WorkOrderTypeView
		{
			set
			{
				mdvWorkOrderType = value;
				// Same rule as ArtworkView: the view needs a row 0, whose wtiid later filters the
				// lookups and the option grid.
				miWorkOrderTypeID = u.cInt32(mdvWorkOrderType[0]["wtiid"]);
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Set the DataView for HeaderOptions")
		] 
		public DataView HeaderOptionsView
		{
			set
			{
				mdvHeaderOptions = value;
			}
		}

		[ 
		Category("SectionProperties"),
		Description("Get the press type ID")
		] 
		public int PressType
		{
			// Returns the ID from the combo's ValueMember (ptiid) set in BindPress, not the
			// displayed press name.
			get
			{
				// u.cInt32 gives 0 when no press is selected and the value is null.
				return u.cInt32(cboPress.Value);
			}
		}

		#endregion
		#region Colors

		/// <summary>
		/// Returns the Section control number
		/// </summary>
		[ 
		Category("SectionProperties"),
		Description("The section number for this control"),
		DefaultValue(0)
		] 
		public int SectionNumber
		{
			get
			{
				return miSectionNumber;
			}
			set
			{
				miSectionNumber = value;
			}
		}

		/// <summary>
		/// Exposes the text box itself, so setting its Text from outside raises
		/// txtColors_TextChanged and therefore ColorsChange and Dirty.
		/// </summary>
		public TextBox GetColorsTextBox
		{
			get
			{
				return txtColors;
			}
		}

		/// <summary>
		/// Returns true if this is the color selector
		/// </summary>
		public bool IsColorSelector
		{
			get
			{
				// Reflects the type chosen by ShowSectionType, so it is false before BindAll.
				if (meSectionType == SectionTypeEnum.ColorSelector)
					return true;
				return false;
			}
		}

		/// <summary>
		/// The colors for this control
		/// </summary>
		[ 
		Category("SectionProperties"),
		Description("The colors for this control")
		] 
		public string Colors
		{
			get
			{
				// Reads the box, not the Artwork row. BindColors only copies the row's value into
				// the box once.
				return txtColors.Text;
			}
		}

		/// <summary>
		/// The Flashing for this control
		/// </summary>
		[ 
		Category("SectionProperties"),
		Description("The Flashing for this control")
		] 
		public bool Flashed
		{
			get
			{
				return chkFlashed.Checked;
			}
		}
		#endregion
		#region Logo Location

		/// <summary>
		/// Return the location as it exists on the control
		/// </summary>
		[ 
		Category("SectionProperties"),
		Description("Get the logo location")
		] 
		public string LogoLocation
		{
			get
			{
				// This returns the display text, not the lfiID/lbiID value bound to the combo.
				if (miSectionNumber <= 2)	//section 1 & 2 are the front and back
					return cboLocation.Text;
				else
					return txtLocation.Text;
			}
		}

		//Event call controller
		[ 
		Category("SectionProperties"),
		Description("Enable control events if set to true")
		] 
		public bool EventsEnabled
		{
			get
			{
				// Turning this off silences the lookup inserts and the key handling as well as the
				// outgoing events.
				return mbEventsEnabled;
			}
			set
			{
				mbEventsEnabled = value;
			}
		}
		#endregion
		#endregion

		#region Public Methods

		#region Private Locals
		#endregion
		#region Events For Team Details

		/// <summary>
		/// Insert new value into the database
		/// </summary>
		private void cboNumSize_Leave(object sender, System.EventArgs e)
		{
			// Leaving the combo with typed text that is not in its list adds that text to
			// Lookup_Size through InsertSize.
			if (!mbEventsEnabled)
				return;
			InsertSize(cboNumSize);
		}

		/// <summary>
		/// Insert new value into the database
		/// </summary>
		private void cboLetterSize_Leave(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			InsertSize(cboLetterSize);
		}

		/// <summary>
		/// Insert new value into the database
		/// </summary>
		private void cboNumColor_Leave(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			InsertColor(cboNumColor);
		}

		/// <summary>
		/// Insert new value into the database
		/// </summary>
		private void cboBackColor_Leave(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			InsertColor(cboBackColor);
		}

		/// <summary>
		/// Insert new value into the database
		/// </summary>
		private void cboLetterColor_Leave(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			InsertColor(cboLetterColor);
		}

		/// <summary>
		/// Open the dropdown when a character is entered within the control
		/// </summary>
		private void ShowDropDown(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Shared KeyPress handler for the five team-details UltraCombos. The first key opens
			// the list, and the key itself is not marked handled, so it still reaches the combo.
			Infragistics.Win.UltraWinGrid.UltraCombo o = (Infragistics.Win.UltraWinGrid.UltraCombo) sender;
			if (o.IsDroppedDown == false)
				o.ToggleDropdown();
		}

		private void cboFont_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// cboFont is an UltraFontNameEditor rather than an UltraCombo, so it uses its own
			// DropDown call instead of ShowDropDown.
			cboFont.DropDown();
		}

		#endregion
		#region Events for Logo Location

		/// <summary>
		/// The logo location text has changed
		/// </summary>
		private void txtLocation_TextChanged(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Raises Dirty first and then LocationTextboxChange. Binding arsCustom1/2Location in
			// BindLocationCombo can also raise both.
			if (ObjDirty != null)
				ObjDirty(sender, e);
			if (ObjLocationTextboxChange != null)
				ObjLocationTextboxChange(sender, e);
		}
		#endregion

		#region Events for Text Grid
		/// <summary>
		/// Loop Through the Text Grid
		/// </summary>
		private void grdText_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// A new text row gets the work order ID and the section number as lliid, which are the
			// two values BindTextGrid filters on.
			e.Row.Cells["woiid"].Value				= u.cInt32(mdvArtwork[0]["woiid"]);
			e.Row.Cells["lliid"].Value				= miSectionNumber;
		}

		/// <summary>
		/// Insert a new location into the database
		/// </summary>
		private void cboLocation_Leave(object sender, System.EventArgs e)
		{
			// Captures the typed text before the events check. The first loop below returns when
			// any row's display cell matches exactly, so only new text continues to the insert.
			string sLocation = cboLocation.Text;
			DataView dv = new DataView();

			if (!mbEventsEnabled)
				return;
			//If we get here, it needs to be added - if its already in the list, we're done
			for (int i=0; i<cboLocation.Rows.Count; i++)
				if (cboLocation.Rows[i].Cells[cboLocation.DisplayMember].Text == sLocation)
					return;

			//Else - Insert this option into the lookup table
			if (cboLocation.DisplayMember.ToLower() == "lfslocation")
			{
				// For a front section, the new text goes into Lookup_Front with this work order
				// type's wtiid. Then the semaphore flag is updated, the table is cleared and
				// reloaded ordered by lfiSortOrder, and the combo is rebound so the search below
				// can find the new row.
				dc.InsertItem(dc.LastConn, mdsInvoice.Tables["Lookup_Front"], "Lookup_Front", "lfsLocation", sLocation, "wtiid", miWorkOrderTypeID);
				clsSemaphore.UpdateSemaphoreFlag("Lookup_Front", false);
				mdsInvoice.Tables["Lookup_Front"].Clear();
				dc.FillDataSet(dc.LastConn, mdsInvoice, "SELECT * FROM Lookup_Front ORDER BY lfiSortOrder", "Lookup_Front");
				dv.Table = mdsInvoice.Tables["Lookup_Front"];
				dv.RowFilter = "wtiid = " + miWorkOrderTypeID.ToString();

				// Makes the dropdown twice the combo's width, with columns fitted to it, matching
				// BindPress.
				cboLocation.DropDownWidth = cboLocation.Width * 2;
				cboLocation.DisplayLayout.AutoFitColumns = true;
				cboLocation.DataBind();
			}
			else if (cboLocation.DisplayMember.ToLower() == "lbslocation")
			{
				// The back-section branch, using Lookup_Back and lbiSortOrder. DisplayMember is
				// compared in lower case, so the casing set in BindLocationCombo does not matter,
				// but any other display member reaches the throw below.
				dc.InsertItem(dc.LastConn, mdsInvoice.Tables["Lookup_Back"], "Lookup_Back", "lbslocation", sLocation, "wtiid", miWorkOrderTypeID);
				clsSemaphore.UpdateSemaphoreFlag("Lookup_Back", false);
				mdsInvoice.Tables["Lookup_Back"].Clear();
				dc.FillDataSet(dc.LastConn, mdsInvoice, "SELECT * FROM Lookup_Back ORDER BY lbiSortOrder", "Lookup_Back");
				dv.Table = mdsInvoice.Tables["Lookup_Back"];
				dv.RowFilter = "wtiid = " + miWorkOrderTypeID.ToString();

				cboLocation.DropDownWidth = cboLocation.Width * 2;
				cboLocation.DisplayLayout.AutoFitColumns = true;
				cboLocation.DataBind();
			}
			else
				throw new Exception("Programmer Error, invalid location lookup in custom control");

			//Set the row after databind
			for (int i=0; i<cboLocation.Rows.Count; i++)
			{
				// Finds the row whose text equals what the user typed and makes it both selected
				// and active. If the reload did not bring that text back, nothing is selected.
				if (cboLocation.Rows[i].Cells[cboLocation.DisplayMember].Text == sLocation)
				{
					cboLocation.SelectedRow = cboLocation.Rows[i];
					cboLocation.ActiveRow = cboLocation.Rows[i];
					return;
				}
			}
		}
		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void grdText_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Designer-wired to grdText.AfterCellUpdate; any committed cell edit marks the section
			// dirty.
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void grdText_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Fires on each edit inside a cell, before it is committed, so Dirty can be raised
			// many times per cell.
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void grdText_AfterRowsDeleted(object sender, EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Deleting text rows also marks the section dirty; the deleted rows are not otherwise
			// handled here.
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}
		#endregion

		#region Events For Option Grid
		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void grdOptions_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Option grid cell commits, including Checker box changes, mark the section dirty.
			if (!mbEventsEnabled)
				return;
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void grdOptions_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}
		#endregion

		#region Misc Events
		/// <summary>
		/// Make sure only numbers are entered
		/// </summary>
		private void Only_Digits(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Lets digits and backspace (char 8) through and marks every other key handled so
				// the TextBox drops it. For example, '7' is kept and 'a' is discarded.
				if (Char.IsDigit(e.KeyChar) || (e.KeyChar == 8))		
				{		
					e.Handled = false;						
				}
				else 
				{
					e.Handled = true;				
				}
			}
			catch (Exception ex)
			{
				// u.DisplayError is called with the class name and method name, matching every
				// other catch block in this control.
				u.DisplayError(ex, CLASS_NAME, "Only_Digits");
			}
		}

		/// <summary>
		/// When dirty, fire the dirty event,  this event is only for the color selector
		/// </summary>
		private void txtColors_TextChanged(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Raises ColorsChange before Dirty. Because a TextChanged fires on programmatic
			// changes too, BindColors assigning Text raises both while events are enabled.
			if (ObjColorsChange != null)
				ObjColorsChange(sender, e);
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event, this event is only for the color selector
		/// </summary>
		private void chkFlashed_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Raises FlashChange, then Dirty. Setting Checked in BindFlash raises them too
			// whenever the value actually changes.
			if (ObjFlashChange != null)
				ObjFlashChange(sender, e);
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event, this event is only for the color selector
		/// </summary>
		private void cboPress_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Press first, then Dirty. This is the reverse of cboLocation_RowSelected's order.
			if (ObjPressChange != null)
				ObjPressChange(sender, e);
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void cboLocation_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			if (!mbEventsEnabled)
				return;
			// Dirty first, then LocationComboChange.
			if (ObjDirty != null)
				ObjDirty(sender, e);
			if (ObjLocationComboChange != null)
				ObjLocationComboChange(sender, e);
		}

		/// <summary>
		/// When dirty, fire the dirty event
		/// </summary>
		private void SetDirty(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			// Shared RowSelected handler for the size and colour combos of the team-details group;
			// it only raises Dirty.
			if (!mbEventsEnabled)
				return;
			if (ObjDirty != null)
				ObjDirty(sender, e);
		}
		#endregion
		#region Public Methods For Form

		/// <summary>
		/// Sets focus, local and commits changes for non bound controls
		/// </summary>
		public void EndEdit()
		{
			// Commits pending edits for the active panel so they reach the DataSet before the host
			// saves. Each step sits in its own empty catch, so one failure does not skip the rest
			// and nothing is reported.
			switch (meSectionType)
			{
				case SectionTypeEnum.ColorSelector:	//artwork
					try
					{
						// The (DataSet, "Artwork") manager and the mdvArtwork manager are separate
						// BindingContext entries. The controls bound in BindPress and
						// BindLocationCombo use the view, so both are ended, and then row 0's edit
						// is ended directly.
						this.BindingContext[mdsInvoice, "Artwork"].EndCurrentEdit();
					}
					catch {}
					try
					{
						this.BindingContext[mdvArtwork].EndCurrentEdit();
					}
					catch {}
					try
					{
						mdvArtwork[0].EndEdit();
					}
					catch {}
					break;
				case SectionTypeEnum.OptionGrid:
					try
					{
						// Pushes checkbox edits into the bound rows first, because
						// SaveWorkOrderOptionGrid reads the Checker cells afterwards.
						grdOptions.UpdateData();
					}
					catch {}
					SaveWorkOrderOptionGrid();
					break;
				case SectionTypeEnum.TextGrid:
					try
					{
						grdText.UpdateData();
					}
					catch {}
					break;
				case SectionTypeEnum.TeamDetails:
					try
					{
						// Ends edits on both the table-level and the view-level binding managers
						// for TeamDetails, as the Artwork case does.
						this.BindingContext[mdsInvoice, "TeamDetails"].EndCurrentEdit();
					}
					catch {}
					try
					{
						this.BindingContext[mdvTeamDetails].EndCurrentEdit();
					}
					catch {}
					break;
				case SectionTypeEnum.None:
					break;
				default:
					// Reached only if meSectionType holds a value outside the five enum members.
					throw new Exception("Programmer Error:  Not Implemented: " + meSectionType.ToString());
			}
		}

		/// <summary>
		/// Bind all controls
		/// </summary>
		public void BindAll()
		{
			// Order matters here. ShowSectionType sets meSectionType and ShowLocationType sets
			// meLocation, and the bind step and BindHeaders depend on both. Bindings are added
			// rather than replaced, so call this once per control after the section number and all
			// views are set.
			ShowSectionType();
			ShowLocationType();

			switch (meSectionType)
			{
				case SectionTypeEnum.ColorSelector:	//artwork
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
				case SectionTypeEnum.None:
					break;
				default:
					throw new Exception("Programmer Error:  Not Implemented: " + meSectionType.ToString());
			}
			// Runs for every section type, including None, so captions are always set.
			BindHeaders();
		}
		#endregion
		#region Team Details Methods

		/// <summary>
		/// Insert a value into the database for the size controls
		/// </summary>
		private void InsertSize(Infragistics.Win.UltraWinGrid.UltraCombo cbo)
		{
			//Declarations
			string sSize = cbo.Text;

			//See if its already in the list - if it is, we're done
			for (int i=0; i<cbo.Rows.Count; i++)
				if (cbo.Rows[i].Cells[cbo.DisplayMember].Text == sSize)
					return;

			//If we get here, it needs to be inserted
			dc.InsertItem(dc.LastConn, mdsInvoice.Tables["Lookup_Size"], "Lookup_Size", "lzsSize", sSize);
			// After the exact, case-sensitive text check (so "xl" would be added even if "XL"
			// exists), the text is inserted into Lookup_Size, the table is cleared and reloaded by
			// lziSortOrder, and both size combos are rebound because they share that table.
			clsSemaphore.UpdateSemaphoreFlag("Lookup_Size", false);
			mdsInvoice.Tables["Lookup_Size"].Clear();
			dc.FillDataSet(dc.LastConn, mdsInvoice, "SELECT * FROM Lookup_Size ORDER BY lziSortOrder", "Lookup_Size");
			cboNumSize.DataBind();
			cboLetterSize.DataBind();
		}

		/// <summary>
		/// Insert a value into the database for the color controls
		/// </summary>
		private void InsertColor(Infragistics.Win.UltraWinGrid.UltraCombo cbo)
		{
			//Declarations
			string sColor = cbo.Text;

			//See if its already in the list - if it is, we're done
			for (int i=0; i<cbo.Rows.Count; i++)
				if (cbo.Rows[i].Cells[cbo.DisplayMember].Text == sColor)
					return;

			//If we get here, it needs to be inserted
			dc.InsertItem(dc.LastConn, mdsInvoice.Tables["Lookup_Colors"], "Lookup_Colors", "lcsColor", sColor);
			// Same pattern for colours, but the reload is ordered by lcsColor itself, and all
			// three colour combos share Lookup_Colors and are rebound.
			clsSemaphore.UpdateSemaphoreFlag("Lookup_Colors", false);
			mdsInvoice.Tables["Lookup_Colors"].Clear();
			dc.FillDataSet(dc.LastConn, mdsInvoice, "SELECT * FROM Lookup_Colors ORDER BY lcsColor", "Lookup_Colors");
			cboNumColor.DataBind();
			cboBackColor.DataBind();
			cboLetterColor.DataBind();
		}

		/// <summary>
		/// Bind the team details controls
		/// </summary>
		private void BindTeamDetails()
		{
			//Add labels, first because they add rows
			SetTeamLabels();
			// BindTeamFont later reads mdvTeamDetails[0], so an empty view would throw there. This
			// call adds a TeamDetails row when the view is empty.
			EnsureTeamRecord();

			BindTeamSize();
			BindAllTeamColors();
			BindTeamFont();
		}

		/// <summary>
		/// Sets the labels of the team details controls
		/// </summary>
		private void SetTeamLabels()
		{
			// Each caption comes from a column of the work order type row, so the same panel is
			// relabelled per work order type.
			lblNumbers.Text = mdvWorkOrderType[0]["wtsNumbersName"].ToString();
			lblBackground.Text = mdvWorkOrderType[0]["wtsBackgroundName"].ToString();
			lblLetters.Text = mdvWorkOrderType[0]["wtsLettersName"].ToString();
			lblFont.Text = mdvWorkOrderType[0]["wtsFontName"].ToString();
			lblTeamSize.Text = mdvWorkOrderType[0]["wtsTeamSize"].ToString();
			lblTeamColor.Text = mdvWorkOrderType[0]["wtsTeamColor"].ToString();
		}

		/// <summary>
		/// Ensures there is at least one team details record
		/// </summary>
		private void EnsureTeamRecord()
		{
			// Acts only when the view has no rows. A missing work order ID throws here, and that
			// exception is not caught in this method or in BindTeamDetails.
			if (this.mdvTeamDetails.Count == 0)
			{
				if (miWorkOrderID == 0)
					throw new Exception("Programmer Error:  miWorkOrderID not set");

				try
				{
					// Any pending edit on the TeamDetails manager is committed before the new row
					// is added to the table.
					this.BindingContext[mdsInvoice, "TeamDetails"].EndCurrentEdit();
				}
				catch {}

				DataRow dr;

				dr = mdsInvoice.Tables["TeamDetails"].NewRow();
				// Only woiid is filled in; every other TeamDetails column keeps its table default.
				dr["woiid"] = miWorkOrderID;

				mdsInvoice.Tables["TeamDetails"].Rows.Add(dr);	//add
			}
		}

		/// <summary>
		/// Bind the font value
		/// </summary>
		private void BindTeamFont()
		{
			// Binds Value to tdsFont and then also copies the row's value into Text, so the editor
			// shows the stored font once it is bound.
			cboFont.DataBindings.Add(new Binding("Value", mdvTeamDetails, "tdsFont"));
			cboFont.Text = u.cStr(mdvTeamDetails[0]["tdsFont"]);
		}

		/// <summary>
		/// Helper for BindTeamDetails - Binds all color combos
		/// </summary>
		private void BindAllTeamColors()
		{
			BindTeamColor(cboNumColor, "tdiNumColor");
			BindTeamColor(cboBackColor, "tdiBackColor");
			BindTeamColor(cboLetterColor, "tdiLetterColor");
		}

		/// <summary>
		/// Helper for BindTeamDetails
		/// </summary>
		private void BindTeamColor(Infragistics.Win.UltraWinGrid.UltraCombo cbo, string sBind)
		{
			// Value is bound to the team column holding a colour ID, while the list shows
			// Lookup_Colors with lciID as value and lcsColor as text. Every other lookup column is
			// hidden, compared case-insensitively.
			cbo.DataBindings.Add(new Binding("Value", mdvTeamDetails, sBind));
			cbo.DataSource = mdsInvoice.Tables["Lookup_Colors"];
			cbo.ValueMember = "lciID";
			cbo.DisplayMember = "lcsColor";
			cbo.DisplayLayout.Bands[0].ColHeadersVisible = false;

			for (int i=0; i<cbo.DisplayLayout.Bands[0].Columns.Count; i++)
				if (cbo.DisplayLayout.Bands[0].Columns[i].Key.ToLower() != "lcscolor")
					cbo.DisplayLayout.Bands[0].Columns[i].Hidden = true;
		}

		/// <summary>
		/// Helper method for team details
		/// </summary>
		private void BindTeamSize()
		{
			//Number Size
			cboNumSize.DataBindings.Add(new Binding("Value", mdvTeamDetails, "tdiNumSize"));
			// Number and letter sizes both draw from Lookup_Size, with lziID as the stored value
			// and lzsSize as the visible text.
			cboNumSize.DataSource = mdsInvoice.Tables["Lookup_Size"];
			cboNumSize.ValueMember = "lziID";
			cboNumSize.DisplayMember = "lzsSize";
			cboNumSize.DisplayLayout.Bands[0].ColHeadersVisible = false;

			for (int i=0; i<cboNumSize.DisplayLayout.Bands[0].Columns.Count; i++)
				if (cboNumSize.DisplayLayout.Bands[0].Columns[i].Key.ToLower() != "lzssize")
					cboNumSize.DisplayLayout.Bands[0].Columns[i].Hidden = true;

			//Letter Size
			cboLetterSize.DataBindings.Add(new Binding("Value", mdvTeamDetails, "tdiLetterSize"));
			cboLetterSize.DataSource = mdsInvoice.Tables["Lookup_Size"];
			cboLetterSize.ValueMember = "lziID";
			cboLetterSize.DisplayMember = "lzsSize";
			cboLetterSize.DisplayLayout.Bands[0].ColHeadersVisible = false;
			for (int i=0; i<cboLetterSize.DisplayLayout.Bands[0].Columns.Count; i++)
				if (cboLetterSize.DisplayLayout.Bands[0].Columns[i].Key.ToLower() != "lzssize")
					cboLetterSize.DisplayLayout.Bands[0].Columns[i].Hidden = true;
		}
		#endregion
		#region Option Grid Read/Save

		/// <summary>
		/// Saves the workorder option grid items
		/// </summary>
		private void SaveWorkOrderOptionGrid()
		{
			// Syncs the checkboxes into WorkOrderOptionGrid in two passes. Checked rows with no
			// matching ogiid in the view get a new row, and unchecked rows delete their first
			// match. Example: grid 5 checked and 7 unchecked, view holding 7 and 9: 5 is added, 7
			// is deleted, and 9 is untouched.
			try
			{
				DataRow dr;
				bool bMatch;
				//Check
				for (int i=0; i<grdOptions.Rows.Count; i++)
				{
					//If they are checked, add them or leave them if they are in the database
					if (u.cBool(grdOptions.Rows[i].Cells["Checker"].Value))
					{
						// Reset for each checked grid row; it becomes true once any existing
						// work-order option has the same ogiid.
						bMatch = false;
						for (int j=0; j<mdvWorkOrderOptionGrid.Count; j++)
							if (u.cInt32(grdOptions.Rows[i].Cells["ogiid"].Value) == u.cInt32(mdvWorkOrderOptionGrid[j]["ogiid"]))
							{
								bMatch = true;
								break;
							}
						if (!bMatch)
						{
							// The new row carries only the option ID and this work order's ID.
							dr = mdsInvoice.Tables["WorkOrderOptionGrid"].NewRow();
							dr["ogiid"] = u.cInt32(grdOptions.Rows[i].Cells["ogiid"].Value);
							dr["woiid"] = miWorkOrderID;
							mdsInvoice.Tables["WorkOrderOptionGrid"].Rows.Add(dr);
						}
					}
				}

				//Check
				for (int i=0; i<grdOptions.Rows.Count; i++)
				{
					//The unchecked items
					if (!u.cBool(grdOptions.Rows[i].Cells["Checker"].Value))
					{
						// The second pass runs after all additions, so a row added in the first
						// pass is never deleted in the same call.
						bMatch = false;
						for (int j=0; j<mdvWorkOrderOptionGrid.Count; j++)
							if (u.cInt32(grdOptions.Rows[i].Cells["ogiid"].Value) == u.cInt32(mdvWorkOrderOptionGrid[j]["ogiid"]))
							{
								// Stops after the first match, so at most one view row is deleted
								// per unchecked option.
								mdvWorkOrderOptionGrid[j].Delete();
								break;
							}
					}
				}
			}
			catch (Exception ex)
			{
				// Any rows already added or deleted before an exception stay as they are.
				u.DisplayError(ex, CLASS_NAME, "SaveWorkOrderOptionGrid");
			}
		}

		/// <summary>
		/// Binds the option grid
		/// </summary>
		private void BindOptionGrid()
		{
			try
			{
				dc.DebugDataTable(mdsInvoice.Tables["OptionGrid"]);
				mdvOptionGrid.Table = mdsInvoice.Tables["OptionGrid"];
				// For example, wtiid 3 and section 2 give "wtiid = 3 AND lliid = 2", so the grid
				// lists only that work order type's options for this section.
				mdvOptionGrid.RowFilter = "wtiid = " + miWorkOrderTypeID + " AND lliid = " + miSectionNumber;
				dc.DebugDataTable(mdvOptionGrid);
				grdOptions.DataSource = mdvOptionGrid; 
				grdOptions.DataBind();

				//Option Grid, repopulate checkboxes based on WorkOrderOption table
				for (int i=0; i<grdOptions.Rows.Count; i++)
					for (int j=0; j<mdvWorkOrderOptionGrid.Count; j++)
						if (u.cInt32(grdOptions.Rows[i].Cells["ogiid"].Value) == u.cInt32(mdvWorkOrderOptionGrid[j]["ogiid"]))
						{
							// Ticks each listed option that already has a WorkOrderOptionGrid row.
							// Options without one keep whatever Checker value their row already
							// holds.
							grdOptions.Rows[i].Cells["Checker"].Value = true;
							break;
						}
				// Commits the ticks set above to the underlying rows, so EndEdit later reads them
				// as the starting state.
				grdOptions.UpdateData();
			}
			catch(Exception ex)
			{
				u.DisplayError(ex,CLASS_NAME,"BindOptionGrid");
			}
		}

		/// <summary>
		/// Updates records that contain 0 as the foreignkey
		/// </summary>
		private void SetForeignKey(string sTable, string sCol, int iID)
		{
			DataTable dt = mdsInvoice.Tables[sTable];

			for (int i=dt.Rows.Count-1; i >= 0; i--)	//Go backwards for max effeciency
			{
				if (u.cInt32(dt.Rows[i][sCol]) > 0)		//only update 0's
					break;
				dt.Rows[i][sCol] = iID;
			}
		}
		#endregion

		#region Text Grid Read/Save

		/// <summary>
		/// Binds the text grid
		/// </summary>
		private void BindTextGrid()
		{
			try
			{
				// For example, woiid 120 in section 3 gives "woiid = 120 and lliid = 3", the same
				// two values grdText_AfterRowInsert stamps on new rows.
				mdvTextGrid.RowFilter = "woiid = " + mdvArtwork[0]["woiid"].ToString() + " and lliid = " + miSectionNumber.ToString();
				grdText.DataSource		= mdvTextGrid; 
				grdText.DataBind();
			}
			catch(Exception ex)
			{
				u.DisplayError(ex,CLASS_NAME,"BindTextGrid");
			}
		}
		#endregion
		#region Binding

		/// <summary>
		/// Sets up the user control to show only the appropriate controls for the section shown
		/// </summary>
		private void ShowSectionType()
		{
			try
			{
				// This throw and the one in the switch are caught below and shown, so BindAll
				// carries on with whatever meSectionType already held.
				if (miSectionNumber == 0)
					throw new Exception("Programmer Error:  Section Number not set");

				//start with all hidden so we can set up for a hidden section
				grpLocation.Visible = false;
				// All four panels share the same position in the control, so exactly one visible
				// panel is what separates the section types.
				grpTeamDetails.Visible = false;
				grdOptions.Visible = false;
				grdText.Visible = false;

				// The column name comes from the section number; for example, section 3 reads
				// wtiSection3Type from the work order type row.
				int n = u.cInt32(mdvWorkOrderType[0]["wtiSection" + miSectionNumber.ToString() + "Type"]);
				switch (n)
				{
					case 0:	//Invisible
					case 5:	//logo, which we don't make controls for
						meSectionType = SectionTypeEnum.None;
						break;
					case 1:	//colorselector
						meSectionType = SectionTypeEnum.ColorSelector;
						grpLocation.Visible = true;
						break;
					case 2:	//option grid
						meSectionType = SectionTypeEnum.OptionGrid;
						grdOptions.Visible = true;
						break;
					case 3:	//text grid
						meSectionType = SectionTypeEnum.TextGrid;
						grdText.Visible = true;
						break;
					case 4:	//Team Details
						meSectionType = SectionTypeEnum.TeamDetails;
						grpTeamDetails.Visible = true;
						break;
					default:
						throw new Exception("Programmer Error:  Not Implemented: " + n.ToString());
				}
			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "ShowSectionType");
			}
		}

		/// <summary>
		/// Sets the control to show either the dropdown controls, or the textbox
		/// </summary>
		private void ShowLocationType()
		{
			// Sections 1 and 2 show the lookup combo and sections 3 and 4 show the free-text box.
			// Both occupy the same spot, so one is hidden first.
			txtLocation.Visible = false;
			cboLocation.Visible = false;

			try
			{
				switch (miSectionNumber)
				{
					case 1:
						meLocation = LocationEnum.Front;
						cboLocation.Visible = true;
						break;
					case 2:
						meLocation = LocationEnum.Back;
						cboLocation.Visible = true;
						break;
					case 3:
						meLocation = LocationEnum.Custom1;
						txtLocation.Visible = true;
						break;
					case 4:
						meLocation = LocationEnum.Custom2;
						txtLocation.Visible = true;
						break;
					default:
						// Any other section number is reported by the catch below, leaving
						// meLocation unchanged.
						throw new Exception("Programmer Error:  Unknown Location Enum");
				}
			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "ShowLocationType");
			}
		}

		/// <summary>
		/// Bind the database DataSet to the control (used for Colorselector only)
		/// </summary>
		private void BindColorSelector()
		{
			// The location name builds the Artwork column names; for Back, these are
			// ariBackColors, ariBackPress and arbBackFlashed.
			SetColorLabels();
			BindLocationCombo();

			switch(meLocation)
			{
				case LocationEnum.Front:
					BindColors("Front");
					BindPress("Front");
					BindFlash("Front");
					break;
				case LocationEnum.Back:
					BindColors("Back");
					BindPress("Back");
					BindFlash("Back");
					break;
				case LocationEnum.Custom1:
					BindColors("Custom1");
					BindPress("Custom1");
					BindFlash("Custom1");
					break;
				case LocationEnum.Custom2:
					BindColors("Custom2");
					BindPress("Custom2");
					BindFlash("Custom2");
					break;
				default:
					throw new Exception("Programmer Error:  Unknown Location Enum");
			}
		}

		/// <summary>
		/// Sets the header for the colorselector section
		/// </summary>
		private void SetColorLabels()
		{
			// Captions for the colour-selector group come from the work order type row, like
			// SetTeamLabels.
			lblColors.Text		= mdvWorkOrderType[0]["wtsColorsName"].ToString();
			lblLocation.Text	= mdvWorkOrderType[0]["wtsLocationName"].ToString();
			lblPress.Text		= mdvWorkOrderType[0]["wtsPressName"].ToString();
		}

		/// <summary>
		/// If the workordertype has a default press and there is no press initially, save it, scroll to it, return true, else return false
		/// </summary>
		public bool DefaultPress()
		{
			// Acts only for a colour selector whose press combo has rows and whose bound Value is
			// DBNull. It selects the row whose ptiid matches the work order type's ptiid, sets
			// Value and writes it to the Artwork row. Example: default 4 and rows 2, 4 select the
			// second row.
			bool success = false;
			int i = u.cInt32(mdvWorkOrderType[0]["ptiid"]);

			if (meSectionType == SectionTypeEnum.ColorSelector)										//if it's the colorselector
				if (cboPress.Rows.Count > 0)														//and there are rows
					if (cboPress.Value == DBNull.Value)												//Value is null
					{
						for (int j=0; j<cboPress.Rows.Count; j++)									//look for the row with an id match
							if (u.cInt32(cboPress.Rows[j].Cells["ptiid"].Value) == i)
							{
								success = true;														//when we find it, scroll to the row and stop looking
								cboPress.Rows[j].Selected = true;
								cboPress.ActiveRow = cboPress.Rows[j];
								cboPress.Value = i;
								cboPress.DataBindings["Value"].WriteValue();						//save it in the Artwork row
								break;
							}

						if (!success)																//if the workordertype has no default, select the first anyways
						{
							// With no match, the first row is selected and made active, but Value
							// is not set or written here; the method still returns true.
							cboPress.Rows[0].Selected = true;
							cboPress.ActiveRow = cboPress.Rows[0];
							success = true;
						}
					}
			return success;
		}

		/// <summary>
		/// Sets the headers
		/// </summary>
		private void BindHeaders()
		{
			// Every panel starts with "Section n". The first header-options row whose lliid equals
			// the section number then overrides the captions.
			string sHeaderCaption = "Section " + miSectionNumber.ToString();
			try
			{
				grpLocation.Text = sHeaderCaption;
				grdText.Text = sHeaderCaption;
				grdOptions.Text = sHeaderCaption;

				//To change headers programatically, do this
				int n = grdText.DisplayLayout.Bands[0].Columns.Count;  //Number of columns

				for (int i=0; i<mdvHeaderOptions.Count; i++)
					if (u.cInt32(mdvHeaderOptions[i]["lliid"]) == miSectionNumber)
					{
						grpLocation.Text = mdvHeaderOptions[i]["hosGroupHeader"].ToString();
						grdText.Text = mdvHeaderOptions[i]["hosGridHeader"].ToString();
						// Column captions are changed only for the text grid. Col1 goes to tgsText
						// and Col2 to tgsColor, the column keys defined in InitializeComponent.
						if (meSectionType == SectionTypeEnum.TextGrid)
						{
							grdText.DisplayLayout.Bands[0].Columns["tgsColor"].Header.Caption = mdvHeaderOptions[i]["hosCol2Header"].ToString();
							grdText.DisplayLayout.Bands[0].Columns["tgsText"].Header.Caption = mdvHeaderOptions[i]["hosCol1Header"].ToString();
						}
						grdOptions.Text = mdvHeaderOptions[i]["hosGridHeader"].ToString();
						break;
					}
			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "BindHeaders");
			}
		}

		/// <summary>
		/// Helper method for colorselector binding
		/// </summary>
		private void BindColors(string sLocation)
		{
			try
			{
				//Artwork Colors
				string sColorName = "ari" + sLocation + "Colors";
				// A one-time copy from, for example, ariFrontColors on artwork row 0; later edits
				// stay in the box, and Colors returns them.
				txtColors.Text = mdvArtwork[0][sColorName].ToString();
			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "BindColors");
			}
		}

		/// <summary>
		/// Helper method for colorselecor binding
		/// </summary>
		private void BindPress(string sLocation)
		{
			try
			{
				//Artwork Press Type
				string sColName = "ari" + sLocation + "Press";
				// Value is bound to the section's ari{Location}Press column of the Artwork view,
				// and the list comes from the press type view. Every column except ptsPressType is
				// hidden.
				cboPress.DataSource				= mdvPressType;
				cboPress.DataBindings.Add(new Binding("Value", mdvArtwork, sColName));
				cboPress.ValueMember			= "ptiid"; 
				cboPress.DisplayMember			= "ptsPressType"; 
				cboPress.DisplayLayout.Bands[0].ColHeadersVisible = false;
				cboPress.DisplayLayout.AutoFitColumns = true;
				cboPress.DropDownWidth = cboPress.Width * 2;


				for (int i=0; i<cboPress.DisplayLayout.Bands[0].Columns.Count; i++)
					if (cboPress.DisplayLayout.Bands[0].Columns[i].Key.ToUpper() != "PTSPRESSTYPE")
						cboPress.DisplayLayout.Bands[0].Columns[i].Hidden = true;
			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "BindPress");
			}
		}

		/// <summary>
		/// Helper method for colorselector binding
		/// </summary>
		private void BindLocationCombo()
		{
			try
			{
				// The front and back combos bind Value to lfiID or lbiID and list only lookup rows
				// for this work order type. Custom sections bind the text box to
				// arsCustom1Location or arsCustom2Location instead.
				DataView dv = new DataView();

				switch (meLocation)
				{
					case LocationEnum.Front:
						//set up valuemember
						cboLocation.DataBindings.Add(new Binding("Value", mdvArtwork, "lfiID"));
						dv.Table				= mdsInvoice.Tables["Lookup_Front"];
						dv.RowFilter			= "wtiid = " + miWorkOrderTypeID.ToString();
						cboLocation.DataSource	= dv; 
						cboLocation.ValueMember	= "lfiid"; 
						cboLocation.DisplayMember = "lfsLocation"; 
						cboLocation.DisplayLayout.Bands[0].ColHeadersVisible = false;
						for (int i=0; i<cboLocation.DisplayLayout.Bands[0].Columns.Count; i++)
							if (cboLocation.DisplayLayout.Bands[0].Columns[i].Key.ToUpper() != "LFSLOCATION")
								cboLocation.DisplayLayout.Bands[0].Columns[i].Hidden = true;
						break;
					case LocationEnum.Back:
						cboLocation.DataBindings.Add(new Binding("Value", mdvArtwork, "lbiID"));
						dv.Table				= mdsInvoice.Tables["Lookup_Back"];
						dv.RowFilter			= "wtiid = " + miWorkOrderTypeID.ToString();
						cboLocation.DataSource	= dv; 
						cboLocation.ValueMember	= "lbiid"; 
						cboLocation.DisplayMember = "lbsLocation"; 
						cboLocation.DisplayLayout.Bands[0].ColHeadersVisible = false;
						for (int i=0; i<cboLocation.DisplayLayout.Bands[0].Columns.Count; i++)
							if (cboLocation.DisplayLayout.Bands[0].Columns[i].Key.ToUpper() != "LBSLOCATION")
								cboLocation.DisplayLayout.Bands[0].Columns[i].Hidden = true;
						break;
					case LocationEnum.Custom1:
						txtLocation.DataBindings.Add(new Binding("Text", mdvArtwork, "arsCustom1Location"));
						break;
					case LocationEnum.Custom2:
						txtLocation.DataBindings.Add(new Binding("Text", mdvArtwork, "arsCustom2Location"));
						break;
					default:
						throw new Exception("Programmer Error:  Unknown Location Enum");
				}

			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "BindLocationCombo");
			}
		}

		/// <summary>
		/// Helper method for colorselector binding
		/// </summary>
		private void BindFlash(string sLocation)
		{
			try
			{
				// The checkbox is shown only when the work order type offers flashing. A DBNull in
				// the arb{Location}Flashed column makes Convert.ToBoolean throw, which the catch
				// reports.
				if (u.cBool(mdvWorkOrderType[0]["wtbFlashOption"]))
				{
					chkFlashed.Visible		= true;
					chkFlashed.Text			= mdvWorkOrderType[0]["wtsFlashName"].ToString();
					string sColName			= "arb" + sLocation + "Flashed";
					chkFlashed.Checked		= Convert.ToBoolean(mdvArtwork[0][sColName]);
				}
				else
				{
					chkFlashed.Visible		= false;
				}

			}
			catch (Exception ex)
			{
				u.DisplayError(ex, CLASS_NAME, "BindFlash");
			}
		}
		#endregion
		#endregion

		#region Code Generated By Designer

		/// <summary>
		/// Designer-built layout. The band column keys (tgsText, tgsColor, Checker, ogiID and
		/// others) are the names the binding and save code refers to. All four panels sit at (0,0),
		/// and cboLocation and txtLocation overlap, so visibility alone decides what shows.
		/// </summary>
		private void InitializeComponent() 
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgiID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("woiID", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lliID", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgsText", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgsColor", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgsUpdateUser", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgdCreateDate", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgdUpdateDate", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgsMachineName", 8);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("wtiID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lliid", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogiSortOrder", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogsOption", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checker", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogiID", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogdCreateDate", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogdUpdateDate", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogsUpdateUser", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ogsMachineName", 9);
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.cboLocation = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cboPress = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtColors = new System.Windows.Forms.TextBox();
            this.lblPress = new System.Windows.Forms.Label();
            this.chkFlashed = new System.Windows.Forms.CheckBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblColors = new System.Windows.Forms.Label();
            this.grdText = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdOptions = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grpTeamDetails = new System.Windows.Forms.GroupBox();
            this.cboLetterSize = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cboLetterColor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cboBackColor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblTeamColor = new System.Windows.Forms.Label();
            this.cboNumColor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblTeamSize = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.cboNumSize = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblLetters = new System.Windows.Forms.Label();
            this.lblBackground = new System.Windows.Forms.Label();
            this.lblNumbers = new System.Windows.Forms.Label();
            this.cboFont = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOptions)).BeginInit();
            this.grpTeamDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLetterSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLetterColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFont)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cboLocation,
            this.cboPress,
            this.txtLocation,
            this.txtColors,
            this.lblPress,
            this.chkFlashed,
            this.lblLocation,
            this.lblColors});
            this.grpLocation.Location = new System.Drawing.Point(0, 0);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(222, 120);
            this.grpLocation.TabIndex = 4;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "grpLocation";
            // 
            // cboLocation
            // 
            this.cboLocation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboLocation.DisplayLayout.PriorityScrolling = true;
            this.cboLocation.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboLocation.DisplayMember = "";
            this.cboLocation.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboLocation.Location = new System.Drawing.Point(80, 48);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(136, 21);
            this.cboLocation.TabIndex = 1;
            this.cboLocation.ValueMember = "";
            this.cboLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboLocation_KeyDown);
            this.cboLocation.Leave += new System.EventHandler(this.cboLocation_Leave);
            this.cboLocation.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cboLocation_RowSelected);
            // 
            // cboPress
            // 
            this.cboPress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPress.DisplayLayout.PriorityScrolling = true;
            this.cboPress.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboPress.DisplayMember = "";
            this.cboPress.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboPress.Location = new System.Drawing.Point(80, 72);
            this.cboPress.Name = "cboPress";
            this.cboPress.Size = new System.Drawing.Size(136, 21);
            this.cboPress.TabIndex = 2;
            this.cboPress.ValueMember = "";
            this.cboPress.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cboPress_RowSelected);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(80, 48);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(136, 20);
            this.txtLocation.TabIndex = 7;
            this.txtLocation.Text = "";
            this.txtLocation.Visible = false;
            this.txtLocation.TextChanged += new System.EventHandler(this.txtLocation_TextChanged);
            // 
            // txtColors
            // 
            this.txtColors.Location = new System.Drawing.Point(80, 24);
            this.txtColors.MaxLength = 10;
            this.txtColors.Name = "txtColors";
            this.txtColors.Size = new System.Drawing.Size(72, 20);
            this.txtColors.TabIndex = 0;
            this.txtColors.Text = "";
            this.txtColors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Only_Digits);
            this.txtColors.TextChanged += new System.EventHandler(this.txtColors_TextChanged);
            // 
            // lblPress
            // 
            this.lblPress.Location = new System.Drawing.Point(8, 72);
            this.lblPress.Name = "lblPress";
            this.lblPress.Size = new System.Drawing.Size(72, 16);
            this.lblPress.TabIndex = 4;
            this.lblPress.Text = "Press";
            this.lblPress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkFlashed
            // 
            this.chkFlashed.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFlashed.Location = new System.Drawing.Point(8, 96);
            this.chkFlashed.Name = "chkFlashed";
            this.chkFlashed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkFlashed.Size = new System.Drawing.Size(208, 16);
            this.chkFlashed.TabIndex = 3;
            this.chkFlashed.Text = "Flashed";
            this.chkFlashed.CheckedChanged += new System.EventHandler(this.chkFlashed_CheckedChanged);
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(8, 48);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(72, 16);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Location";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblColors
            // 
            this.lblColors.Location = new System.Drawing.Point(8, 24);
            this.lblColors.Name = "lblColors";
            this.lblColors.Size = new System.Drawing.Size(72, 16);
            this.lblColors.TabIndex = 1;
            this.lblColors.Text = "Colors";
            this.lblColors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdText
            // 
            ultraGridColumn17.DataType = typeof(int);
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.DataType = typeof(int);
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.DataType = typeof(int);
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.DataType = typeof(System.DateTime);
            ultraGridColumn23.Header.VisiblePosition = 6;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.DataType = typeof(System.DateTime);
            ultraGridColumn24.Header.VisiblePosition = 7;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 8;
            ultraGridColumn25.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
            this.grdText.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdText.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdText.Location = new System.Drawing.Point(0, 0);
            this.grdText.Name = "grdText";
            this.grdText.Size = new System.Drawing.Size(222, 128);
            this.grdText.TabIndex = 5;
            this.grdText.Text = "grdText";
            this.grdText.Visible = false;
            this.grdText.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdText_CellChange);
            this.grdText.AfterRowsDeleted += new System.EventHandler(this.grdText_AfterRowsDeleted);
            this.grdText.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdText_AfterRowInsert);
            this.grdText.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdText_AfterCellUpdate);
            // 
            // grdOptions
            // 
            this.grdOptions.DisplayLayout.AutoFitColumns = true;
            ultraGridBand3.ColHeadersVisible = false;
            ultraGridColumn26.DataType = typeof(int);
            ultraGridColumn26.Header.Caption = "wtiid";
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.DataType = typeof(int);
            ultraGridColumn27.Header.VisiblePosition = 2;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.DataType = typeof(int);
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 131;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn29.Header.VisiblePosition = 8;
            ultraGridColumn29.Width = 130;
            ultraGridColumn30.DataType = typeof(bool);
            ultraGridColumn30.Header.VisiblePosition = 9;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn30.Width = 71;
            ultraGridColumn31.DataType = typeof(int);
            ultraGridColumn31.Header.VisiblePosition = 0;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.DataType = typeof(System.DateTime);
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 68;
            ultraGridColumn33.DataType = typeof(System.DateTime);
            ultraGridColumn33.Header.VisiblePosition = 5;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 68;
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 67;
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 72;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            this.grdOptions.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdOptions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.grdOptions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdOptions.Location = new System.Drawing.Point(0, 0);
            this.grdOptions.Name = "grdOptions";
            this.grdOptions.Size = new System.Drawing.Size(222, 128);
            this.grdOptions.TabIndex = 6;
            this.grdOptions.Text = "grdOptions";
            this.grdOptions.Visible = false;
            this.grdOptions.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdOptions_CellChange);
            this.grdOptions.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdOptions_AfterCellUpdate);
            // 
            // grpTeamDetails
            // 
            this.grpTeamDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cboLetterSize,
            this.cboLetterColor,
            this.cboBackColor,
            this.lblTeamColor,
            this.cboNumColor,
            this.lblTeamSize,
            this.lblFont,
            this.cboNumSize,
            this.lblLetters,
            this.lblBackground,
            this.lblNumbers,
            this.cboFont});
            this.grpTeamDetails.Location = new System.Drawing.Point(0, 0);
            this.grpTeamDetails.Name = "grpTeamDetails";
            this.grpTeamDetails.Size = new System.Drawing.Size(222, 120);
            this.grpTeamDetails.TabIndex = 7;
            this.grpTeamDetails.TabStop = false;
            this.grpTeamDetails.Text = "Team Details";
            // 
            // cboLetterSize
            // 
            this.cboLetterSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboLetterSize.DisplayLayout.PriorityScrolling = true;
            this.cboLetterSize.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboLetterSize.DisplayMember = "";
            this.cboLetterSize.Location = new System.Drawing.Point(64, 72);
            this.cboLetterSize.Name = "cboLetterSize";
            this.cboLetterSize.Size = new System.Drawing.Size(48, 21);
            this.cboLetterSize.TabIndex = 3;
            this.cboLetterSize.ValueMember = "";
            this.cboLetterSize.Leave += new System.EventHandler(this.cboLetterSize_Leave);
            this.cboLetterSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShowDropDown);
            this.cboLetterSize.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.SetDirty);
            // 
            // cboLetterColor
            // 
            this.cboLetterColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboLetterColor.DisplayLayout.PriorityScrolling = true;
            this.cboLetterColor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboLetterColor.DisplayMember = "";
            this.cboLetterColor.Location = new System.Drawing.Point(120, 72);
            this.cboLetterColor.Name = "cboLetterColor";
            this.cboLetterColor.Size = new System.Drawing.Size(96, 21);
            this.cboLetterColor.TabIndex = 4;
            this.cboLetterColor.ValueMember = "";
            this.cboLetterColor.Leave += new System.EventHandler(this.cboLetterColor_Leave);
            this.cboLetterColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShowDropDown);
            this.cboLetterColor.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.SetDirty);
            // 
            // cboBackColor
            // 
            this.cboBackColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboBackColor.DisplayLayout.PriorityScrolling = true;
            this.cboBackColor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboBackColor.DisplayMember = "";
            this.cboBackColor.Location = new System.Drawing.Point(120, 48);
            this.cboBackColor.Name = "cboBackColor";
            this.cboBackColor.Size = new System.Drawing.Size(96, 21);
            this.cboBackColor.TabIndex = 0;
            this.cboBackColor.ValueMember = "";
            this.cboBackColor.Leave += new System.EventHandler(this.cboBackColor_Leave);
            this.cboBackColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShowDropDown);
            this.cboBackColor.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.SetDirty);
            // 
            // lblTeamColor
            // 
            this.lblTeamColor.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTeamColor.Location = new System.Drawing.Point(120, 8);
            this.lblTeamColor.Name = "lblTeamColor";
            this.lblTeamColor.Size = new System.Drawing.Size(96, 16);
            this.lblTeamColor.TabIndex = 13;
            this.lblTeamColor.Text = "Color";
            this.lblTeamColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboNumColor
            // 
            this.cboNumColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboNumColor.DisplayLayout.PriorityScrolling = true;
            this.cboNumColor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboNumColor.DisplayMember = "";
            this.cboNumColor.Location = new System.Drawing.Point(120, 24);
            this.cboNumColor.Name = "cboNumColor";
            this.cboNumColor.Size = new System.Drawing.Size(96, 21);
            this.cboNumColor.TabIndex = 1;
            this.cboNumColor.ValueMember = "";
            this.cboNumColor.Leave += new System.EventHandler(this.cboNumColor_Leave);
            this.cboNumColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShowDropDown);
            this.cboNumColor.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.SetDirty);
            // 
            // lblTeamSize
            // 
            this.lblTeamSize.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTeamSize.Location = new System.Drawing.Point(72, 8);
            this.lblTeamSize.Name = "lblTeamSize";
            this.lblTeamSize.Size = new System.Drawing.Size(40, 16);
            this.lblTeamSize.TabIndex = 11;
            this.lblTeamSize.Text = "Size";
            this.lblTeamSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFont
            // 
            this.lblFont.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFont.Location = new System.Drawing.Point(6, 96);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(56, 16);
            this.lblFont.TabIndex = 10;
            this.lblFont.Text = "Font";
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboNumSize
            // 
            this.cboNumSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboNumSize.DisplayLayout.PriorityScrolling = true;
            this.cboNumSize.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboNumSize.DisplayMember = "";
            this.cboNumSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboNumSize.Location = new System.Drawing.Point(64, 24);
            this.cboNumSize.Name = "cboNumSize";
            this.cboNumSize.Size = new System.Drawing.Size(48, 21);
            this.cboNumSize.TabIndex = 0;
            this.cboNumSize.ValueMember = "";
            this.cboNumSize.Leave += new System.EventHandler(this.cboNumSize_Leave);
            this.cboNumSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShowDropDown);
            this.cboNumSize.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.SetDirty);
            // 
            // lblLetters
            // 
            this.lblLetters.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblLetters.Location = new System.Drawing.Point(8, 72);
            this.lblLetters.Name = "lblLetters";
            this.lblLetters.Size = new System.Drawing.Size(56, 16);
            this.lblLetters.TabIndex = 4;
            this.lblLetters.Text = "Letters";
            this.lblLetters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackground
            // 
            this.lblBackground.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBackground.Location = new System.Drawing.Point(8, 48);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(56, 16);
            this.lblBackground.TabIndex = 2;
            this.lblBackground.Text = "Background";
            this.lblBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumbers
            // 
            this.lblNumbers.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNumbers.Location = new System.Drawing.Point(8, 24);
            this.lblNumbers.Name = "lblNumbers";
            this.lblNumbers.Size = new System.Drawing.Size(56, 16);
            this.lblNumbers.TabIndex = 1;
            this.lblNumbers.Text = "Numbers";
            this.lblNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFont
            // 
            this.cboFont.AutoComplete = true;
            this.cboFont.Location = new System.Drawing.Point(64, 96);
            this.cboFont.Name = "cboFont";
            this.cboFont.Size = new System.Drawing.Size(152, 21);
            this.cboFont.TabIndex = 5;
            this.cboFont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboFont_KeyPress);
            // 
            // ctlSectionControl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grpTeamDetails,
            this.grpLocation,
            this.grdText,
            this.grdOptions});
            this.Name = "ctlSectionControl";
            this.Size = new System.Drawing.Size(224, 128);
            this.grpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOptions)).EndInit();
            this.grpTeamDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboLetterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLetterColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFont)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Internal Enums
		/// <summary>
		/// The members match the type codes 1 to 4 read in ShowSectionType, but that method maps
		/// the codes with an explicit switch, and code 5 also maps to None.
		/// </summary>
		public enum SectionTypeEnum
		{
			None = 0,
			ColorSelector = 1,
			OptionGrid = 2,
			TextGrid = 3,
			TeamDetails = 4 
		}
		/// <summary>
		/// Sections 1 to 4 map in order to these members. BindColorSelector passes matching string
		/// literals to build Artwork column names.
		/// </summary>
		public enum LocationEnum
		{
			Front,
			Back,
			Custom1,
			Custom2
		}
		#endregion

        /// <summary>
        /// Delete or Backspace clears the combo's text and value and writes DBNull straight into
        /// the Artwork row's lfiID or lbiID, so a front or back location can be removed.
        /// </summary>
        private void cboLocation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!mbEventsEnabled)
                return;
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
            {
                cboLocation.Text = "";
                cboLocation.Value = DBNull.Value;

                // Custom1 and Custom2 have no case, because those sections edit the text box
                // rather than this combo.
                switch (meLocation)
                {
                    case LocationEnum.Front:
                        mdvArtwork[0]["lfiID"] = DBNull.Value;
                        break;
                    case LocationEnum.Back:
                        mdvArtwork[0]["lbiID"] = DBNull.Value;
                        break;
                }
            }
        }
	}
}
