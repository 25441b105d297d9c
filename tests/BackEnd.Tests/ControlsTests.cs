// Tests of the 001 controls: ctlTypeControl and ctlSectionControl on a shown form under
// Xvfb, over a DataSet built by hand, driven the way a host form and its
// user drive them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using T_QuoterControls;
using VelviNo.T_Quoter;
using VelviNo.T_QuoterClassLibrary;
using Xunit;

namespace BackEnd.Tests
{
	/// <summary>
	/// Each test gets its own DataSet, a shown host form and a timer that closes any error form the
	/// controls open; mEvents and mErrors collect what happened so the tests can check exact
	/// sequences.
	/// </summary>
	public class ControlsTests : IDisposable
	{
		/// <summary>
		/// Built once per test, so edits made by one test never reach another.
		/// </summary>
		private readonly DataSet mds = BuildDataSet();
		/// <summary>
		/// The form is shown so the controls get handles, which binding and ValidateChildren need.
		/// </summary>
		private readonly Form mForm = new Form();
		private readonly Timer mErrorWatch = new Timer();
		// Texts of the error forms (frmError) the code opened through DisplayError.
		private readonly List<string> mErrors = new List<string>();
		/// <summary>
		/// Entries of the form "Kind SenderName", in the order the events were raised.
		/// </summary>
		private readonly List<string> mEvents = new List<string>();

		public ControlsTests()
		{
			mForm.ClientSize = new System.Drawing.Size(500, 300);
			mForm.Show();
			// DisplayError shows frmError modally; this timer runs inside that dialog's loop, notes
			// the error and closes the form so the test goes on.
			mErrorWatch.Interval = 200;
			mErrorWatch.Tick += delegate
			{
				// OpenForms is copied to an array because Close changes that collection during the
				// loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.GetType().Name == "frmError" && !f.InvokeRequired)
					{
						// The joined texts of the form's top-level controls stand for the error
						// message.
						mErrors.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
						f.Close();
					}
			};
			mErrorWatch.Start();
			// Lets the form show and pending messages run before the test starts.
			Application.DoEvents();
		}

		public void Dispose()
		{
			// The timer is disposed before the form so it cannot tick over a disposed form;
			// LastConn is static and is cleared so a connection from the lookup test does not leak
			// into later tests.
			mErrorWatch.Dispose();
			mForm.Dispose();
			DatabaseAccess.LastConn = null;
		}

		#region Jobs
		/// <summary>
		/// The control is always placed in section 1, so headers come from HeaderOptions row (7,
		/// 1), and the extra boxes come from WorkOrderType names; for example, kind 3 shows the
		/// grid header "Grid 1" and the column header "Ink 1".
		/// </summary>
		[Theory]
		[InlineData(1, "grpColorSelector", "txtColorHeader", "Group 1", "txtPress", "Press")]
		[InlineData(2, "grdOptions", "txtOptionsHeader", "Grid 1", null, null)]
		[InlineData(3, "grpTextGrid", "txtTextHeader", "Grid 1", "txtTextCol2", "Ink 1")]
		[InlineData(4, "grpTeamDetails", "txtTeamHeader", "Group 1", "txtFont", "Font")]
		public void TypeControl_BindAll_ShowsAndBindsThePanelOfEachKind(int kind, string panel, string header, string headerText, string box, string boxText)
		{
			ctlTypeControl c = AddTypeControl(1, kind);

			// Exactly one of the four panels is visible, the one for the kind.
			foreach (string name in new[] {"grpColorSelector", "grdOptions", "grpTextGrid", "grpTeamDetails"})
				Assert.Equal(name == panel, Find<Control>(c, name).Visible);
			Assert.Equal(headerText, Find<TextBox>(c, header).Text);
			if (box != null)
				Assert.Equal(boxText, Find<TextBox>(c, box).Text);
			// BindAll writes the chosen kind into the type row; it started as 1, so kinds 2 to 4
			// prove the write.
			Assert.Equal(kind, mds.Tables["WorkOrderType"].Rows[0]["wtiSection1Type"]);
			Assert.Empty(mErrors);
		}

		[Fact]
		public void TypeControl_EditsReachTheDataAndRaiseOnDirty()
		{
			// Section 2 with kind 1, so captions go to HeaderOptions row (7, 2).
			ctlTypeControl c = AddTypeControl(2, 1);

			// A caption goes straight into the section's HeaderOptions row.
			Find<TextBox>(c, "txtColorHeader").Text = "Screen print";
			Assert.Equal("Screen print", HeaderRow(2)["hosGroupHeader"]);
			// A name is bound to WorkOrderType and is written when the user leaves the box.
			Find<TextBox>(c, "txtColors").Text = "Inks";
			// The bound value reaches the row only after validation and EndEdit.
			mForm.ValidateChildren();
			c.EndEdit();
			Assert.Equal("Inks", mds.Tables["WorkOrderType"].Rows[0]["wtsColorsName"]);
			// One OnDirty per edit.
			Assert.Equal(2, mEvents.Count);

			// Switched to the option grid, the grid shows the section's options; a typed new option
			// gets the type and section keys.
			c.IsLoading = true;
			// Changing the kind follows the host sequence: IsLoading is set around BindAll.
			c.SectionType = 2;
			c.BindAll();
			c.IsLoading = false;
			// An empty name returns the first DataGridView found.
			DataGridView view = Find<DataGridView>(c, "");
			// Only the OptionGrid rows for type 7 and section 2 show up; "Hood" belongs to section
			// 3, and the add row is skipped.
			Assert.Equal(new[] {"Pocket", "Sleeve"}, view.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string) r.Cells["ogsOption"].Value));
			Assert.Equal(new[] {"ogsOption", "Checker"}, view.Columns.Cast<DataGridViewColumn>().Where(col => col.Visible).Select(col => col.Name));
			TypeIntoNewRow(view, "ogsOption", "Collar");
			c.EndEdit();
			DataRow added = mds.Tables["OptionGrid"].Select("ogsOption = 'Collar'").Single();
			// The typed row picks up wtiID 7 from the type and lliID 2 from the section number.
			Assert.Equal(7, added["wtiID"]);
			Assert.Equal(2, added["lliID"]);
			Assert.True(mEvents.Count > 2);

			// While loading, edits raise nothing and captions are not written.
			int n = mEvents.Count;
			// With IsLoading set, the header edit must neither raise OnDirty nor change
			// hosGridHeader.
			c.IsLoading = true;
			Find<TextBox>(c, "txtOptionsHeader").Text = "Extras";
			Assert.Equal(n, mEvents.Count);
			Assert.Equal("Grid 2", HeaderRow(2)["hosGridHeader"]);
			Assert.Empty(mErrors);
		}

		/// <summary>
		/// Section n has kind n; for kinds 1 to 3 the caption is that section's group or grid
		/// header, while team details expects the fixed text "Team Details", not "Group 4".
		/// </summary>
		[Theory]
		[InlineData(1, "grpLocation", "Group 1")]
		[InlineData(2, "grdOptions", "Grid 2")]
		[InlineData(3, "grdText", "Grid 3")]
		[InlineData(4, "grpTeamDetails", "Team Details")]
		public void SectionControl_BindAll_BindsEachKind(int section, string panel, string caption)
		{
			ctlSectionControl c = AddSectionControl(section);

			foreach (string name in new[] {"grpLocation", "grdOptions", "grdText", "grpTeamDetails"})
				Assert.Equal(name == panel, Find<Control>(c, name).Visible);
			// The section's captions are applied to the section shown.
			Assert.Equal(caption, Find<Control>(c, panel).Text);
			switch (section)
			{
				case 1:
					// "3" comes from ariFrontColors, and "Left chest" comes from lfiID 11 in
					// Lookup_Front.
					Assert.Equal("3", c.Colors);
					Assert.Equal("Left chest", c.LogoLocation);
					break;
				case 2:
					// Options already chosen for the work order come up ticked.
					Assert.Equal(new object[] {false, true}, GridColumn(c, "grdOptions", "Checker"));
					break;
				case 3:
					// Only order 55's text row shows, and the colour column header comes from
					// hosCol2Header of section 3.
					Assert.Equal(new object[] {"Smith 10"}, GridColumn(c, "grdText", "tgsText"));
					Assert.Equal("Ink 3", Find<DataGridView>(Find<Control>(c, "grdText"), "").Columns["tgsColor"].HeaderText);
					break;
				case 4:
					// A missing TeamDetails row is created for the work order.
					Assert.Equal(55, mds.Tables["TeamDetails"].Rows.Cast<DataRow>().Single()["woiID"]);
					break;
			}
			Assert.Empty(mErrors);
		}

		[Fact]
		public void SectionControl_ColorSelector_RaisesEventsAndReadsBack()
		{
			ctlSectionControl c = AddSectionControl(1);
			// ariFrontPress starts as DBNull, which reads as 0.
			Assert.Equal(0, c.PressType);
			// Events are off while defaulting, so the expected event list below starts with the
			// user's press change.
			c.EventsEnabled = false;
			Assert.True(c.DefaultPress());
			c.EventsEnabled = true;
			// The default press is the type's ptiID 2, and it is written into Artwork.
			Assert.Equal(2, c.PressType);
			Assert.Equal(2, mds.Tables["Artwork"].Rows[0]["ariFrontPress"]);

			// Index 0 is Manual (ptiID 1); in the location list, Lookup_Front row 13 belongs to
			// type 8, so index 1 is Full front (lfiID 12).
			Find<ComboBox>(c, "cboPress").SelectedIndex = 0;
			Find<TextBox>(c, "txtColors").Text = "5";
			Find<CheckBox>(c, "chkFlashed").Checked = true;
			Find<ComboBox>(c, "cboLocation").SelectedIndex = 1;

			// For press, colours and flash the specific event comes before Dirty; for location
			// Dirty comes first.
			Assert.Equal(new[] {"Press cboPress", "Dirty cboPress", "Colors txtColors", "Dirty txtColors",
				"Flash chkFlashed", "Dirty chkFlashed", "Dirty cboLocation", "Location cboLocation"}, mEvents);
			Assert.Equal(1, c.PressType);
			Assert.Equal("5", c.Colors);
			Assert.True(c.Flashed);
			Assert.Equal("Full front", c.LogoLocation);
			// The Artwork row shows the new press and location only after validation and EndEdit.
			mForm.ValidateChildren();
			c.EndEdit();
			Assert.Equal(1, mds.Tables["Artwork"].Rows[0]["ariFrontPress"]);
			Assert.Equal(12, mds.Tables["Artwork"].Rows[0]["lfiID"]);
			Assert.Empty(mErrors);
		}

		[Fact]
		public void SectionControl_TickedOptions_BecomeWorkOrderOptionGridRows()
		{
			ctlSectionControl c = AddSectionControl(2);
			DataGridView view = Find<DataGridView>(Find<Control>(c, "grdOptions"), "");

			// Ticks Pocket (101) and clears Sleeve (102).
			Tick(view, 0, true);
			Tick(view, 1, false);
			c.EndEdit();

			// CurrentRows leaves out deleted rows, so the cleared Sleeve row no longer counts; the
			// filter leaves out order 56.
			DataRow[] rows = mds.Tables["WorkOrderOptionGrid"].Select("woiID = 55", "", DataViewRowState.CurrentRows);
			Assert.Equal(new object[] {101}, rows.Select(r => r["ogiID"]));
			Assert.Contains("Dirty grdOptions", mEvents);
			Assert.Empty(mErrors);
		}

		[Fact]
		public void SectionControl_NewLookupValue_IsInsertedAndReloaded()
		{
			// New lookup values are written to a database, so the semaphore path and LastConn
			// point at a fresh file in a new temp folder.
			string dir = Path.Combine(Path.GetTempPath(), "ctl-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string db = Path.Combine(dir, "quote.mdb");
			File.WriteAllBytes(db, new byte[0]);
			clsSemaphore.SemaphorePath = db;
			DatabaseAccess.LastConn = DatabaseAccess.OpenConnection(db);
			// COUNTER is the Access autonumber type; the tables mirror the in-memory lookups.
			foreach (string sql in new[]
			{
				"CREATE TABLE Lookup_Size (lziID COUNTER PRIMARY KEY, lzsSize TEXT(50), lziSortOrder INTEGER)",
				"CREATE TABLE Lookup_Front (lfiID COUNTER PRIMARY KEY, wtiID INTEGER, lfsLocation TEXT(50), lfiSortOrder INTEGER)",
			})
			{
				DbCommand cmd = DatabaseAccess.LastConn.CreateCommand();
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
			// The seed rows use the same ids and values as BuildDataSet, so the database and the
			// DataSet agree before the insert.
			DatabaseAccessTests.Insert(DatabaseAccess.LastConn, "Lookup_Size", "lziID, lzsSize, lziSortOrder", 31, "S", 1);
			DatabaseAccessTests.Insert(DatabaseAccess.LastConn, "Lookup_Size", "lziID, lzsSize, lziSortOrder", 32, "M", 2);
			DatabaseAccessTests.Insert(DatabaseAccess.LastConn, "Lookup_Front", "lfiID, wtiID, lfsLocation, lfiSortOrder", 11, 7, "Left chest", 1);
			try
			{
				ctlSectionControl team = AddSectionControl(4);
				ComboBox size = Find<ComboBox>(team, "cboNumSize");
				// Focus on the combo, new text, then focus moved away is how the test enters a
				// value the list lacks; the test expects "XL" to be added to the table and the
				// combo to reload with 3 items.
				mForm.ActiveControl = size;
				size.Text = "XL";
				mForm.ActiveControl = Find<ComboBox>(team, "cboLetterSize");
				Assert.Equal(new object[] {"S", "M", "XL"}, mds.Tables["Lookup_Size"].Rows.Cast<DataRow>().Select(r => r["lzsSize"]));
				Assert.Equal(3, size.Items.Count);

				// A new front location must be stored with the work-order type 7 and then be read
				// back as the control's location.
				ctlSectionControl front = AddSectionControl(1);
				ComboBox location = Find<ComboBox>(front, "cboLocation");
				mForm.ActiveControl = location;
				location.Text = "Pocket";
				mForm.ActiveControl = Find<TextBox>(front, "txtColors");
				DataRow pocket = mds.Tables["Lookup_Front"].Select("lfsLocation = 'Pocket'").Single();
				Assert.Equal(7, pocket["wtiID"]);
				Assert.Equal("Pocket", front.LogoLocation);
				Assert.Empty(mErrors);
			}
			finally
			{
				// The connection is closed even when an assertion fails.
				DatabaseAccess.LastConn.Close();
			}
		}
		#endregion

		#region Host and user
		/// <summary>The host sequence for ctlTypeControl.</summary>
		private ctlTypeControl AddTypeControl(int section, int kind)
		{
			// The host sequence: the control is added to the form first, and IsLoading stays set
			// until BindAll has run, so setting properties and binding raise no OnDirty; DoEvents
			// then lets pending binding messages run.
			ctlTypeControl c = new ctlTypeControl();
			mForm.Controls.Add(c);
			c.IsLoading = true;
			c.SectionNumber = section;
			c.SectionType = kind;
			c.DataSource = mds;
			c.OnDirty += delegate(object sender, EventArgs e) {mEvents.Add("Dirty " + ((Control) sender).Name);};
			c.BindAll();
			c.IsLoading = false;
			Application.DoEvents();
			return c;
		}

		/// <summary>The host sequence for ctlSectionControl; section n has kind n.</summary>
		private ctlSectionControl AddSectionControl(int section)
		{
			// Views are filtered to type 7 and work order 55; events stay off until BindAll has
			// finished.
			ctlSectionControl c = new ctlSectionControl();
			mForm.Controls.Add(c);
			c.EventsEnabled = false;
			c.SectionNumber = section;
			c.InvoiceDataSet = mds;
			c.WorkOrderTypeView = new DataView(mds.Tables["WorkOrderType"]);
			c.ArtworkView = new DataView(mds.Tables["Artwork"]);
			c.HeaderOptionsView = new DataView(mds.Tables["HeaderOptions"], "wtiid = 7", "", DataViewRowState.CurrentRows);
			c.PressTypeView = new DataView(mds.Tables["PressType"]);
			c.TeamDetailsView = new DataView(mds.Tables["TeamDetails"], "woiid = 55", "", DataViewRowState.CurrentRows);
			c.TextGridView = new DataView(mds.Tables["TextGrid"]);
			c.WorkOrderOptionGridView = new DataView(mds.Tables["WorkOrderOptionGrid"], "woiid = 55", "", DataViewRowState.CurrentRows);
			c.OnDirty += delegate(object sender, EventArgs e) {mEvents.Add("Dirty " + ((Control) sender).Name);};
			// Press and location changes use Infragistics RowSelectedEventArgs; the handlers
			// record only the sender's name.
			c.OnPressChange += delegate(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e) {mEvents.Add("Press " + ((Control) sender).Name);};
			c.OnColorsChange += delegate(object sender, EventArgs e) {mEvents.Add("Colors " + ((Control) sender).Name);};
			c.OnFlashChange += delegate(object sender, EventArgs e) {mEvents.Add("Flash " + ((Control) sender).Name);};
			c.OnLocationComboChange += delegate(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e) {mEvents.Add("Location " + ((Control) sender).Name);};
			c.BindAll();
			c.EventsEnabled = true;
			Application.DoEvents();
			return c;
		}

		/// <summary>The named child control; with an empty name, the first of the type.</summary>
		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Depth first in control order: a child is tested before its own children, and null
			// means no match anywhere below.
			foreach (Control child in parent.Controls)
			{
				if (child is T && (name.Length == 0 || child.Name == name))
					return (T) child;
				T found = Find<T>(child, name);
				if (found != null)
					return found;
			}
			return null;
		}

		private static object[] GridColumn(Control c, string grid, string column)
		{
			DataGridView view = Find<DataGridView>(Find<Control>(c, grid), "");
			// Null cells are reported as false, so an unticked check box that was never set
			// compares equal to false.
			return view.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value ?? false).ToArray();
		}

		/// <summary>The user types a value into the grid's add row and leaves the cell.</summary>
		private static void TypeIntoNewRow(DataGridView view, string column, string text)
		{
			// Selecting the add-row cell, editing through the editing control, marking it dirty
			// and ending the edit make the grid commit the row the way typing does.
			view.CurrentCell = view.Rows[view.NewRowIndex].Cells[column];
			view.BeginEdit(true);
			view.EditingControl.Text = text;
			view.NotifyCurrentCellDirty(true);
			view.EndEdit();
			Application.DoEvents();
		}

		/// <summary>The user ticks or clears a check box cell of the grid.</summary>
		private static void Tick(DataGridView view, int row, bool value)
		{
			view.CurrentCell = view.Rows[row].Cells["Checker"];
			// Setting the current cell's Value stands for the user's click; DoEvents lets the
			// grid's change handling run.
			view.CurrentCell.Value = value;
			Application.DoEvents();
		}

		private DataRow HeaderRow(int section)
		{
			// Single throws unless exactly one row matches, which also checks that each section
			// has a single header row.
			return mds.Tables["HeaderOptions"].Select("wtiID = 7 AND lliID = " + section).Single();
		}
		#endregion

		#region Data
		/// <summary>
		/// A work-order type (7) whose sections 1..4 are a colour selector, an option grid, a text
		/// grid and team details, and one work order (55) of that type.
		/// </summary>
		private static DataSet BuildDataSet()
		{
			// Rows given with fewer values than columns leave the remaining columns DBNull.
			DataSet ds = new DataSet();
			Table(ds, "WorkOrderType", "wtiID:i wtiSection1Type:i wtiSection2Type:i wtiSection3Type:i wtiSection4Type:i wtsColorsName wtsLocationName wtsPressName ptiID:i wtbFlashOption:b wtsFlashName wtsTeamSize wtsTeamColor wtsNumbersName wtsBackgroundName wtsLettersName wtsFontName",
				new object[] {7, 1, 2, 3, 4, "Colors", "Location", "Press", 2, true, "Flash", "Size", "Color", "Numbers", "Background", "Letters", "Font"});
			Table(ds, "HeaderOptions", "wtiID:i lliID:i hosGroupHeader hosGridHeader hosCol1Header hosCol2Header",
				new object[] {7, 1, "Group 1", "Grid 1", "Text 1", "Ink 1"}, new object[] {7, 2, "Group 2", "Grid 2", "Text 2", "Ink 2"},
				new object[] {7, 3, "Group 3", "Grid 3", "Text 3", "Ink 3"}, new object[] {7, 4, "Group 4", "Grid 4", "Text 4", "Ink 4"});
			// 101 and 102 belong to section 2, and 103 to section 3.
			Table(ds, "OptionGrid", "wtiID:i lliID:i ogiSortOrder:i ogsOption Checker:b ogiID:i ogdCreateDate:d ogdUpdateDate:d ogsUpdateUser ogsMachineName",
				new object[] {7, 2, 1, "Pocket", false, 101}, new object[] {7, 2, 2, "Sleeve", false, 102}, new object[] {7, 3, 1, "Hood", false, 103});
			// Order 55: front colours 3, no front press yet, front location 11.
			Table(ds, "Artwork", "woiID:i ariFrontColors:i ariBackColors:i ariCustom1Colors:i ariCustom2Colors:i ariFrontPress:i ariBackPress:i ariCustom1Press:i ariCustom2Press:i arbFrontFlashed:b arbBackFlashed:b arbCustom1Flashed:b arbCustom2Flashed:b lfiID:i lbiID:i arsCustom1Location arsCustom2Location",
				new object[] {55, 3, 2, 1, 1, DBNull.Value, 1, 1, 1, false, false, false, false, 11, DBNull.Value, "Sleeve", "Collar"});
			// Left empty so BindAll for team details has to add the row.
			Table(ds, "TeamDetails", "woiID:i tdiNumSize:i tdiLetterSize:i tdiNumColor:i tdiBackColor:i tdiLetterColor:i tdsFont");
			Table(ds, "TextGrid", "tgiID:i woiID:i lliID:i tgsText tgsColor tgsUpdateUser tgdCreateDate:d tgdUpdateDate:d tgsMachineName",
				new object[] {1, 55, 3, "Smith 10", "Red"}, new object[] {2, 56, 3, "Other order", "Blue"});
			// (55, 102) ticks Sleeve for the order under test; (56, 101) belongs to another order.
			Table(ds, "WorkOrderOptionGrid", "woiID:i ogiID:i", new object[] {55, 102}, new object[] {56, 101});
			Table(ds, "PressType", "ptiID:i ptsPressType", new object[] {1, "Manual"}, new object[] {2, "Auto"});
			Table(ds, "Lookup_Front", "lfiID:i wtiID:i lfsLocation lfiSortOrder:i", new object[] {11, 7, "Left chest", 1}, new object[] {12, 7, "Full front", 2}, new object[] {13, 8, "Other type", 1});
			Table(ds, "Lookup_Back", "lbiID:i wtiID:i lbsLocation lbiSortOrder:i", new object[] {21, 7, "Full back", 1});
			Table(ds, "Lookup_Size", "lziID:i lzsSize lziSortOrder:i", new object[] {31, "S", 1}, new object[] {32, "M", 2});
			Table(ds, "Lookup_Colors", "lciID:i lcsColor", new object[] {41, "Black"}, new object[] {42, "White"});
			// Every row becomes Unchanged, so only the tests' own edits count as changes.
			ds.AcceptChanges();
			return ds;
		}

		/// <summary>Adds a table; a column "name:i|b|d" is int, bool or DateTime, else string.</summary>
		private static void Table(DataSet ds, string name, string columns, params object[][] rows)
		{
			DataTable t = ds.Tables.Add(name);
			foreach (string column in columns.Split(' '))
			{
				string[] p = column.Split(':');
				// Any suffix other than i or b gives DateTime; for example, "wtbFlashOption:b" is
				// bool and "ogdCreateDate:d" is DateTime.
				Type type = p.Length == 1 ? typeof(string) : p[1] == "i" ? typeof(int) : p[1] == "b" ? typeof(bool) : typeof(DateTime);
				t.Columns.Add(p[0], type);
			}
			foreach (object[] row in rows)
				t.Rows.Add(row);
		}
		#endregion
	}
}
