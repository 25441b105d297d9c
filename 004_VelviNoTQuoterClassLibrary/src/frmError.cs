/*
 * Shows a dialog after an exception and lets the user mail a report to technical support or
 * decline. The constructor gathers the exception, the calling context and machine details into one
 * report text. It also builds a mailto link, logs the report, writes it to a Notepad file and
 * appends a numbered row to an XML error list. That number later tags the e-mail subject and zip
 * name. SendError checks the user's reproduction steps, then sends through clsEMail with optional
 * attachments, or falls back to opening the mailto link. A shared CommonUtilities flag marks the
 * dialog as active until one of the close paths clears it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Web;
using log4net;

namespace VelviNo.T_QuoterClassLibrary
{
	/// <summary>
	/// Fixed-size dialog whose height switches between a short form and a tall one that shows the
	/// Details group.
	/// </summary>
	public class frmError : System.Windows.Forms.Form
	{
		private const string HEADER_MESSAGE = "Technical Support,\n\nPlease see the error below.\n\n";
		private const string ZIP_PASSWORD = "ZIP_PASSWORD_PLACEHOLDER";
		/// <summary>
		/// Complete plain-text report, built in the constructor. It is sent as the e-mail body and
		/// written to Notepad on close or on a link click.
		/// </summary>
		private string msFullText;
		/// <summary>
		/// Row number returned by SaveErrorList, or -1 if the XML error list could not be written.
		/// It appears in the e-mail subject and the zip file name.
		/// </summary>
		private int miErrorNumber;
		/// <summary>
		/// Path of a screenshot file, possibly empty. Its folder is searched for tmp*.bmp files to
		/// delete.
		/// </summary>
		private string msScreenShot;
		private System.Windows.Forms.TextBox txtCulture;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraButton btnSendError;
		private Infragistics.Win.Misc.UltraButton btnDontSend;
		private System.Windows.Forms.Label lblApplicationName;
		private System.Windows.Forms.Label lblErrorType;
		private System.Windows.Forms.Label lblProcedureName;
		private System.Windows.Forms.Label lblClassName;
		private System.Windows.Forms.TextBox txtApplicationName;
		private System.Windows.Forms.TextBox txtProcedureName;
		private System.Windows.Forms.TextBox txtClassName;
		private System.Windows.Forms.TextBox txtAdditionalInfo;
		private System.Windows.Forms.TextBox txtScreenTab;
		private System.Windows.Forms.LinkLabel linkNotepad;
		private System.Windows.Forms.ErrorProvider epValidation;
		private System.Windows.Forms.TextBox txtSteps;
		private System.Windows.Forms.CheckBox chkAttach;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.PictureBox picYield;
		private System.Windows.Forms.Label lblStackTrace;
		private System.Windows.Forms.GroupBox grpError;
		private System.Windows.Forms.Label lblScreenTab;
		private System.Windows.Forms.Label lblAdditional;
		private System.Windows.Forms.Label lblSorry;
		private System.Windows.Forms.Label lblSteps;
		private System.Windows.Forms.TextBox txtErrorMessage;
		private Infragistics.Win.Misc.UltraButton btnShowDetails;
		private System.Windows.Forms.TextBox txtStack;
		/// <summary>
		/// Set by either button before Close, so frmError_Closing does not write the report to
		/// Notepad again.
		/// </summary>
		private bool mbOKClicked = false;
		/// <summary>
		/// URL-escaped mailto link, capped at 2083 characters. It is used when no sender address is
		/// known or clsEMail fails.
		/// </summary>
		private string msMailToLink = "";
		/// <summary>
		/// Holds the state the next ShowDetails call applies, not the current one; false at load
		/// collapses the form.
		/// </summary>
		private bool mbShowDetails = false;

		private System.ComponentModel.Container components = null;

		public frmError(Exception e, string sApplicationName, string sClassName, string sProcedureName, double dblVersion, string sVersionLetter, string sAdditionalInfo, string sScreenShot)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			string subject;
			string sResult;

			// Resets any wait cursor left by the code that raised the error.
			Cursor.Current = Cursors.Default;
			lblSorry.Text = lblSorry.Text.Replace("[ProgramName]", CommonUtilities.ProgramName);
			msScreenShot = sScreenShot;
			// Marks the generic error dialog as active; each close path resets it to false.
			CommonUtilities.gbGenericErrorHandling = true;
			txtApplicationName.Text = sApplicationName;
			txtCulture.Text = System.Threading.Thread.CurrentThread.CurrentCulture.EnglishName;
			txtScreenTab.Text = CommonUtilities.CurrentScreen + " - " + CommonUtilities.CurrentTab;
			txtClassName.Text = sClassName;
			txtProcedureName.Text = sProcedureName;
			txtErrorMessage.Text = e.Message;
			txtStack.Text = e.StackTrace;
			txtAdditionalInfo.Text = sAdditionalInfo;
			// The subject goes in unescaped, with %20 already standing for the space, while the
			// body is escaped separately below.
			subject = "mailto:" + CommonUtilities.SupportEMail + "?Subject=" + sApplicationName + "%20Error&body=";
			GetSystemInfo();
			msFullText = HEADER_MESSAGE + 
				GetSystemInfo() +
				"\n\n" + CommonUtilities.charString(40,"-") + "\n\n" +
				"Application Name:  " + sApplicationName + 
				"\nCulture:  " + txtCulture.Text +
				"\nScreen: "+ CommonUtilities.CurrentScreen + " - " + CommonUtilities.CurrentTab +
				"\nVersion:  " + dblVersion.ToString("#0.00") + "." + sVersionLetter +
				"\nClass:  " + sClassName +
				"\nProcedure:  " + sProcedureName + 
				"\nError:  " + e.Message +
				"\nStack Trace:  " + e.StackTrace +
				"\n\nAdditional Info:  " + sAdditionalInfo + "\n" + CommonUtilities.charString(40,"-");
			msFullText = msFullText + "\nSource:  " + e.Source + "\n";
			msFullText = msFullText + "\nTarget:  " + e.TargetSite;
			msFullText = msFullText + "\nException Type:  " + e.GetType().ToString();
			sResult = subject + CommonUtilities.URLEscape(msFullText);
			// Truncation can cut the escaped body partway; a 3000-character link keeps only its
			// first 2083 characters.
			sResult = CommonUtilities.Left(sResult, 2083);
			msMailToLink = sResult;
			// The support address is appended after the mailto link is built, so it appears only
			// in the logged, saved and mailed text.
			msFullText = msFullText + "\n\nTechnical Support E-Mail:  " + CommonUtilities.SupportEMail + "\n\n";
			// Line breaks become CRLF only here, after the mailto body was escaped with bare
			// newlines.
			msFullText = msFullText.Replace("\n", CommonUtilities.crlf);
			if (Log.IsErrorEnabled) Log.Error(msFullText);
			// ***** Notepad is the link for detail
			sResult = CommonUtilities.NotepadMessage(msFullText, CommonUtilities.ExecutionPathLibrary(), true);
			this.linkNotepad.Links.Add(0, this.linkNotepad.Text.Length, "notepad " + sResult);
			// Runs last so the stored row picks up the text boxes filled above; txtSteps is still
			// empty at this point.
			miErrorNumber = this.SaveErrorList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Writes an empty ErrorTracking dataset with its schema, so SaveErrorList can read the
		/// file with ReadSchema. VersionLetter is not created here; AddNewColumns adds it after
		/// each load.
		/// </summary>
		private void CreateErrorFile (string sErrorFile)
		{
			DataSet ds = new DataSet();

			ds.DataSetName = "ErrorTracking";
			ds.Tables.Add("Errors");
			ds.Tables["Errors"].Columns.Add("ErrorNumber",  System.Type.GetType("System.Int32"));
			ds.Tables["Errors"].Columns.Add("ErrorDate", System.Type.GetType("System.DateTime"));
			ds.Tables["Errors"].Columns.Add("AppName", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("Version", System.Type.GetType("System.Double"));
			ds.Tables["Errors"].Columns.Add("UserName", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("ComputerName",  System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("OS", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("ScreenTab", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("ClassName", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("Procedure", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("ErrorMessage", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("StackTrace", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("Additional", System.Type.GetType("System.String"));
			ds.Tables["Errors"].Columns.Add("Steps", System.Type.GetType("System.String"));
			ds.WriteXml(sErrorFile, System.Data.XmlWriteMode.WriteSchema);
		}
		
		/// <summary>
		/// Adds VersionLetter when the loaded schema lacks it. Reading ColumnName from a missing
		/// column throws, and the catch adds the column. A file that already has the column is left
		/// unchanged.
		/// </summary>
		private void AddNewColumns(DataSet ds)
		{
			try
			{
				string sTest = ds.Tables["Errors"].Columns["VersionLetter"].ColumnName;
			}
			catch
			{
				ds.Tables["Errors"].Columns.Add("VersionLetter", System.Type.GetType("System.String"));
			}
		}

		/// <summary>
		/// Appends one row to ErrorTracking.xml beside the database path read from the registry,
		/// then rewrites the whole file. The number is row count plus one, so a file with 4 rows
		/// yields 5. A failure in creating, reading or writing returns -1.
		/// </summary>
		private int SaveErrorList()
		{
			int iResult;
			string sErrorFile;

			sErrorFile = CommonUtilities.PathSlash(CommonUtilities.ExtractPath(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath"))) + "ErrorTracking.xml";
			try
			{
				if(!CommonUtilities.FileExists(sErrorFile))
				{
					this.CreateErrorFile(sErrorFile);
				}
				DataSet ds = new DataSet("ErrorTracking");
				ds.ReadXml(sErrorFile, XmlReadMode.ReadSchema);
				AddNewColumns(ds);

				iResult = ds.Tables["Errors"].Rows.Count + 1;
				DataRow dr = ds.Tables["Errors"].NewRow();
				dr["ErrorNumber"] = iResult;
				dr["ErrorDate"] = DateTime.Now;
				dr["AppName"] = this.PrepareString(CommonUtilities.ProgramName);
				dr["Version"] = CommonUtilities.Version;
				// Needs AddNewColumns to have run first, otherwise this column does not exist.
				dr["VersionLetter"] = CommonUtilities.VersionBuild; 
				dr["UserName"] = Environment.UserName;
				dr["ComputerName"] = Environment.MachineName;
				dr["OS"] = CommonUtilities.GetOSVersion();
				// Text fields are HTML-encoded through PrepareString before storage.
				dr["ScreenTab"] = this.PrepareString(this.txtScreenTab.Text);
				dr["ClassName"] = this.PrepareString(this.txtClassName.Text);
				dr["Procedure"] = this.PrepareString(this.txtProcedureName.Text);
				dr["ErrorMessage"] = this.PrepareString(this.txtErrorMessage.Text);
				dr["StackTrace"] = this.PrepareString(this.txtStack.Text);
				dr["Additional"] = this.PrepareString(this.txtAdditionalInfo.Text);
				dr["Steps"] = this.PrepareString(this.txtSteps.Text);
				ds.Tables["Errors"].Rows.Add(dr);
				ds.WriteXml(sErrorFile, System.Data.XmlWriteMode.WriteSchema);
			}
			catch
			{
				iResult = -1;
			}
			return iResult;
		}

		private string PrepareString (string sInput)
		{
			return HttpUtility.HtmlEncode(sInput);
		}
		/// <summary>
		/// Moving focus into txtSteps and then away fires its Validating handler, so the error
		/// provider holds a message for the current text before it is read. Returns false and
		/// refocuses the box when a message is set.
		/// </summary>
		public bool ValidateData ()
		{
			string sErrMessage = "";

			txtSteps.Focus();
			txtAdditionalInfo.Focus();
			sErrMessage = epValidation.GetError(txtSteps);
			if (sErrMessage.Length > 0)
			{
				txtSteps.Focus();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Starts the link through the shell. On failure it retries with the last 10 characters
		/// dropped, recursing until a start succeeds or the text is 10 characters or shorter. A
		/// 2083-character link is tried at 2083, 2073, 2063 and so on.
		/// </summary>
		private bool TryLink (string sLinkData)
		{
			try
			{
				Process.Start(sLinkData);

				return true;
			}
			catch
			{
				if(sLinkData.Length > 10)
				{
					return TryLink(CommonUtilities.Left(sLinkData, sLinkData.Length-10));
				}
				return false;
			}
		}

		/// <summary>
		/// Each entry starts with a newline, so the block begins on a fresh line after the header.
		/// </summary>
		private string GetSystemInfo ()
		{
			string sResult = "";

			sResult = sResult + "\nUser Name:  " + Environment.UserName;
			sResult = sResult + "\nComputer Name:  " + Environment.MachineName;
			sResult = sResult + "\nOS:  " + CommonUtilities.GetOSVersion();
			sResult = sResult + "\nCPU:  " + CommonUtilities.GetCPUInfo();
			sResult = sResult + "\nRAM:  " + CommonUtilities.GetTotalRAM();
			sResult = sResult + "\nHD:  " + CommonUtilities.GetFreeSpace(System.IO.Path.GetPathRoot(Environment.CurrentDirectory));
			sResult = sResult + "\nFramework:  " + Environment.Version;
			sResult = sResult + "\nSystem Directory:  " + Environment.SystemDirectory;
			sResult = sResult + "\nCurrent Directory:  " + Environment.CurrentDirectory;
			return sResult;
		}

		/// <summary>
		/// Returns false only when the steps fail validation, after showing the message. Otherwise
		/// it returns true, whether the mail went through clsEMail or fell back to the mailto link.
		/// </summary>
		private bool SendError()
		{
			string sDatabase;
			string sBackupDB;
			string sZip = "";
			clsMessage sMessage = new clsMessage();
			clsEMail eMail = new clsEMail();
			string sSender;
			string sSenderName;
			string sLogFile;
			string sLogFileCopy;


			if(ValidateData())
			{
				// Sender details come from the Owner table of the last database connection. With
				// no e-mail address, the mailto link is opened instead.
				sSenderName = DatabaseAccess.GetSpecificField(DatabaseAccess.LastConn, "Owner", "owsBusinessName");
				sSender = DatabaseAccess.GetSpecificField(DatabaseAccess.LastConn, "Owner", "owsEMail");

				if(sSender.Length > 0)
				{
					frmProgress frm = new frmProgress("Sending E-Mail...");

					frm.Show();
					frm.BringToFront();
					frm.UpdateProgressBar(0);
					frm.UpdateProgressBar(10);
					sMessage.RecipientName = "Technical Support";
					sMessage.RecipientEMail = CommonUtilities.SupportEMail;
					sMessage.SenderEMail = sSender;
					sMessage.SenderName = sSenderName;
					// Every email gets the footer
					sMessage.FooterText = CommonUtilities.GetEmailFooter();
					sMessage.Subject = CommonUtilities.ProgramName + " Error for " + sSenderName + " #" + this.miErrorNumber.ToString();
					sMessage.MailMessage = msFullText + CommonUtilities.crlf +
						"Steps:" + CommonUtilities.crlf + 
						this.txtSteps.Text;
					if (chkAttach.Checked)
					{
						sDatabase = CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath");
						// The backup name inserts _backup before the extension in the same folder;
						// C:\Data\q.mdb becomes C:\Data\q_backup.mdb.
						sBackupDB = CommonUtilities.PathSlash(CommonUtilities.ExtractPath(sDatabase)) + System.IO.Path.GetFileNameWithoutExtension(sDatabase) + "_backup" + System.IO.Path.GetExtension(sDatabase);
						if (CommonUtilities.FileExists(sBackupDB))
						{
							System.IO.File.Delete(sBackupDB);
						}
						// ***** Make a copy ******
						try
						{
							System.IO.File.Copy(sDatabase, sBackupDB, true);
						}
						catch (Exception exc)
						{ 
							Log.Error("***** File copy error when sending the database in the error form:" + exc.Message);
							Log.Error("Database Path: " + sDatabase);
							Log.Error("Backup Datbase Path:" + sBackupDB);
							// A blank backup path skips only the database step; the XML files and
							// the screenshot are still zipped.
							sBackupDB = "";
						}

						// **** Attach Database *****
						frm.UpdateProgressBar(20);
						if (sDatabase.Length > 0)
						{
							// The name is the first 20 characters of the business name, an
							// underscore, the error number and .zip. For example, sender Shop and
							// error 7 give Shop_7.zip, which then passes through FilterFileName
							// and is placed in the database folder.
							sZip = CommonUtilities.Left(sSenderName, 20) + "_" + this.miErrorNumber.ToString() + ".zip";
							sZip = CommonUtilities.FilterFileName(sZip);
							sZip = CommonUtilities.PathSlash(CommonUtilities.ExtractPath(sDatabase)) + sZip;
							if(CommonUtilities.FileExists(sZip))
							{
								System.IO.File.Delete(sZip);
							}
						}
						// ***** Add the database to the zip *****
						if(sBackupDB.Length > 0 && sZip.Length > 0)
						{
							// Added from the database folder by file name, since the backup sits
							// beside the database.
							CommonUtilities.AddFilesToZip(sZip,CommonUtilities.ExtractPath(sDatabase), CommonUtilities.ExtractFileName(sBackupDB),false, ZIP_PASSWORD);
							frm.UpdateProgressBar(25);
						}
						// ***** Add all the .xml for the TSS ****
						if(sDatabase.Length > 0 && sZip.Length > 0)
						{
							CommonUtilities.AddFilesToZip(sZip, CommonUtilities.ExtractPath(sDatabase),"*.xml", true, ZIP_PASSWORD);
							frm.UpdateProgressBar(30);
						}
						if(msScreenShot.Length > 0 && sZip.Length > 0)
						{
							CommonUtilities.AddFilesToZip(sZip, CommonUtilities.ExtractPath(msScreenShot),CommonUtilities.ExtractFileName(msScreenShot), false, ZIP_PASSWORD);
						}
						frm.UpdateProgressBar(35);
						// Set even when zip creation was skipped, so Attachments may be empty
						// here.
						sMessage.Attachments = sZip;
					}
					// **** Now Copy the logfile over so it can get attached ****
					if (CommonUtilities.FileExists(Log.LogFileName))
					{
						sLogFile = Log.LogFileName;
						// Copies the log to LogFile.txt in the library path so the copy, not the
						// live log, is attached. It follows any zip with a comma separator.
						sLogFileCopy = CommonUtilities.ExecutionPathLibrary() + "LogFile.txt";
						System.IO.File.Copy(sLogFile,sLogFileCopy,true);
						if (sMessage.Attachments.Length > 0)
						{
							sMessage.Attachments = sMessage.Attachments + "," + sLogFileCopy;
						}
						else
						{
							sMessage.Attachments = sLogFileCopy;
						}
					}	
					if (msScreenShot.Length > 0)
					{	// ***** Delete the temp screen shot if it exists *****
						// Removes every tmp*.bmp file in the screenshot's folder, not only the
						// screenshot itself.
						CommonUtilities.DeleteFiles(CommonUtilities.PathSlash(CommonUtilities.ExtractPath(msScreenShot)) + "tmp*.bmp");
					}
					// On failure the progress form still closes before the mailto fallback opens.
					if (!eMail.SendEmail(sMessage))
					{
						frm.UpdateProgressBar(100);
						System.Threading.Thread.Sleep(500);
						frm.Close();
						TryLink(this.msMailToLink);
					}
					else
					{
						frm.UpdateProgressBar(100);
						System.Threading.Thread.Sleep(500);
						frm.Close();
					}
				}
				else
				{
					TryLink(this.msMailToLink);
				}
				return true;
			}
			else
			{
				MessageBox.Show(this, epValidation.GetError(this.txtSteps), "Errors on Screen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
		}
		/// <summary>
		/// Checks run in order and set one message. First comes empty or whitespace text. Next come
		/// three fixed "don't know" phrases or a NumberOfWords count of 3 or less. Last come
		/// WordPattern or "asdf" anywhere. Comparisons use lowercased text, so "I Don't Know"
		/// matches, and passing all checks clears the message.
		/// </summary>
		private void txtSteps_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string sTest;

			sTest = txtSteps.Text.ToLower();
			if (sTest.Trim().Length == 0)
			{
				epValidation.SetError(txtSteps, "Please fill in the Steps to reproduce.");
			}
			else if (sTest == "don't know" || sTest == "i don't know" || sTest == "i dont know" || CommonUtilities.NumberOfWords(sTest, " ") <= 3)
			{
				epValidation.SetError(txtSteps, "Please be more descriptive so this defect can be corrected.");
			}
			else if (CommonUtilities.WordPattern(sTest, " ",3) || txtSteps.Text.ToLower().IndexOf("asdf") >= 0)
			{
				epValidation.SetError(txtSteps, "What are you doing? Please type something in that is intelligible.");
			}
			else
			{
				epValidation.SetError(txtSteps, "");
			}
		}

		/// <summary>
		/// With no internet connection the form stays open; it also stays open when SendError
		/// returns false after failed validation.
		/// </summary>
		private void btnSendError_Click(object sender, System.EventArgs e)
		{
			if(!CommonUtilities.CheckInternetConnection(false))
			{
				CommonUtilities.MessageBoxExclamation("You are not connected to the internet.  Cannot send Email.","Cannot send");
			}
			else
			{
				if(this.SendError())
				{
					this.mbOKClicked = true;
					CommonUtilities.gbGenericErrorHandling = false;
					this.Close();
				}
			}
		}

		private void btnDontSend_Click(object sender, System.EventArgs e)
		{
			this.mbOKClicked = true;
			// ***** Delete the temp screen shot if it exists *****
			if(System.IO.File.Exists(msScreenShot))
			{
				CommonUtilities.DeleteFiles(CommonUtilities.PathSlash(CommonUtilities.ExtractPath(msScreenShot)) + "tmp*.bmp");
			}
			CommonUtilities.gbGenericErrorHandling = false;
			this.Close();
		}

		/// <summary>
		/// Covers closes that bypass both buttons, saving the report to Notepad so it is not lost.
		/// </summary>
		private void frmError_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!this.mbOKClicked)
			{
				CommonUtilities.NotepadMessage(msFullText, CommonUtilities.ExecutionPathLibrary());
			}
			CommonUtilities.gbGenericErrorHandling = false;
		}

		/// <summary>
		/// Writes the already-built report text through NotepadMessage on each click.
		/// </summary>
		private void linkNotepad_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CommonUtilities.NotepadMessage(this.msFullText, CommonUtilities.ExecutionPathLibrary());
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmError));
			this.lblHeader = new System.Windows.Forms.Label();
			this.picYield = new System.Windows.Forms.PictureBox();
			this.lblApplicationName = new System.Windows.Forms.Label();
			this.lblErrorType = new System.Windows.Forms.Label();
			this.lblProcedureName = new System.Windows.Forms.Label();
			this.lblClassName = new System.Windows.Forms.Label();
			this.lblStackTrace = new System.Windows.Forms.Label();
			this.txtApplicationName = new System.Windows.Forms.TextBox();
			this.txtErrorMessage = new System.Windows.Forms.TextBox();
			this.txtProcedureName = new System.Windows.Forms.TextBox();
			this.txtStack = new System.Windows.Forms.TextBox();
			this.txtClassName = new System.Windows.Forms.TextBox();
			this.grpError = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCulture = new System.Windows.Forms.TextBox();
			this.txtScreenTab = new System.Windows.Forms.TextBox();
			this.lblScreenTab = new System.Windows.Forms.Label();
			this.lblAdditional = new System.Windows.Forms.Label();
			this.txtAdditionalInfo = new System.Windows.Forms.TextBox();
			this.linkNotepad = new System.Windows.Forms.LinkLabel();
			this.lblSorry = new System.Windows.Forms.Label();
			this.lblSteps = new System.Windows.Forms.Label();
			this.txtSteps = new System.Windows.Forms.TextBox();
			this.chkAttach = new System.Windows.Forms.CheckBox();
			this.epValidation = new System.Windows.Forms.ErrorProvider();
			this.btnSendError = new Infragistics.Win.Misc.UltraButton();
			this.btnDontSend = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.btnShowDetails = new Infragistics.Win.Misc.UltraButton();
			this.grpError.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader.Location = new System.Drawing.Point(56, 16);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(328, 32);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "An Error Has Occurred";
			// 
			// picYield
			// 
			this.picYield.Image = ((System.Drawing.Image)(resources.GetObject("picYield.Image")));
			this.picYield.Location = new System.Drawing.Point(16, 16);
			this.picYield.Name = "picYield";
			this.picYield.Size = new System.Drawing.Size(40, 40);
			this.picYield.TabIndex = 1;
			this.picYield.TabStop = false;
			// 
			// lblApplicationName
			// 
			this.lblApplicationName.Location = new System.Drawing.Point(8, 24);
			this.lblApplicationName.Name = "lblApplicationName";
			this.lblApplicationName.TabIndex = 2;
			this.lblApplicationName.Text = "Application Name:";
			this.lblApplicationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblErrorType
			// 
			this.lblErrorType.Location = new System.Drawing.Point(8, 184);
			this.lblErrorType.Name = "lblErrorType";
			this.lblErrorType.TabIndex = 3;
			this.lblErrorType.Text = "Error:";
			this.lblErrorType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProcedureName
			// 
			this.lblProcedureName.Location = new System.Drawing.Point(8, 152);
			this.lblProcedureName.Name = "lblProcedureName";
			this.lblProcedureName.TabIndex = 4;
			this.lblProcedureName.Text = "Procedure Name:";
			this.lblProcedureName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblClassName
			// 
			this.lblClassName.Location = new System.Drawing.Point(8, 120);
			this.lblClassName.Name = "lblClassName";
			this.lblClassName.TabIndex = 5;
			this.lblClassName.Text = "Class Name:";
			this.lblClassName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblStackTrace
			// 
			this.lblStackTrace.Location = new System.Drawing.Point(8, 232);
			this.lblStackTrace.Name = "lblStackTrace";
			this.lblStackTrace.TabIndex = 6;
			this.lblStackTrace.Text = "Stack Trace:";
			this.lblStackTrace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtApplicationName
			// 
			this.txtApplicationName.Location = new System.Drawing.Point(112, 24);
			this.txtApplicationName.Name = "txtApplicationName";
			this.txtApplicationName.ReadOnly = true;
			this.txtApplicationName.Size = new System.Drawing.Size(224, 20);
			this.txtApplicationName.TabIndex = 7;
			this.txtApplicationName.Text = "";
			// 
			// txtErrorMessage
			// 
			this.txtErrorMessage.Location = new System.Drawing.Point(112, 184);
			this.txtErrorMessage.Multiline = true;
			this.txtErrorMessage.Name = "txtErrorMessage";
			this.txtErrorMessage.ReadOnly = true;
			this.txtErrorMessage.Size = new System.Drawing.Size(464, 40);
			this.txtErrorMessage.TabIndex = 8;
			this.txtErrorMessage.Text = "";
			// 
			// txtProcedureName
			// 
			this.txtProcedureName.Location = new System.Drawing.Point(112, 152);
			this.txtProcedureName.Name = "txtProcedureName";
			this.txtProcedureName.ReadOnly = true;
			this.txtProcedureName.Size = new System.Drawing.Size(224, 20);
			this.txtProcedureName.TabIndex = 9;
			this.txtProcedureName.Text = "";
			// 
			// txtStack
			// 
			this.txtStack.Location = new System.Drawing.Point(112, 232);
			this.txtStack.Multiline = true;
			this.txtStack.Name = "txtStack";
			this.txtStack.ReadOnly = true;
			this.txtStack.Size = new System.Drawing.Size(464, 40);
			this.txtStack.TabIndex = 10;
			this.txtStack.Text = "";
			this.txtStack.WordWrap = false;
			// 
			// txtClassName
			// 
			this.txtClassName.Location = new System.Drawing.Point(112, 120);
			this.txtClassName.Name = "txtClassName";
			this.txtClassName.ReadOnly = true;
			this.txtClassName.Size = new System.Drawing.Size(224, 20);
			this.txtClassName.TabIndex = 11;
			this.txtClassName.Text = "";
			// 
			// grpError
			// 
			this.grpError.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.label2,
																				   this.txtCulture,
																				   this.txtScreenTab,
																				   this.lblScreenTab,
																				   this.lblAdditional,
																				   this.txtAdditionalInfo,
																				   this.txtApplicationName,
																				   this.lblApplicationName,
																				   this.lblErrorType,
																				   this.txtErrorMessage,
																				   this.txtStack,
																				   this.lblStackTrace,
																				   this.txtProcedureName,
																				   this.lblProcedureName,
																				   this.lblClassName,
																				   this.txtClassName});
			this.grpError.Location = new System.Drawing.Point(8, 280);
			this.grpError.Name = "grpError";
			this.grpError.Size = new System.Drawing.Size(584, 328);
			this.grpError.TabIndex = 14;
			this.grpError.TabStop = false;
			this.grpError.Text = "Details";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.TabIndex = 17;
			this.label2.Text = "Culture:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCulture
			// 
			this.txtCulture.Location = new System.Drawing.Point(112, 56);
			this.txtCulture.Name = "txtCulture";
			this.txtCulture.ReadOnly = true;
			this.txtCulture.Size = new System.Drawing.Size(224, 20);
			this.txtCulture.TabIndex = 16;
			this.txtCulture.Text = "";
			// 
			// txtScreenTab
			// 
			this.txtScreenTab.Location = new System.Drawing.Point(112, 88);
			this.txtScreenTab.Name = "txtScreenTab";
			this.txtScreenTab.ReadOnly = true;
			this.txtScreenTab.Size = new System.Drawing.Size(224, 20);
			this.txtScreenTab.TabIndex = 15;
			this.txtScreenTab.Text = "";
			// 
			// lblScreenTab
			// 
			this.lblScreenTab.Location = new System.Drawing.Point(8, 88);
			this.lblScreenTab.Name = "lblScreenTab";
			this.lblScreenTab.TabIndex = 14;
			this.lblScreenTab.Text = "Screen - Tab:";
			this.lblScreenTab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAdditional
			// 
			this.lblAdditional.Location = new System.Drawing.Point(8, 280);
			this.lblAdditional.Name = "lblAdditional";
			this.lblAdditional.TabIndex = 13;
			this.lblAdditional.Text = "Additional Info:";
			this.lblAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAdditionalInfo
			// 
			this.txtAdditionalInfo.Location = new System.Drawing.Point(112, 280);
			this.txtAdditionalInfo.Multiline = true;
			this.txtAdditionalInfo.Name = "txtAdditionalInfo";
			this.txtAdditionalInfo.ReadOnly = true;
			this.txtAdditionalInfo.Size = new System.Drawing.Size(464, 40);
			this.txtAdditionalInfo.TabIndex = 12;
			this.txtAdditionalInfo.Text = "";
			this.txtAdditionalInfo.WordWrap = false;
			// 
			// linkNotepad
			// 
			this.linkNotepad.Location = new System.Drawing.Point(8, 248);
			this.linkNotepad.Name = "linkNotepad";
			this.linkNotepad.Size = new System.Drawing.Size(104, 16);
			this.linkNotepad.TabIndex = 15;
			this.linkNotepad.TabStop = true;
			this.linkNotepad.Text = "Copy To Notepad";
			this.linkNotepad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkNotepad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNotepad_LinkClicked);
			// 
			// lblSorry
			// 
			this.lblSorry.Location = new System.Drawing.Point(16, 64);
			this.lblSorry.Name = "lblSorry";
			this.lblSorry.Size = new System.Drawing.Size(592, 56);
			this.lblSorry.TabIndex = 16;
			this.lblSorry.Text = "Sorry you have received this error.  Please use the links below to EMail this pro" +
				"blem to technical support.  Ensure you have the latest version of [ProgramName] by doing a \"Ch" +
				"eck for Update\" on the Tools menu.  Make sure your computer has the latest windows" +
				" updates.  If this is a multi-user environment, ensure the network is available.  We take all errors seriously and fix them as soon as possible.";
			// 
			// lblSteps
			// 
			this.lblSteps.Location = new System.Drawing.Point(16, 128);
			this.lblSteps.Name = "lblSteps";
			this.lblSteps.Size = new System.Drawing.Size(240, 16);
			this.lblSteps.TabIndex = 17;
			this.lblSteps.Text = "Please enter the steps to reproduce this error:";
			// 
			// txtSteps
			// 
			this.txtSteps.Location = new System.Drawing.Point(16, 144);
			this.txtSteps.Multiline = true;
			this.txtSteps.Name = "txtSteps";
			this.txtSteps.Size = new System.Drawing.Size(560, 64);
			this.txtSteps.TabIndex = 16;
			this.txtSteps.Text = "";
			this.txtSteps.WordWrap = false;
			this.txtSteps.Validating += new System.ComponentModel.CancelEventHandler(this.txtSteps_Validating);
			// 
			// chkAttach
			// 
			this.chkAttach.Checked = true;
			this.chkAttach.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAttach.Location = new System.Drawing.Point(16, 216);
			this.chkAttach.Name = "chkAttach";
			this.chkAttach.Size = new System.Drawing.Size(520, 24);
			this.chkAttach.TabIndex = 18;
			this.chkAttach.Text = "Attach your database for debugging purposes.  Your information will be kept stri" +
				"ctly confidential.  ";
			// 
			// epValidation
			// 
			this.epValidation.ContainerControl = this;
			this.epValidation.DataMember = "";
			// 
			// btnSendError
			// 
			this.btnSendError.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.btnSendError.Location = new System.Drawing.Point(432, 240);
			this.btnSendError.Name = "btnSendError";
			this.btnSendError.Size = new System.Drawing.Size(72, 23);
			this.btnSendError.TabIndex = 19;
			this.btnSendError.Text = "Send Error";
			this.btnSendError.Click += new System.EventHandler(this.btnSendError_Click);
			// 
			// btnDontSend
			// 
			this.btnDontSend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.btnDontSend.Location = new System.Drawing.Point(512, 240);
			this.btnDontSend.Name = "btnDontSend";
			this.btnDontSend.Size = new System.Drawing.Size(72, 23);
			this.btnDontSend.TabIndex = 20;
			this.btnDontSend.Text = "Don\'t Send";
			this.btnDontSend.Click += new System.EventHandler(this.btnDontSend_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(256, 248);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 16);
			this.label1.TabIndex = 16;
			this.label1.Text = "Please send to technical support.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnShowDetails
			// 
			this.btnShowDetails.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.btnShowDetails.Location = new System.Drawing.Point(112, 240);
			this.btnShowDetails.Name = "btnShowDetails";
			this.btnShowDetails.Size = new System.Drawing.Size(104, 23);
			this.btnShowDetails.TabIndex = 21;
			this.btnShowDetails.Text = "Show Details >>";
			this.btnShowDetails.Click += new System.EventHandler(this.btnShowDetails_Click);
			// 
			// frmError
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(602, 616);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnShowDetails,
																		  this.btnDontSend,
																		  this.btnSendError,
																		  this.chkAttach,
																		  this.lblSteps,
																		  this.lblSorry,
																		  this.linkNotepad,
																		  this.grpError,
																		  this.picYield,
																		  this.lblHeader,
																		  this.txtSteps,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmError";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Error";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmError_Closing);
			this.Load += new System.EventHandler(this.frmError_Load);
			this.grpError.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Heights 648 and 304 show or cut off the Details group. After applying bShow, the flag is
		/// set to its opposite, so alternate clicks switch views. Load passes false, giving 304
		/// high and flag true; the first click then shows 648 and sets the flag false.
		/// </summary>
		private void ShowDetails (bool bShow)
		{
			if (bShow)
			{
				this.Height = 648;
				this.CenterToScreen();
				btnShowDetails.Text = "Hide Details <<";
			}
			else
			{
				this.Height = 304;
				this.CenterToScreen();
				btnShowDetails.Text = "Show Details >>";
			}
			this.mbShowDetails = !bShow;
		}

		private void btnShowDetails_Click(object sender, System.EventArgs e)
		{
			this.ShowDetails(this.mbShowDetails);
		}

		/// <summary>
		/// Starts collapsed because mbShowDetails begins false.
		/// </summary>
		private void frmError_Load(object sender, System.EventArgs e)
		{
			this.ShowDetails(this.mbShowDetails);
		}
	}
}
