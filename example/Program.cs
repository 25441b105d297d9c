// The example program: uses each of the four parts the way its callers do.
// Run: MONO_IOMAP=all xvfb-run -a mono example/bin/Debug/net48/Example.exe [host-url]
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using NorriRex;
using T_QuoterControls;
using VelviNo.T_Quoter;
using VelviNo.T_QuoterClassLibrary;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		// 004: a small quoting database (the Jet stand-in keeps it as a SQLite file), filled into a DataSet.
		string folder = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		string db = Path.Combine(folder, "Quoter.mdb");
		File.WriteAllBytes(db, new byte[0]);
		var conn = DatabaseAccess.OpenConnection(db);
		foreach (string sql in new[]
		{
			"CREATE TABLE WorkOrderType (wtiID COUNTER PRIMARY KEY, wtiSection1Type INTEGER, wtsColorsName TEXT(50), wtsLocationName TEXT(50), wtsPressName TEXT(50), ptiID INTEGER, wtbFlashOption YESNO, wtsFlashName TEXT(50))",
			"CREATE TABLE HeaderOptions (hoiID COUNTER PRIMARY KEY, wtiID INTEGER, lliID INTEGER, hosGroupHeader TEXT(50), hosGridHeader TEXT(50))",
			"CREATE TABLE Artwork (woiID INTEGER, ariFrontColors INTEGER, ariFrontPress INTEGER, arbFrontFlashed YESNO, lfiID INTEGER)",
			"CREATE TABLE PressType (ptiID COUNTER PRIMARY KEY, ptsPressType TEXT(50))",
			"CREATE TABLE Lookup_Front (lfiID COUNTER PRIMARY KEY, wtiID INTEGER, lfsLocation TEXT(50), lfiSortOrder INTEGER)",
		})
			DatabaseAccess.ExecuteNonQuery(conn, sql);
		// The rows that follow refer to this work-order type as wtiID 1, and to the first
		// Lookup_Front row as lfiID 1, the ids the COUNTER columns are taken to give these first
		// rows.
		Insert(conn, "WorkOrderType", "wtiSection1Type, wtsColorsName, wtsLocationName, wtsPressName, ptiID, wtbFlashOption, wtsFlashName", 1, "Colors", "Location", "Press", 2, true, "Flash");
		Insert(conn, "HeaderOptions", "wtiID, lliID, hosGroupHeader, hosGridHeader", 1, 1, "Front print", "Front options");
		Insert(conn, "Artwork", "woiID, ariFrontColors, ariFrontPress, arbFrontFlashed, lfiID", 55, 3, DBNull.Value, false, 1);
		Insert(conn, "PressType", "ptsPressType", "Manual");
		Insert(conn, "PressType", "ptsPressType", "Auto");
		Insert(conn, "Lookup_Front", "wtiID, lfsLocation, lfiSortOrder", 1, "Left chest", 1);
		Insert(conn, "Lookup_Front", "wtiID, lfsLocation, lfiSortOrder", 1, "Full front", 2);
		DataSet ds = new DataSet();
		foreach (string table in new[] {"WorkOrderType", "HeaderOptions", "Artwork", "PressType", "Lookup_Front"})
			DatabaseAccess.FillDataSet(conn, ds, "SELECT * FROM " + table, table);
		Console.WriteLine("Database " + db + ": " + ds.Tables.Count + " tables filled");

		// 004: a trace line, and a change flag that other running copies would see.
		if (Log.IsDebugEnabled)
			Log.Debug("Example: database created");
		Console.WriteLine("Trace log " + Log.LogFileName);
		// The path is set before the flag is written, so the flag and its date go to this run's
		// temporary folder.
		clsSemaphore.SemaphorePath = folder;
		clsSemaphore.UpdateSemaphoreFlag("WorkOrderType", true);
		Console.WriteLine("Flag workordertype set in " + clsSemaphore.SemaphorePath + " at " + clsSemaphore.SemaphoreDate("WorkOrderType"));

		// 003: one royalty submission, serialized in one piece.
		clsRoyalty royalty = new clsRoyalty();
		royalty.RoyaltyOwner.owsBusinessName = "Shirt Shop";
		// The invoice, work order and details rows are tied by their ids: invoice 1 owns work
		// order 55, which owns the details row.
		royalty.RoyaltyInvoiceArray = new[] {new clsRoyaltyInvoice {iInvoiceID = 1, infOrderTotal = 123.45m}};
		royalty.RoyaltyWorkOrderArray = new[] {new clsRoyaltyWorkOrder {InvoiceID = 1, WorkOrderID = 55}};
		royalty.RoyaltyWorkOrderDetailsArray = new[] {new clsRoyaltyWorkOrderDetails {WorkOrderID = 55, wdiXL = 3}};
		MemoryStream stream = new MemoryStream();
		// BinaryFormatter writes the whole object graph, so every class reachable from the royalty
		// must be marked serializable or Serialize throws.
		new BinaryFormatter().Serialize(stream, royalty);
		Console.WriteLine("Royalty submission: " + stream.Length + " bytes");

		// 002: a customer added at the accounting host (the stand-in, started by hand).
		if (args.Length > 0)
		{
			// This runs only when a host URL is given. A refusal comes back as IBizQBException and
			// is printed, so the rest of the example still runs.
			nsoftware.IBizQB.Customer customer = new nsoftware.IBizQB.Customer();
			customer.QBConnectionString = "URL=\"" + args[0] + "\"";
			customer.CustomerName = "Shirt Shop";
			try
			{
				customer.Add();
				Console.WriteLine("Customer added");
			}
			catch (nsoftware.IBizQB.IBizQBException e)
			{
				Console.WriteLine("Customer.Add refused: " + e.Code + " " + e.Message);
			}
		}

		// 001: a work-order type's section 1 and a work order's section 1, bound once the form is shown.
		DatabaseAccess.LastConn = conn;
		Form form = new Form {Text = "Example", Width = 520, Height = 220};
		ctlTypeControl type = new ctlTypeControl {Left = 8, Top = 8};
		ctlSectionControl section = new ctlSectionControl {Left = 264, Top = 8};
		// The timer closes the form five seconds after binding finishes, so Application.Run
		// returns without a user; it starts only at the end of the Shown handler.
		Timer timer = new Timer {Interval = 5000};
		timer.Tick += delegate { form.Close(); };
		form.Shown += delegate
		{
			form.Controls.Add(type);
			type.IsLoading = true;
			type.SectionNumber = 1;
			type.SectionType = 1;
			type.DataSource = ds;
			type.BindAll();
			type.IsLoading = false;

			form.Controls.Add(section);
			// EventsEnabled stays false through binding and DefaultPress and is set true only
			// after them, the way IsLoading brackets the type control's BindAll.
			section.EventsEnabled = false;
			section.SectionNumber = 1;
			section.InvoiceDataSet = ds;
			section.WorkOrderTypeView = new DataView(ds.Tables["WorkOrderType"]);
			section.ArtworkView = new DataView(ds.Tables["Artwork"]);
			section.HeaderOptionsView = new DataView(ds.Tables["HeaderOptions"]);
			section.PressTypeView = new DataView(ds.Tables["PressType"]);
			section.BindAll();
			section.DefaultPress();
			section.EventsEnabled = true;
			timer.Start();
		};
		Application.Run(form);
		Console.WriteLine("Form closed: press " + section.PressType + ", location " + section.LogoLocation + ", colors " + section.Colors);
		conn.Close();
	}

	/// <summary>Adds one row, its values as parameters.</summary>
	static void Insert(DbConnection conn, string table, string columns, params object[] values)
	{
		DbCommand cmd = conn.CreateCommand();
		// This builds one ? per value. With three values, new string(',', 2) is ",,", each comma
		// becomes ", ?", and the list reads (?, ?, ?). At least one value is needed, since zero
		// values ask for a string of length -1, which throws.
		cmd.CommandText = "INSERT INTO " + table + " (" + columns + ") VALUES (?" + new string(',', values.Length - 1).Replace(",", ", ?") + ")";
		foreach (object value in values)
		{
			DbParameter p = cmd.CreateParameter();
			// The parameters are unnamed, so they match the ? marks by position, in the order of
			// the columns list.
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		cmd.ExecuteNonQuery();
	}
}
