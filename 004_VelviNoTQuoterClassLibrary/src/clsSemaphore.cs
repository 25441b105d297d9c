/*
 * Uses one shared XML file, semaphore.xml, so that separate processes can signal each other that
 * named data has changed. Each flag name is a DateTime column in a single-row "Flags" table.
 * Writers stamp a flag's column with the current time through UpdateSemaphoreFlag. Readers poll
 * IsSemaphoreChanged, which reloads the file only when its last-write time moves and compares the
 * stored time with the time this process last saw for that flag. SemaphorePath must be set before
 * any public method, and failed reads or writes are retried once after a random pause before the
 * file is deleted.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;

namespace VelviNo.T_QuoterClassLibrary
{
	#region clsSemaphore
	/// <summary>
	/// All members are static, so the loaded file and the last-seen dates are shared by every
	/// caller in the process.
	/// </summary>
	public class clsSemaphore
	{
		private const string CLASS_NAME = "clsSemaphore";

		private clsSemaphore () {}

		/// <summary>
		/// Stays empty until SemaphorePath is assigned, and the public flag methods throw while it
		/// is empty.
		/// </summary>
		private	static	string		msSemaphorePath = "";
		/// <summary>
		/// Last-write time of the file at the last reload, which LoadFile and AnySemaphoreChanged
		/// compare against.
		/// </summary>
		private static	DateTime	mdtFileDate = DefaultDate();
		/// <summary>
		/// In-memory copy of the file, replaced by LoadFile whenever the file's write time changes.
		/// </summary>
		private	static	DataSet		mdsFlags = new DataSet("Semaphore");
		/// <summary>
		/// Per-process record of the stored date last reported for each flag, which is what makes a
		/// change visible to this process.
		/// </summary>
		private	static	ArrayList	malFlags = new ArrayList();

		private	class SemaphoreFlags
		{
			public	string	sFlag = "";
			public	DateTime	dtDate = DefaultDate();
		}

//=============================================================================
//	SemaphorePath
//=============================================================================
		public static string SemaphorePath
		{
			get {return msSemaphorePath;}
			set
			{
				// "C:\data\app.exe" has a name and an extension, so it becomes
				// "C:\data\semaphore.xml". "C:\data" has no extension, so it is kept as a folder,
				// which gives the same result. An empty value gives the relative path
				// "semaphore.xml".
				msSemaphorePath = PathSlash(ExtractPath(value)) + "semaphore.xml";
				PurgeSemaphoreFile(false);
			}
		}

//=============================================================================
//	PurgeSemaphoreFile
//=============================================================================
		private static void PurgeSemaphoreFile(bool bForce)
		{
			try
			{
				if (CommonUtilities.FileExists(msSemaphorePath))
				{
					// Age is measured from creation time, not last write. A file created yesterday
					// at 09:00 is deleted by a call today at 10:00 even if it was just updated.
					if (bForce || File.GetCreationTime(msSemaphorePath).AddHours(24.0) < DateTime.Now)
					{
						File.Delete(msSemaphorePath);
					}
				}
			}
			catch
			{}
		}

//=============================================================================
//	DatesDifferent
//=============================================================================
		private static bool DatesDifferent(string sSemaphoreFlag)
		{
			DateTime	dtFlagDate = DateTime.MinValue;
			DateTime	dtNow = DateTime.Now;

			try
			{
				// Despite its name, dtNow holds the date stored in the file, not the current time.
				dtNow = GetSavedDate(sSemaphoreFlag);
				dtFlagDate = GetArrayDate(sSemaphoreFlag);
			}
			catch
			{
				// Any failure here, including a missing Flags table from a failed load, deletes
				// the file. The next call then rebuilds it through the file-absent path.
				PurgeSemaphoreFile(true);
				return false;
			}

			if (dtFlagDate != dtNow)
			{
				// Records the stored date so that the same value is reported as changed only once
				// per process.
				SetArrayDate(sSemaphoreFlag, dtNow);
				return true;
			}
			else
			{
				return false;
			}
		}

//=============================================================================
//	SetArrayDate
//=============================================================================
		private static void SetArrayDate(string sSemaphoreFlag, DateTime dtCurrent)
		{
			foreach (SemaphoreFlags flag in malFlags)
			{
				if (flag.sFlag == sSemaphoreFlag)
				{
					flag.dtDate = dtCurrent;
					break;
				}
			}
		}

//=============================================================================
//	GetSavedDate
//=============================================================================
		private static DateTime GetSavedDate(string sSemaphoreFlag)
		{
			DateTime	dtSaved = DateTime.Now;

			try
			{
				// Throws when the flag has no column yet, which sends control to the catch that
				// creates the column.
				dtSaved = Convert.ToDateTime(mdsFlags.Tables["Flags"].Rows[0][sSemaphoreFlag]);
			}
			catch
			{
				// If the column exists but the value cannot be read, this Add throws, and the
				// exception goes to the caller.
				mdsFlags.Tables["Flags"].Columns.Add(sSemaphoreFlag, System.Type.GetType("System.DateTime"));
				mdsFlags.Tables["Flags"].Rows[0][sSemaphoreFlag] = dtSaved;

				try
				{
					mdsFlags.WriteXml(msSemaphorePath, XmlWriteMode.WriteSchema);
				}
				catch
				{
					// The pause is random so that competing processes are less likely to retry in
					// step.
					CommonUtilities.SleepRandom(1000, 2000);
					try
					{
						mdsFlags.WriteXml(msSemaphorePath, XmlWriteMode.WriteSchema);
					}
					catch
					{
						PurgeSemaphoreFile(true);
					}
				}

				// Returns the value written, so the next check of this flag sees no change.
				return dtSaved;
			}
			return dtSaved;
		}

//=============================================================================
//	GetArrayDate
//=============================================================================
		private static DateTime GetArrayDate(string sSemaphoreFlag)
		{
			// An unknown flag is registered with the sentinel date, so its first comparison
			// against any real stored date reports a change.
			if (malFlags.Count == 0)
			{
				AddFlag(sSemaphoreFlag, DefaultDate());
				return DefaultDate();
			}

			foreach (SemaphoreFlags flag in malFlags)
			{
				if (flag.sFlag == sSemaphoreFlag)
				{
					return flag.dtDate;
				}
			}

			AddFlag(sSemaphoreFlag, DefaultDate());
			return DefaultDate();
		}

//=============================================================================
//	LoadFile
//=============================================================================
		private static void LoadFile()
		{
			try
			{
				// Skips re-reading when the file is unchanged since the last load, which keeps
				// repeated polls cheap.
				if (File.GetLastWriteTime(msSemaphorePath) != mdtFileDate)
				{
					mdsFlags.Dispose();
					mdsFlags = new DataSet("Semaphore");
					try
					{
						// ReadSchema restores the column types that the writers save with
						// WriteSchema, so values read back as DateTime.
						mdsFlags.ReadXml(msSemaphorePath, XmlReadMode.ReadSchema);
					}

					catch
					{
						CommonUtilities.SleepRandom(1000, 2000);
						try
						{
							mdsFlags.ReadXml(msSemaphorePath, XmlReadMode.ReadSchema);
						}
						catch
						{
							PurgeSemaphoreFile(true);
						}
					}
					// Updated even after a failed or purged read, so the same broken file is not
					// re-read on every call.
					mdtFileDate = File.GetLastWriteTime(msSemaphorePath);
				}
			}
			catch
			{}
		}

//=============================================================================
//	AddFlag
//=============================================================================
		private static void AddFlag(string sSemaphoreFlag, DateTime dtNow)
		{
		SemaphoreFlags	flag = new SemaphoreFlags();

			flag.sFlag = sSemaphoreFlag;
			flag.dtDate = dtNow;
			malFlags.Add(flag);
		}

//=============================================================================
//	CreateSemaphoreFile
//=============================================================================
		private static bool CreateSemaphoreFile(string sSemaphoreFlag, DateTime dtNow)
		{
			try
			{
				DataSet		ds = new DataSet();

				ds.DataSetName = "Semaphore";
				ds.Tables.Add("Flags");
				// The schema is written with the data so that LoadFile can read the column back as
				// DateTime.
				ds.Tables["Flags"].Columns.Add(sSemaphoreFlag, System.Type.GetType("System.DateTime"));

				DataRow dr = ds.Tables["Flags"].NewRow();
				ds.Tables["Flags"].Rows.Add(dr);

				ds.Tables["Flags"].Rows[0][sSemaphoreFlag] = dtNow;
				ds.WriteXml(msSemaphorePath, XmlWriteMode.WriteSchema);

				return true;
			}
			catch
			{
				// A false result lets SemaphoreDate return the sentinel date without registering
				// the flag, while the other callers ignore the result.
				return false;
			}
		}

//=============================================================================
//	DefaultDate
//=============================================================================
		private static DateTime DefaultDate()
		{
			// Fixed sentinel meaning "never seen". GetArrayDate and SemaphoreDate compare against
			// it.
			DateTime dtDefault = new DateTime(1968, 02, 18);
			return dtDefault;
		}

//=============================================================================
//	ExtractPath
//=============================================================================
		private static string ExtractPath(string sFullPath)
		{
		string sLegalPath = sFullPath;

			try
			{
			string sFileName = Path.GetFileName(sFullPath);
			string sExtension = Path.GetExtension(sFullPath);
	
				// Only a path with both a file name and an extension is treated as a file, and
				// anything else is used as a folder.
				if ((sFileName.Length == 0) || (sExtension.Length == 0))
				{
					sLegalPath = sFullPath;
				}
				else
				{
					sLegalPath = Path.GetDirectoryName(sFullPath);
				}
			}
			catch (Exception exc)
			{
				CommonUtilities.DisplayError(exc, CLASS_NAME, "ExtractPath");
			}

			return sLegalPath;

		}

//=============================================================================
//	PathSlash
//=============================================================================
		private static string PathSlash(string sInString)
		{
			if (sInString.Length == 0)
			{
				return sInString;
			}
			if (sInString.EndsWith("\\"))
			{
				return sInString;
			}
			return sInString + "\\";
		}

//=============================================================================
//	AnySemaphoreChanged
//=============================================================================
		public static bool AnySemaphoreChanged
		{
			get
			{
				try
				{
					if (!CommonUtilities.FileExists(msSemaphorePath))
					{
						return true;
					}
			
					DateTime dtNow = File.GetLastWriteTime(msSemaphorePath);

					// Only compares write times and does not reload, so this stays true until a
					// flag method runs LoadFile.
					return (dtNow!= mdtFileDate);
				}
				catch
				{
					return true;
				}
			}
		}

//=============================================================================
//	SemaphoreDate
//=============================================================================
		public static DateTime SemaphoreDate(string sSemaphoreFlag)
		{
			// Flag names are lowercased in every public method, so callers may use any case.
			sSemaphoreFlag = sSemaphoreFlag.ToLower();
			
			if (msSemaphorePath.Length == 0)
			{
				throw (new Exception("Programmer Error:  Semaphore Path Blank"));
			}

			DateTime	dtFileDate = DefaultDate();

			if (!File.Exists(msSemaphorePath))
			{
				if (!CreateSemaphoreFile(sSemaphoreFlag, dtFileDate))
				{
					return dtFileDate;
				}
				AddFlag(sSemaphoreFlag, dtFileDate);
				LoadFile();
			}
			else
			{
				LoadFile();
				DateTime dt = GetArrayDate(sSemaphoreFlag);
				// A flag still holding the sentinel in memory has not been seen by this process,
				// so the sentinel is returned instead of the stored date.
				if (dt == DefaultDate())
				{
					dtFileDate = dt;
				}
				else
				{
					dtFileDate = GetSavedDate(sSemaphoreFlag);
				}
			}
			return dtFileDate;
		}

//=============================================================================
//	IsSemaphoreChanged
//=============================================================================
		public static bool IsSemaphoreChanged(string sSemaphoreFlag)
		{
		bool bChanged = false;

			sSemaphoreFlag = sSemaphoreFlag.ToLower();
			
			if (msSemaphorePath.Length == 0)
			{
				throw (new Exception("Programmer Error:  Semaphore Path Blank"));
			}

			DateTime dtNow = DateTime.Now;

			if (!File.Exists(msSemaphorePath))
			{
				// A missing file counts as a change. The new file and the memory entry both get
				// the same time, so the next check of this flag reports no change.
				CreateSemaphoreFile(sSemaphoreFlag, dtNow);
				AddFlag(sSemaphoreFlag, dtNow);
				LoadFile();
				bChanged = true;
			}
			else
			{
				LoadFile();
				// DatesDifferent compares the freshly loaded stored date with the last date seen
				// in memory.
				bChanged = DatesDifferent(sSemaphoreFlag);
			}

			return bChanged;
		}

//=============================================================================
//	UpdateSemaphoreFlag
//=============================================================================
		public static void UpdateSemaphoreFlag(string sSemaphoreFlag, bool bSetArrayDate)
		{
			sSemaphoreFlag = sSemaphoreFlag.ToLower();
			
			if (msSemaphorePath.Length == 0)
			{
				throw (new Exception("Programmer Error:  Semaphore Path Blank"));
			}

			DateTime dtNow = DateTime.Now;

			if (!File.Exists(msSemaphorePath))
			{
				CreateSemaphoreFile(sSemaphoreFlag, dtNow);
				AddFlag(sSemaphoreFlag, dtNow);
				LoadFile();
			}
			else
			{
				LoadFile();
				// Setting the memory date to the time being written lets this process's next check
				// find no change from its own update. Other processes still see the change.
				if (bSetArrayDate)
				{
					SetArrayDate(sSemaphoreFlag, dtNow);
				}
				try
				{
					mdsFlags.Tables["Flags"].Rows[0][sSemaphoreFlag] = dtNow;
				}
				catch
				{
					// The column is missing here, so it is added with the new date before the
					// file write below, and the flag is added to memory.
					try
					{
						mdsFlags.Tables["Flags"].Columns.Add(sSemaphoreFlag, System.Type.GetType("System.DateTime"));
						mdsFlags.Tables["Flags"].Rows[0][sSemaphoreFlag] = dtNow;
					}
					catch
					{}
					AddFlag(sSemaphoreFlag, dtNow);
				}
				try
				{
					// Writing the whole DataSet saves every flag column, not just this one, and
					// moves the write time that pollers watch.
					mdsFlags.WriteXml(msSemaphorePath, XmlWriteMode.WriteSchema);
				}
				catch
				{
					CommonUtilities.SleepRandom(500, 1000);
					try
					{
						mdsFlags.WriteXml(msSemaphorePath, XmlWriteMode.WriteSchema);
					}
					catch
					{
						// After two failed writes the file is deleted, and the next call recreates
						// it.
						PurgeSemaphoreFile(true);
					}
				}
			}
		}
	}
	#endregion
}
