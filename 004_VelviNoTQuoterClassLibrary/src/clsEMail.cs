/*
 * Sends email messages and keeps a file-backed queue of them for background delivery. QueueEMail
 * copies a message's attachments into EMailDirectory and appends the message, HTML-encoded, to an
 * XML dataset (Email.xml). SendQueuedEMail then starts ProcessQueue through a delegate unless the
 * Service table names a live process. ProcessQueue records its process ID, sends the first queued
 * row with SendEmail, removes it, re-reads the file and repeats, writing progress to
 * EmailStatus.xml for MessagesRemaining and StatusMessage. SendEmail tries the CDO path
 * (System.Web.Mail) and the ActiveUp SMTP path in the order kept in the CDOPreferred setting, and
 * logs each successful send to an OleDb database when a path is set.
 */
using System;
using System.Data;
using System.Web.Mail;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using System.Management;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Web;
using ActiveUp.Mail.Common;
using ActiveUp.Mail.Smtp;
using log4net;

namespace VelviNo.T_QuoterClassLibrary
{
    /// <summary>
    /// The queue lives in Email.xml under EMailDirectory, not in memory, so several instances in
    /// one process share it and coordinate through the static moQueueLock. Instances made with the
    /// parameterless constructor have no database path, so their sends are not logged to the
    /// database.
    /// </summary>
    public class clsEMail
    {

        #region "Declarations"

        private const int LOG_DAYS = 30;
        private const string CLASS_NAME = "clsEMail";
        /// <summary>
        /// Filled only by ReadStatus from EmailStatus.xml; it is empty when no messages remain,
        /// otherwise text such as "2 Messages Remaining".
        /// </summary>
        private string msMessagesRemaining = "";
        /// <summary>
        /// Also set by ReadStatus: "Ready" when the status row is missing or shows zero messages,
        /// otherwise a line naming the recipient being sent to.
        /// </summary>
        private string msStatusMessage = "Ready";
        /// <summary>
        /// Collects the notes of every failed delivery attempt for one message. SendEmail clears it
        /// before sending and SendActiveMail clears it after any successful send. On final failure
        /// SendEmail puts recipient and server details in front and shows the whole text in a
        /// message box.
        /// </summary>
        private string msErrorMessages = "";
        /// <summary>
        /// Handed to DatabaseAccess.OpenConnection by LogMessage; while it is empty LogMessage
        /// returns without touching any database.
        /// </summary>
        private string msDatabasePath = "";
        /// <summary>
        /// Read by ProcessQueue after each message; when true the loop stops and ProcessQueue
        /// returns before clearing the Service row, deleting attachment folders or resetting the
        /// status file.
        /// </summary>
        private bool mbStopService = false;
        /// <summary>
        /// Number of extra attempts ReadDataSet and WriteDataSet make after the first one fails.
        /// With 10 retries and a pause of 1 to 3 seconds before each, a file that stays locked is
        /// given up on after 11 attempts and roughly 10 to 30 seconds of waiting.
        /// </summary>
        private const int RETRY_LIMIT = 10;
        /// <summary>
        /// Static, so one lock covers every instance in the process. QueueEMail and ProcessQueue
        /// hold it for each read, change and write of the queue file, so a message queued by the
        /// caller is not lost when the worker thread rewrites the file from its own copy. It does
        /// not coordinate with other processes.
        /// </summary>
        private static readonly object moQueueLock = new object();

        /// <summary>
        /// Matches ProcessQueue's signature, so StartServiceAsync can run it through BeginInvoke
        /// and GetResultsOnCallback can recover the delegate to call EndInvoke.
        /// </summary>
        public delegate string SendEmailDelegate();
        
        #endregion

        #region "Constructors /Destructors"

        /// <summary>
        /// The path is kept for LogMessage only; nothing is opened here.
        /// </summary>
        public clsEMail(string sDatabasePath)
        {
            msDatabasePath = sDatabasePath;
        }

        public clsEMail()
        {
        }

        #endregion

        #region "Properties"

        //EMail file
        public string EMailFile
        {
            // Creates the queue file with its empty schema on first use, so readers do not meet a
            // missing file. The path is rebuilt on each access from EMailDirectory, which also
            // creates the folder when needed.
            get 
            {
                string sFile = CommonUtilities.PathSlash(this.EMailDirectory) + "Email.xml";
                if (!CommonUtilities.FileExists (sFile))
                {
                    this.CreateDataset();
                }
                return sFile;
            }
        }

        //status file
        public string StatusFile
        {
            // Follows the same pattern as EMailFile: the status file is created with an empty
            // Status table when absent, and EMailDirectory makes the folder.
            get
            {
                string sFile = CommonUtilities.PathSlash(this.EMailDirectory) + "EmailStatus.xml";
                if (!CommonUtilities.FileExists(sFile))
                {
                    this.CreateStatusDataset();
                }
                return sFile;
            }
        }

        //email directory
        public string EMailDirectory
        {
            // The folder sits under the library's execution path and is created on demand.
            // Email.xml, EmailStatus.xml and the attachment folders made by QueueEMail all live
            // here.
            get
            {
                string sDir = CommonUtilities.ExecutionPathLibrary () + "EMail";
                if (!(System.IO.Directory.Exists (sDir)))
                {
                    System.IO.Directory.CreateDirectory (sDir);
                }
                return sDir;
            }
        }

        //messages remaining
        public string MessagesRemaining
        {
            get
            {
                // Re-reads EmailStatus.xml on each access, so the value shows what the worker
                // thread last wrote rather than a cached count.
                this.ReadStatus();
                return msMessagesRemaining;
            }
        }

        //secure authentication user name
        public String SecureEmail
        {
            get
            {
                // Read from the stored settings on each access rather than cached, so a value
                // changed in the SMTP server dialog is used on the next send attempt.
                return CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "SecureEmail");
            }
        }

        //secure authentication password
        public String SecurePassword
        {
            get
            {
                // The stored value passes through CommonUtilities.Decrypt before use and, like the
                // other settings, is fetched fresh each time.
                return CommonUtilities.Decrypt(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "SecurePassword"));
            }
        }

        //use secure authentication
        public Boolean UseSecureAuthentication
        {
            get
            {
                // Converted with CommonUtilities.cBool; when true, SendActiveMail logs in to the
                // configured server with SecureEmail and SecurePassword.
                return CommonUtilities.cBool(CommonUtilities.GetReg (CommonUtilities.CompanyName, CommonUtilities.ProgramName, "UseSecureAuthentication"));
            }
        }

        //smtp server
        public string SMTPServer
        {
            get
            {
                // Read on each access; SendActiveMail reads it again after ShowEmailConfig, so a
                // server entered in the dialog is picked up at once.
                return CommonUtilities.GetReg (CommonUtilities.CompanyName, CommonUtilities.ProgramName, "SMTPServer");
            }
        }

        //status message
        public string StatusMessage
        {
            get
            {
                // Like MessagesRemaining, this refreshes from the status file first; both values
                // are set by the same ReadStatus call.
                this.ReadStatus();
                return msStatusMessage;
            }
        }

        #endregion

        #region "Methods"

        //==============================================================================================
        //  Write the number of messages remaining to the status file
        //==============================================================================================
        private void WriteStatus (int iMessagesRemaining, string sEmail)
        {

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "WriteStatus"); }
            
            try
            {
                // ReadStatus also refreshes msMessagesRemaining and msStatusMessage as a side
                // effect. If the file cannot be read, the update is dropped silently.
                DataSet ds = this.ReadStatus();
                if (ds == null) { return; }
                
                // The status table holds at most one row: the first write after the file is
                // created adds it, and later writes overwrite it.
                if (ds.Tables["Status"].Rows.Count == 0)
                {
                    ds.Tables["Status"].Rows.Add(ds.Tables["Status"].NewRow());
                }
                ds.Tables["Status"].Rows[0]["MessagesRemaining"]= iMessagesRemaining;
                ds.Tables["Status"].Rows[0]["Email"] = sEmail;
                // Write failures fall into the empty catch, so a failed status update does not
                // stop queue processing.
                ds.WriteXml (this.StatusFile, System.Data.XmlWriteMode.WriteSchema);
            }
            catch
            {
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "WriteStatus"); }
        }

        //==============================================================================================
        //  Send the email message (queue it, launch the service, if running, do nothing)
        //==============================================================================================
        private string SendQueuedEMail(clsMessage oMessage)
        {
            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "SendQueuedEMail"); }
            
            // Any exception from queueing or starting the worker is reported in a message box
            // rather than thrown to the caller.
            try
            {
                //Queue the email
                if (this.QueueEMail (oMessage) && !(this.ServiceRunning))
                {
                    // The worker is started only when QueueEMail reported success and no live
                    // process is recorded in the Service table; StartServiceAsync checks
                    // ServiceRunning once more before launching.
                    this.StartServiceAsync();
                }
            }
            catch (Exception ex)
            {
                string sMsg = "EMail Failed for " + oMessage.RecipientEMail + ", " + ex.Message;
                if (Log.IsDebugEnabled) { Log.Debug (sMsg); }
                CommonUtilities.MessageBoxExclamation (sMsg,"EMail Failed");
            }
                                        
            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "SendQueuedEMail"); }
            // The same text is returned whether or not the message was queued; callers see
            // failures only through the message box or DisplayError.
            return "sent " + oMessage.RecipientEMail;
        }

        //==============================================================================================
        //  Create the email status dataset
        //==============================================================================================
        private void CreateStatusDataset()
        {
            // The file is written to the literal path rather than through StatusFile, because
            // StatusFile calls this method when the file is missing and going through it here
            // would re-enter the method.
            DataSet ds = new DataSet();

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "CreateStatusDataset"); }

            try
            {
                ds.DataSetName = "EMailStatus";
                ds.Tables.Add("Status");
                // ID auto-increments from 1. The reading and writing code only uses the first row,
                // so the ID plays no part in lookups.
                ds.Tables["Status"].Columns.Add("ID", System.Type.GetType ("System.Int32"));
                ds.Tables["Status"].Columns["ID"].AutoIncrement = true;
                ds.Tables["Status"].Columns["ID"].AutoIncrementSeed = 1;
                ds.Tables["Status"].Columns["ID"].AutoIncrementStep = 1;
                // Email holds the recipient currently being sent to, and MessagesRemaining holds
                // the count WriteStatus was given, which includes that message.
                ds.Tables["Status"].Columns.Add("Email", System.Type.GetType("System.String"));
                ds.Tables["Status"].Columns.Add("MessagesRemaining", System.Type.GetType ("System.Int32"));
                // Written under the name StatusFile reads.
                ds.WriteXml(CommonUtilities.PathSlash(this.EMailDirectory) + "EmailStatus.xml", System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "CreateStatusDataset");
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "CreateStatusDataset"); }
        }

        //==============================================================================================
        //  Create the email dataset
        //==============================================================================================
        private void CreateDataset()
        {
            // Builds the three-table schema that QueueEMail, ProcessQueue and ServiceRunning
            // expect. It is saved with the schema inline so later ReadXml calls recover column
            // types such as the Boolean receipt flags.
            DataSet ds = new DataSet();
            DataRow dr;
            
            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "CreateDataset"); }

            try
            {

                //Define the email portion					
                ds.DataSetName="EMail";
                // Message rows are handled in row order: ProcessQueue takes row 0 and QueueEMail
                // appends at the end, so the queue is first in, first out. String columns hold
                // HTML-encoded text.
                ds.Tables.Add("Message");
                ds.Tables["Message"].Columns.Add ("ID", System.Type.GetType ("System.Int32"));
                ds.Tables["Message"].Columns["ID"].AutoIncrement = true;
                ds.Tables["Message"].Columns["ID"].AutoIncrementSeed = 1;
                ds.Tables["Message"].Columns["ID"].AutoIncrementStep = 1;
                ds.Tables["Message"].Columns.Add("Attachments", System.Type.GetType ("System.String"));
                ds.Tables["Message"].Columns.Add ("AttachmentDirectory", System.Type.GetType ("System.String"));
                ds.Tables["Message"].Columns.Add("FooterText", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("FooterImagePath", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("MailMessage", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("SenderEMail", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("SenderName", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("RecipientEMail", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("RecipientName", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("Subject", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("CCEMail", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("CCName", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("BccEMail", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("BccName", System.Type.GetType("System.String"));
                ds.Tables["Message"].Columns.Add("ReadReceipt", System.Type.GetType("System.Boolean"));
                ds.Tables["Message"].Columns.Add("ReturnReceipt", System.Type.GetType("System.Boolean"));
                ds.Tables["Message"].Columns.Add("WebSite", System.Type.GetType("System.String"));

                //Define the service portion
                ds.Tables.Add("Service");
                ds.Tables["Service"].Columns.Add ("ID", System.Type.GetType ("System.Int32"));
                ds.Tables["Service"].Columns["ID"].AutoIncrement = true;
                ds.Tables["Service"].Columns["ID"].AutoIncrementSeed = 1;
                ds.Tables["Service"].Columns["ID"].AutoIncrementStep = 1;
                // Holds the ID of the process running ProcessQueue; ServiceRunning looks only at
                // row 0.
                ds.Tables["Service"].Columns.Add ("ProcessID", System.Type.GetType ("System.Int32"));

                //Configuration
                ds.Tables.Add("Config");
                ds.Tables["Config"].Columns.Add("ID", System.Type.GetType("System.Int32"));
                ds.Tables["Config"].Columns["ID"].AutoIncrement = true;
                ds.Tables["Config"].Columns["ID"].AutoIncrementSeed = 1;
                ds.Tables["Config"].Columns["ID"].AutoIncrementStep = 1;
                ds.Tables["Config"].Columns.Add("SMTPServer", System.Type.GetType ("System.String"));
                // The Config table starts with one row whose SMTPServer is empty.
                dr = ds.Tables["Config"].NewRow ();
                ds.Tables["Config"].Rows.Add (dr);
                ds.Tables["Config"].Rows[0]["SMTPServer"] = "";

                // Written to the literal path, not through EMailFile, because EMailFile calls
                // CreateDataset whenever the file is missing and going through it would re-enter
                // this method.
                ds.WriteXml (CommonUtilities.PathSlash (this.EMailDirectory) + "Email.xml", System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "CreateDataset");
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "CreateDataset"); }
        }

        //==============================================================================================
        //  Write the email dataset
        //==============================================================================================
        private void WriteDataSet(DataSet ds)
        {
            // Starts the write with the full RETRY_LIMIT; the overload below counts down on each
            // failure.
            this.WriteDataSet(ds, RETRY_LIMIT);
        }

        private void WriteDataSet(DataSet ds, int iRetries)
        {
            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "WriteDataSet"); }
            
            try
            {
                // Line breaks in the two long text fields are stored as the marker *RTN* so they
                // survive the XML round trip. CRLF is replaced before a bare newline, so "a\r\nb"
                // becomes "a*RTN*b" rather than "a\r*RTN*b". The rows are changed in place, so the
                // caller's dataset holds markers after this call.
                foreach (DataRow dr in ds.Tables["Message"].Rows)
                {
                    dr["FooterText"] = dr["FooterText"].ToString().Replace(CommonUtilities.crlf, "*RTN*");
                    dr["FooterText"] = dr["FooterText"].ToString().Replace("\n", "*RTN*");
                    dr["MailMessage"]= dr["MailMessage"].ToString().Replace(CommonUtilities.crlf,"*RTN*");
                    dr["MailMessage"]= dr["MailMessage"].ToString().Replace("\n","*RTN*");
                }
                // Written with the schema each time so the next ReadXml keeps column types. The
                // whole file is overwritten, which is why callers re-read and write under
                // moQueueLock.
                ds.WriteXml(this.EMailFile, System.Data.XmlWriteMode.WriteSchema);
            }
            catch
            {
                // Any write failure, such as the file being held by the other thread, is retried
                // after a random 1 to 3 second pause. When the retries run out the error is
                // thrown to the caller.
                if (iRetries <= 0)
                {
                    if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "WriteDataSet"); }
                    throw;
                }
                CommonUtilities.SleepRandom (1000,3000);
                // Recursion depth is bounded by iRetries: starting at 10, a failure in the call
                // made with 0 rethrows to the caller.
                this.WriteDataSet (ds, iRetries - 1);
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "WriteDataSet"); }
        }

        //==============================================================================================
        //  Save the fact that the message was sent to the database files
        //==============================================================================================
        private void LogMessage(clsMessage oMessage)
        {

            //Save into database
            string sql;
            // Both values start at the current time: dSendDate goes into the new log row, and
            // dPurge is moved back 180 days for the purge below.
            DateTime dSendDate = DateTime.Now;
            DateTime dPurge = DateTime.Now;
            string sMaintenanceFieldsInsert = "emdUpdateDate,emdCreateDate,emsMachineName,emsUpdateUser";

            if (Log.IsDebugEnabled) { Log.Push(CLASS_NAME, "LogMessage"); }

            try
            {
                //If there is no database path, don't log
                if (msDatabasePath.Length == 0)
                {
                    if (Log.IsDebugEnabled) { Log.Debug("msDatabasePath.Length == 0"); }
                    if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "LogMessage"); }
                    return;
                }
                
                string sMaintenanceValues;

                //Open connection
                OleDbConnection cn = DatabaseAccess.OpenConnection(msDatabasePath);
                // When OpenConnection returns no connection, the message is not logged and no
                // error is shown.
                if (cn != null)
                {
                    //Delete for over 6 months old on current database
                    dPurge = dPurge.AddDays(-180);
                    // The purge runs before each insert, so the log keeps only about the last 180
                    // days; a row sent 181 days ago is removed by the next logged send.
                    sql = "DELETE emdSendDate FROM EMailLog " +
                        "WHERE emdSendDate < #" + DatabaseAccess.DatabaseDate(dPurge) + "#";
                    OleDbCommand cmdLocalIns = new OleDbCommand(sql, cn);
                    cmdLocalIns.ExecuteNonQuery();

                    //Insert
                    sMaintenanceValues = DatabaseAccess.GetMaintenanceValues("emdUpdateDate,emdCreateDate") + ",";
                    // The maintenance values are joined in the order sMaintenanceFieldsInsert
                    // lists the columns: update date and create date, then machine name, then
                    // update user.
                    sMaintenanceValues = sMaintenanceValues + DatabaseAccess.GetMaintenanceValues("emsMachineName") + ",";
                    sMaintenanceValues = sMaintenanceValues + DatabaseAccess.GetMaintenanceValues("emsUpdateUser");
                    // The send date is embedded as a #date time# literal built from the short date
                    // and time strings, while From, To and Subject go in as ? parameters.
                    sql = "INSERT INTO EMailLog (emsFrom,emsTo,emsSubject,emdSendDate, " + sMaintenanceFieldsInsert + ") VALUES (?,?,?,#" +
                            dSendDate.ToShortDateString () + " " +
                            dSendDate.ToShortTimeString () + "#, " + sMaintenanceValues + ")";
                    cmdLocalIns = new OleDbCommand(sql, cn);
                    // OleDb binds ? markers by position, not by name, so these three AddWithValue
                    // calls must stay in the order From, To, Subject. Each value is cut to its
                    // first 50 characters by Left, and null becomes an empty string.
                    cmdLocalIns.Parameters.AddWithValue("@From", CommonUtilities.Left (oMessage.SenderEMail ?? "",50));
                    cmdLocalIns.Parameters.AddWithValue("@To", CommonUtilities.Left (oMessage.RecipientEMail ?? "",50));
                    cmdLocalIns.Parameters.AddWithValue("@Subject", CommonUtilities.Left (oMessage.Subject ?? "",50));
                    cmdLocalIns.ExecuteNonQuery();

                    cn.Close();

                    clsSemaphore.UpdateSemaphoreFlag ("EmailLog", false);
                }
            }
            catch (Exception ex)
            {
                // Logging failures are shown through DisplayError and not rethrown, so a message
                // that went out still counts as sent.
                CommonUtilities.DisplayError(ex, CLASS_NAME, "LogMessage");
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "LogMessage"); }
        }

        //==============================================================================================
        //  Read the dataset for status
        //==============================================================================================
        private DataSet ReadStatus()
        {
            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "ReadStatus"); }

            try
            {
                // A fresh dataset is read on each call, so the result matches the file as the
                // worker last wrote it.
                DataSet ds = new DataSet();
                ds.ReadXml (this.StatusFile, XmlReadMode.Auto);
                // An empty status table and a stored count of zero both mean idle: no
                // remaining-count text, and "Ready".
                if (ds.Tables["Status"].Rows.Count == 0)
                {
                    this.msMessagesRemaining = "";
                    this.msStatusMessage = "Ready";
                }
                else
                {
                    // For example, a stored count of 1 gives "1 Message Remaining" and a count of
                    // 3 gives "3 Messages Remaining"; in both cases the status message names the
                    // address in row 0.
                    int iMessages = CommonUtilities.cInt32(ds.Tables["Status"].Rows[0]["MessagesRemaining"]);
                    if (iMessages == 0)
                    {
                        this.msMessagesRemaining = "";
                        this.msStatusMessage = "Ready";
                    }
                    else if (iMessages == 1)
                    {
                        this.msMessagesRemaining = iMessages.ToString() + " Message Remaining";
                        this.msStatusMessage = "Background sending EMail message to " + ds.Tables["Status"].Rows[0]["EMail"].ToString();
                    }
                    else
                    {
                        this.msMessagesRemaining = iMessages.ToString() + " Messages Remaining";
                        this.msStatusMessage = "Background sending EMail message to " + ds.Tables["Status"].Rows[0]["EMail"].ToString();
                    }
                    if (Log.IsDebugEnabled) { Log.Debug("Update Status:  " + this.msMessagesRemaining); }
                    if (Log.IsDebugEnabled) { Log.Debug("Update Status:  " + this.msStatusMessage); }
                }
                if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ReadStatus"); }
                return ds;
            }
            catch
            {
                // Any failure, such as an unreadable file, yields null, and WriteStatus then skips
                // its update.
                return null;
            }
        }

        //==============================================================================================
        //  Read the email dataset
        //==============================================================================================
        private DataSet ReadDataSet()
        {
            // Starts the read with the full RETRY_LIMIT; WriteDataSet follows the same pattern for
            // writes.
            return this.ReadDataSet(RETRY_LIMIT);
        }

        private DataSet ReadDataSet(int iRetries)
        {
            DataSet ds;

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "ReadDataSet"); }

            try 
            {
                ds = new DataSet();
                // Auto mode uses the inline schema written by CreateDataset and WriteDataSet, so
                // typed columns come back typed.
                ds.ReadXml (this.EMailFile, System.Data.XmlReadMode.Auto);
                
                // Reverses WriteDataSet's encoding: each *RTN* marker becomes CRLF, so a bare
                // newline that was stored comes back as CRLF.
                foreach (DataRow dr in ds.Tables["Message"].Rows)
                {
                    //Replace embedded carriage returns           
                    dr["FooterText"] = dr["FooterText"].ToString().Replace("*RTN*", CommonUtilities.crlf);
                    dr["MailMessage"] = dr["MailMessage"].ToString().Replace("*RTN*", CommonUtilities.crlf);
                }

                if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ReadDataSet"); }
                return ds;
            }
            catch
            {
                // Read failures are retried the same way as writes: a random 1 to 3 second wait,
                // then a limited recursive retry. When the retries run out this returns null.
                if (iRetries <= 0)
                {
                    // With the retries used up, null is returned rather than an exception;
                    // ServiceRunning checks for this null.
                    return null;
                }
                CommonUtilities.SleepRandom(1000, 3000);
                ds = this.ReadDataSet(iRetries - 1);
                return ds;
            }
        }

        //==============================================================================================
        //  Send the email through CDO
        //==============================================================================================
        private bool SendCDOEmail(clsMessage oMessage)
        {
            // The comma is the separator of the attachment list that QueueEMail builds.
            char[] sDelimit = new char[] { ',' };
            // Starts true and is cleared only by the catch, so any exception while building or
            // sending marks the attempt as failed.
            bool bSentEmail = true;
            string sURL = "";
            string sBody = "";

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "SendCDOEmail"); }

            try
            {
                //Build message
                MailMessage mailObj = new MailMessage();
                // The message is sent as HTML; To, From and Subject come straight from oMessage,
                // and Cc and Bcc are set only when they are non-empty.
                mailObj.To = oMessage.RecipientEMail;
                mailObj.From = oMessage.SenderEMail;
                mailObj.Subject = oMessage.Subject;
                mailObj.BodyFormat = System.Web.Mail.MailFormat.Html;
                if (oMessage.CCEMail.Length > 0)
                {
                    mailObj.Cc = oMessage.CCEMail;
                }
                if (oMessage.BccEMail.Length > 0)
                {
                    mailObj.Bcc = oMessage.BccEMail;
                }
                //Send attachments
                if (oMessage.Attachments.Length > 0)
                {
                    string[] saAttachments;
                    // Each comma-separated path becomes a MailAttachment; here, unlike in
                    // SendActiveMail, the paths are not checked for existence first.
                    saAttachments = oMessage.Attachments.Split(sDelimit);
                    foreach (string sFile in saAttachments)
                    {
                        string sAttachment = sFile;
                        MailAttachment mailAttachObj = new MailAttachment(sAttachment);
                        mailObj.Attachments.Add(mailAttachObj);
                    }
                }
                if (oMessage.WebSite.Length > 0)
                {
                    // The web link line is added only when WebSite is set; otherwise sURL stays
                    // empty and the footer leaves it out.
                    sURL = "Visit us on the web at <a href=\"" + oMessage.WebSite + "\">" + oMessage.WebSite + "</a>";
                }
                // Footer layout: two breaks and a rule, the footer text with CRLF turned into
                // <BR>, a mailto link for the sender, the optional web link, and a right-aligned
                // line linking to a PDF reader download.
                sBody = "<BR><BR><HR><BR>" + oMessage.FooterText.Replace (CommonUtilities.crlf, "<BR>") + "<a href=\"mailto:" + oMessage.SenderEMail + "\">" + oMessage.SenderEMail + "</a><br>" + 
                    sURL + "<BR><div align=right><h5><a href='http://www.adobe.com/'>Get Adobe Acrobat Reader to view PDF files</a><h5></div>";
                
                //HTML formated message
                mailObj.Body = oMessage.MailMessage.Replace (CommonUtilities.crlf, "<BR>") + sBody;

                //Default the SMTP Server to the local SMTP server, and send it
                SmtpMail.SmtpServer = "";
                // The message is logged only if Send returns normally; any exception from building
                // or sending skips LogMessage.
                SmtpMail.Send(mailObj);

                this.LogMessage(oMessage);
            }
            catch
            {
                // Appends a 40-character dashed separator and a note of this attempt to
                // msErrorMessages; the exception text itself is not recorded.
                msErrorMessages = msErrorMessages + CommonUtilities.charString(40, "-") + CommonUtilities.crlf;
                msErrorMessages += "Tried to send using CDO (local SMTP Server)";
                bSentEmail = false;
            }
            
            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "SendCDOEmail"); }
            return bSentEmail;
        }

        //==============================================================================================
        //  Send the email through ActiveMail
        //==============================================================================================
        private bool SendActiveMail(clsMessage oMessage)
        {
            char[] sDelimit = new char[] { ',' };
            // Stays false until one of the send attempts below succeeds, and only then is the
            // message logged.
            bool bSentEmail = false;
            // Set when an SMTP exception message starts with "NO SUCH HOST" (compared in upper
            // case); it picks between the "server invalid" and "recipient invalid" summaries.
            bool bInvalidHost = false;
            string sURL = "";
            string sBody = "";
            string sImageURL = "";
            ActiveUp.Mail.Common.Message oMessageObj = null;

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "SendActiveMail"); }

            try
            {
                //Build message
                if (Log.IsDebugEnabled) { Log.Debug("Build the message"); }
                // Built separately from From because it is also the address that return and read
                // receipts are sent to.
                Address oSenderAddress = new Address (oMessage.SenderEMail);
                oMessageObj = new ActiveUp.Mail.Common.Message();
                oMessageObj.Subject= oMessage.Subject;
                oMessageObj.From = new Address (oMessage.SenderEMail, oMessage.SenderName);
                oMessageObj.To.Add (oMessage.RecipientEMail, oMessage.RecipientName);
                if (oMessage.CCEMail.Length > 0)
                {
                    oMessageObj.Cc.Add(oMessage.CCEMail, oMessage.CCName);
                }
                if (oMessage.BccEMail.Length > 0)
                {
                    oMessageObj.Bcc.Add (oMessage.BccEMail, oMessage.BccName);
                }
                //Add the return receipt notification
                if (oMessage.ReturnReceipt == true)
                {                    
                    oMessageObj.ReturnReceipt = oSenderAddress;
                }
                //Add the read receipt notification
                if (oMessage.ReadReceipt == true)
                {                    
                    oMessageObj.ConfirmRead = oSenderAddress;
                }
                // The footer image is embedded only when the path is set and the file exists;
                // otherwise sImageURL stays empty and the footer has no image.
                if (oMessage.FooterImagePath.Length > 0 && System.IO.File.Exists (oMessage.FooterImagePath))
                {
                    //Embed the footer image
                    MimePart part = new MimePart(oMessage.FooterImagePath, true);
                    oMessageObj.EmbeddedObjects.Add(part);
                    // The content ID is stripped of its angle brackets to form a cid: reference,
                    // so the HTML footer shows the embedded image inline; for example an ID
                    // written "<part1>" becomes src="cid:part1".
                    sImageURL = "<img src=\"cid:" + part.ContentId.Replace("<","").Replace(">","") + "\">";
                }
                //Send attachments
                if (oMessage.Attachments.Length > 0)
                {
                    string[] saAttachments;
                    saAttachments = oMessage.Attachments.Split (sDelimit);
                    // Attachments that no longer exist are skipped rather than failing the
                    // message.
                    foreach (string sAttachment in saAttachments)
                    {
                        if (System.IO.File.Exists (sAttachment))
                        {
                            MimePart part = new MimePart (sAttachment, false);
                            oMessageObj.Attachments.Add (part);
                        }
                    }
                }
                if (oMessage.WebSite.Length > 0)
                {
                    sURL = "Visit us on the web at <a href=\"" + oMessage.WebSite + "\">" + oMessage.WebSite + "</a>";
                }
                //Plain text body
                oMessageObj.BodyText.Text = oMessage.MailMessage + CommonUtilities.crlf + CommonUtilities.crlf + CommonUtilities.charString (30,"-") + CommonUtilities.crlf + oMessage.FooterText + CommonUtilities.crlf + 
                    oMessage.SenderEMail + CommonUtilities.crlf + "Visit us on the web at " + oMessage.WebSite; 
                
                //HTML formatted email
                sBody = "<BR><BR><HR><BR><Table Border=0><tr><td>" + sImageURL + "&nbsp;&nbsp;&nbsp;</td><td>" + oMessage.FooterText.Replace (CommonUtilities.crlf, "<BR>") + "<a href=\"mailto:" + oMessage.SenderEMail + "\">" + 
                    oMessage.SenderEMail + "</a><br>" + sURL + "</td></tr></table><BR><HR><BR><div align=right><h5><a href='http://www.adobe.com/'>Get Adobe Acrobat Reader to view PDF files</a><h5></div>";
                // The message carries both the plain-text body above and this HTML body; the HTML
                // version places the footer in a two-cell table with the image on the left.
                oMessageObj.BodyHtml.Text = oMessage.MailMessage.Replace (CommonUtilities.crlf, "<BR>") + sBody;

                new ActiveUp.Mail.Smtp.SmtpClient();
            }
            catch (Exception ex)
            {
                // A failure while building the message ends the method at once with false, before
                // any send is tried.
                CommonUtilities.DisplayError(ex, CLASS_NAME, "SendActiveMail (Build the message)");
                if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "SendActiveMail"); }
                return false;
            }

            //Try direct send
            try
            {
                // First attempt, through the library's static Send and made before any configured
                // server is consulted. On success the notes from earlier attempts are cleared.
                ActiveUp.Mail.Smtp.SmtpClient.Send (oMessageObj);
                if (Log.IsDebugEnabled) { Log.Debug("Direct send successfull"); }
                bSentEmail = true;
                this.msErrorMessages = "";
            }
            catch (Exception ex)
            {
                // Each failed attempt appends a dashed separator, a label and the exception text,
                // so the final error text lists the attempts in the order they were made.
                this.msErrorMessages = this.msErrorMessages + CommonUtilities.charString (40,"-") + CommonUtilities.crlf;
                this.msErrorMessages = this.msErrorMessages + "Tried direct send" + CommonUtilities.crlf;
                this.msErrorMessages = this.msErrorMessages + ex.Message + CommonUtilities.crlf;

                //It failed.  If an SMTP server is specified, try it
                if (this.SMTPServer.Length > 0)
                {
                    // Second attempt, against the stored SMTP server; its failure leads to the
                    // server dialog and one retry below.
                    if (Log.IsDebugEnabled) { Log.Debug("SMTP Server Already Specified, try it"); }

                    //Block try
                    try
                    {
                        //Secure
                        if (this.UseSecureAuthentication == true)
                        {
                            if (Log.IsDebugEnabled) { Log.Debug ("UseSecureAuthentication"); }
                            //Try CramMd5
                            try
                            {
                                if (Log.IsDebugEnabled) { Log.Debug ("Try SaslMechanism.CramMd5"); }
                                // CRAM-MD5 is tried first; any exception from it leads to a second
                                // try with the LOGIN mechanism and the same credentials, and only
                                // an exception from that try reaches the outer catch.
                                oMessageObj.Send(this.SMTPServer, this.SecureEmail, this.SecurePassword, ActiveUp.Mail.Common.SaslMechanism.CramMd5);
                                if (Log.IsDebugEnabled) { Log.Debug ("SaslMechanism.CramMd5 Successfull"); }
                            }
                            catch
                            {
                                //Fail, try Login
                                if (Log.IsDebugEnabled) { Log.Debug ("Try SaslMechanism.Login (Base64)"); }
                                oMessageObj.Send(this.SMTPServer, this.SecureEmail, this.SecurePassword, ActiveUp.Mail.Common.SaslMechanism.Login);
                                if (Log.IsDebugEnabled) { Log.Debug ("SaslMechanism.Login (Base64) Successfull"); }
                            }
                        }
                        //Choose normal
                        else
                        {
                            if (Log.IsDebugEnabled) { Log.Debug ("Do not UseSecureAuthentication"); }
                            // Without secure authentication the message is sent to the server with
                            // no credentials.
                            oMessageObj.Send(this.SMTPServer); 
                        }

                        if (Log.IsDebugEnabled) { Log.Debug ("SMTP send successfull"); }
                        bSentEmail = true;
                        this.msErrorMessages = "";
                    }
                    catch (Exception ex1)
                    {
                        if (Log.IsDebugEnabled) { Log.Debug ("The SMTP Server is not valid"); }
                        // An exception text beginning "NO SUCH HOST", in any letter case, marks
                        // the server as invalid.
                        if (ex1.Message.ToUpper().StartsWith ("NO SUCH HOST"))
                        {
                            if (Log.IsDebugEnabled) { Log.Debug ("NO SUCH HOST"); }
                            bInvalidHost = true;
                        }
                        this.msErrorMessages = this.msErrorMessages + CommonUtilities.charString (40,"-") + CommonUtilities.crlf;
                        this.msErrorMessages = this.msErrorMessages + "Tried SMTP send with " + this.SMTPServer + CommonUtilities.crlf;
                        this.msErrorMessages = this.msErrorMessages + ex1.Message + CommonUtilities.crlf;

                        //Try to get a new SMTP server
                        ShowEmailConfig("Please verify your outgoing mail server (SMTP Server)");

                        //Send again
                        if (this.SMTPServer.Length > 0)
                        {
                            // SMTPServer is read again after the modal dialog closes, so a server
                            // typed there is used for this single retry; there is no further loop.
                            if (Log.IsDebugEnabled) { Log.Debug ("Try to send with the newly specified SMTP Server"); }
                            try
                            {
                                //Secure
                                if (this.UseSecureAuthentication == true)
                                {
                                    if (Log.IsDebugEnabled) { Log.Debug ("UseSecureAuthentication"); }
                                    //Try CramMd5
                                    try
                                    {
                                        if (Log.IsDebugEnabled) { Log.Debug ("Try SaslMechanism.CramMd5"); }
                                        oMessageObj.Send(this.SMTPServer, this.SecureEmail, this.SecurePassword, ActiveUp.Mail.Common.SaslMechanism.CramMd5);
                                        if (Log.IsDebugEnabled) { Log.Debug ("SaslMechanism.CramMd5 Successfull"); }
                                    }
                                    catch
                                    {
                                        //Fail, try Login
                        if (Log.IsDebugEnabled) { Log.Debug ("Try SaslMechanism.Login (Base64)"); }
                                        oMessageObj.Send(this.SMTPServer, this.SecureEmail, this.SecurePassword, ActiveUp.Mail.Common.SaslMechanism.Login);
                        if (Log.IsDebugEnabled) { Log.Debug ("SaslMechanism.Login (Base64) Successfull"); }
                                    }
                                }
                                //Choose normal
                                else
                                {
                                    if (Log.IsDebugEnabled) { Log.Debug ("Do not UseSecureAuthentication"); }
                                    oMessageObj.Send(this.SMTPServer); 
                                }
                                if (Log.IsDebugEnabled) { Log.Debug ("SMTP send successfull"); }
                                bSentEmail = true;
                                this.msErrorMessages = "";
                            }
                            catch (Exception ex2)
                            {
                                //Check for bad SMTP server
                                if (ex2.Message.ToUpper().StartsWith ("NO SUCH HOST"))
                                {
                                    if (Log.IsDebugEnabled) { Log.Debug ("NO SUCH HOST"); }
                                    bInvalidHost = true;
                                }
                                else
                                {
                                    bInvalidHost = false;
                                }
                                this.msErrorMessages = this.msErrorMessages + CommonUtilities.charString (40,"-") + CommonUtilities.crlf;
                                this.msErrorMessages = this.msErrorMessages + "Tried SMTP send with " + this.SMTPServer + CommonUtilities.crlf;
                                this.msErrorMessages = this.msErrorMessages + ex2.Message + CommonUtilities.crlf;
                                // The summary line is put in front of the collected notes. For
                                // example, a retry that fails with "No such host is known" gives
                                // "The SMTP Server you have specified is invalid.  Email not
                                // sent." followed by the notes; any other error is reported as an
                                // invalid recipient address.
                                if (bInvalidHost == true)
                                {
                                    this.msErrorMessages = "The SMTP Server you have specified is invalid.  Email not sent." + CommonUtilities.crlf + msErrorMessages;
                                }
                                else
                                {
                                    this.msErrorMessages = "The specified recipient Email address is invalid.  Email not sent." + CommonUtilities.crlf + msErrorMessages;
                                }
                            }
                        }
                        else
                        {
                            // If the dialog was closed with no server set, this note goes in front
                            // of the collected notes, with no line break between them, and the
                            // method returns false.
                            this.msErrorMessages = "SMTP Server not specified, EMail not sent" + this.msErrorMessages;
                            if (Log.IsDebugEnabled) { Log.Debug ("No SMTP Server Specified"); }
                            bSentEmail = false;
                        }
                    }
                }
                else
                {
                    // Path taken when direct send failed and no server was stored: the user is
                    // asked for one first, and the attempt below mirrors the retry branch above.
                    if (Log.IsDebugEnabled) { Log.Debug ("Enter new SMTP Server"); }

                    //If no SMTP Server is specified, ask for one
                    ShowEmailConfig ("Please specify your outgoing mail server (SMTP Server)");

                    // An empty server after the dialog means none was given, and the message is
                    // reported as not sent.
                    if (this.SMTPServer.Length > 0)
                    {
                        //Block try
                        try
                        {
                            //Secure
                            if (this.UseSecureAuthentication == true)
                            {
                                if (Log.IsDebugEnabled) { Log.Debug ("UseSecureAuthentication"); }
                                //Try CramMd5
                                try
                                {
                                    if (Log.IsDebugEnabled) { Log.Debug ("Try SaslMechanism.CramMd5"); }
                                    oMessageObj.Send(this.SMTPServer, this.SecureEmail, this.SecurePassword, ActiveUp.Mail.Common.SaslMechanism.CramMd5);
                                    if (Log.IsDebugEnabled) { Log.Debug ("SaslMechanism.CramMd5 Successfull"); }
                                }
                                catch
                                {
                                    //Fail, try Login
                                    if (Log.IsDebugEnabled) { Log.Debug ("Try SaslMechanism.Login (Base64)"); }
                                    oMessageObj.Send(this.SMTPServer, this.SecureEmail, this.SecurePassword, ActiveUp.Mail.Common.SaslMechanism.Login);
                        if (Log.IsDebugEnabled) { Log.Debug ("SaslMechanism.Login (Base64) Successfull"); }
                                }
                            }
                            //Choose normal
                            else
                            {
                                if (Log.IsDebugEnabled) { Log.Debug ("Do not UseSecureAuthentication"); }
                                oMessageObj.Send(this.SMTPServer); 
                            }
                            if (Log.IsDebugEnabled) { Log.Debug ("SMTP Send Successfull"); }
                            bSentEmail = true;
                            this.msErrorMessages = "";
                        }
                        catch (Exception ex2)
                        {
                            //Check for bad SMTP server
                            if (ex2.Message.ToUpper().StartsWith ("NO SUCH HOST"))
                            {
                                if (Log.IsDebugEnabled) { Log.Debug ("NO SUCH HOST"); }
                                bInvalidHost = true;
                            }
                            else
                            {
                                bInvalidHost = false;
                            }
                            this.msErrorMessages = this.msErrorMessages + CommonUtilities.charString (40,"-") + CommonUtilities.crlf;
                            this.msErrorMessages = this.msErrorMessages + "Tried SMTP send with " + this.SMTPServer + CommonUtilities.crlf;
                            this.msErrorMessages = this.msErrorMessages + ex2.Message + CommonUtilities.crlf;
                            if (bInvalidHost == true)
                            {
                                this.msErrorMessages = "The SMTP Server you have specified is invalid.  Email not sent." + CommonUtilities.crlf + msErrorMessages;
                            }
                            else
                            {
                                this.msErrorMessages = "The specified recipient Email address is invalid.  Email not sent." + CommonUtilities.crlf + msErrorMessages;
                            }
                        }
                    }
                    else
                    {
                        if (Log.IsDebugEnabled) { Log.Debug ("No SMTP Specified"); }
                        this.msErrorMessages = "SMTP Server not specified, EMail not sent" + this.msErrorMessages;
                        bSentEmail = false;
                    }
                }
            }

            // Database logging happens here, once, for whichever ActiveUp path succeeded.
            if (bSentEmail == true)
            {
                this.LogMessage(oMessage);
            }
                                                            
            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "SendActiveMail"); }
            return bSentEmail;
        }

        //==============================================================================================
        //  Add email to queue
        //==============================================================================================
        public bool QueueEMail(clsMessage oMessage)
        {
            // sToDir is the per-message folder that attachments are copied into, and
            // sNewAttachments collects the copied paths joined by commas.
            string[] sAttachments;
            char[] sDelimit = new char[] { ',' };
            string sToDir = "";
            string sToFile = "";
            string sNewAttachments = "";
            DataSet ds;
            DataRow dr = null;
            bool bResult=true;

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "QueueEMail"); }

            try
            {
                //Create a directory for the attachments
                if (oMessage.Attachments.Length > 0)
                {
                    // The queued row refers to copies in a folder under EMailDirectory made by
                    // CommonUtilities.TempDirectory, not to the caller's original files, which may
                    // change or be deleted before the worker sends the message.
                    sToDir = CommonUtilities.TempDirectory (this.EMailDirectory);
                    System.IO.Directory.CreateDirectory (sToDir);

                    //Copy each attachment to the new directory
                    sAttachments = oMessage.Attachments.Split (sDelimit);
                    foreach (string s in sAttachments)
                    {
                        // Paths that do not exist are dropped silently; for example
                        // "a.pdf,gone.doc,b.pdf" with gone.doc absent queues only the copies of
                        // a.pdf and b.pdf.
                        if (System.IO.File.Exists (s))
                        {
                            sToFile = CommonUtilities.PathSlash (sToDir) + CommonUtilities.ExtractFileName (s);
                            // The overwrite flag is true, so an attachment whose file name matches
                            // one already copied into the folder replaces it.
                            System.IO.File.Copy (s, sToFile, true);
                            sNewAttachments = sNewAttachments + sToFile + ",";
                        }
                    }
                    // The loop leaves a comma after each path, and TakeOffEnd is given that comma
                    // to take off the end of the list.
                    sNewAttachments = CommonUtilities.TakeOffEnd (sNewAttachments,",");
                }

                //Add the message
                lock (moQueueLock)
                {
                    // The read, append and write all happen inside the lock, so the worker's
                    // rewrites of the file cannot drop this row, and this write cannot drop the
                    // worker's changes.
                    ds = this.ReadDataSet();
                    dr = ds.Tables["Message"].NewRow();
                    dr["Attachments"]= System.Web.HttpUtility.HtmlEncode (sNewAttachments);
                    dr["AttachmentDirectory"]= System.Web.HttpUtility.HtmlEncode (sToDir);
                    dr["FooterText"]= System.Web.HttpUtility.HtmlEncode (oMessage.FooterText);
                    dr["FooterImagePath"]= System.Web.HttpUtility.HtmlEncode (oMessage.FooterImagePath);
                    dr["MailMessage"]= System.Web.HttpUtility.HtmlEncode (oMessage.MailMessage);
                    dr["SenderEMail"]= System.Web.HttpUtility.HtmlEncode (oMessage.SenderEMail);
                    dr["SenderName"]= System.Web.HttpUtility.HtmlEncode (oMessage.SenderName);
                    dr["RecipientEMail"]= System.Web.HttpUtility.HtmlEncode (oMessage.RecipientEMail);
                    dr["RecipientName"]= System.Web.HttpUtility.HtmlEncode (oMessage.RecipientName);
                    dr["Subject"]= System.Web.HttpUtility.HtmlEncode (oMessage.Subject);
                    dr["CCEMail"]= System.Web.HttpUtility.HtmlEncode (oMessage.CCEMail);
                    dr["CCName"]= System.Web.HttpUtility.HtmlEncode (oMessage.CCName);
                    dr["BCCEMail"]= System.Web.HttpUtility.HtmlEncode (oMessage.BccEMail);
                    dr["BCCName"]= System.Web.HttpUtility.HtmlEncode (oMessage.BccName);
                    dr["WebSite"]= System.Web.HttpUtility.HtmlEncode (oMessage.WebSite);
                    dr["ReturnReceipt"]= oMessage.ReturnReceipt;
                    dr["ReadReceipt"]= oMessage.ReadReceipt;
                    ds.Tables["Message"].Rows.Add (dr);
                    // WriteDataSet throws if the write does not succeed, so a true result means the
                    // row is on disk.
                    this.WriteDataSet(ds);
                }
                // Reached only when WriteDataSet returned, so true means the message is in the
                // file.
                bResult = true;
            }
            catch (Exception ex)
            {
                // Any failure, including one while copying attachments, is shown through
                // DisplayError and returned as false; in that case no row is written.
                CommonUtilities.DisplayError(ex, CLASS_NAME, "QueueEmail");
                bResult = false;
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "QueueEMail"); }

            return bResult;
        }

        //==============================================================================================
        //  Show the email configuration so the user can specify his SMTP server
        //==============================================================================================
        public void ShowEmailConfig(string sTitleCaption)
        {
            // The dialog is modal, so the caller waits until the user closes it; SendActiveMail
            // then reads the settings properties again to pick up any change.
            frmSMTPServer frmSMTPServer = new frmSMTPServer(sTitleCaption);

            //Show
            frmSMTPServer.BringToFront ();
            frmSMTPServer.ShowDialog();
        }

        //==============================================================================================
        //  Ensure an internet connection is available
        //==============================================================================================
        private bool EnsureConnection()
        {
            // The warning text names the program three times and is shown only when the check
            // below fails.
            string sMessage = CommonUtilities.ProgramName + " cannot connect to the internet.\n" +
                "Firewalls such as ZoneAlarm, McAfee, Norton, or the Windows XP firewall may be blocking " + CommonUtilities.ProgramName + " from accessing the internet." +
                "  Please ensure your firewall allows " + CommonUtilities.ProgramName + " to access the internet.\n";
            // The false argument is passed through to CheckInternetConnection. When the check
            // fails the user sees the warning, and SendEmail returns false without trying any
            // send.
            if (!CommonUtilities.CheckInternetConnection (false))
            {
                CommonUtilities.MessageBoxOk (sMessage,"Cannot connect");
                return false;
            }
            return true;
        }

        //==============================================================================================
        //  Send the email
        //==============================================================================================
        public bool SendEmail(clsMessage oMessage)
        {
            string sErrorMessage;
            // Starts true and is set false only when both delivery paths fail or an exception
            // reaches the catch.
            bool bResult = true;

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "SendEmail"); }

            try
            {
                //Test internet connection
                if (!(this.EnsureConnection()))
                {
                    return false;
                }

                // Only the exact string "true" puts CDO first; any other value, including a
                // missing setting, starts with ActiveUp.
                string sCDOPreferred = CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "CDOPreferred");
                // Cleared for each message, so the error text shown at the end covers only this
                // message's attempts.
                msErrorMessages = "";

                //If CDO is used, try it first
                if (sCDOPreferred == "true")
                {
                    if (Log.IsDebugEnabled) { Log.Debug("sCDOPreferred== \"true\""); }
                    
                    //Try SentCDOEmail
                    if (!(SendCDOEmail(oMessage)))
                    {
                        // The preference is switched to "false" as soon as CDO fails, before the
                        // ActiveUp attempt, so later messages start with ActiveUp whether or not
                        // this fallback works.
                        CommonUtilities.SaveReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "CDOPreferred", "false");

                        if (!(SendActiveMail(oMessage)))
                        {
                            bResult = false;
                            // Header lines naming the server and both addresses go in front of the
                            // collected attempt notes, and the combined text is shown to the user.
                            sErrorMessage = "SMTP Server:  " + this.SMTPServer + CommonUtilities.crlf;
                            sErrorMessage = sErrorMessage + "From Email Address: " + oMessage.SenderEMail + CommonUtilities.crlf;
                            sErrorMessage = sErrorMessage + "To Email Address:  " + oMessage.RecipientEMail + CommonUtilities.crlf;
                            msErrorMessages = sErrorMessage + msErrorMessages;
                            if (Log.IsDebugEnabled) { Log.Debug(msErrorMessages); }

                            CommonUtilities.MessageBoxExclamation(msErrorMessages, "Email Error");

                        }
                        else
                        {
                            if (Log.IsDebugEnabled) { Log.Debug("SendActiveMail(oMessage) == true"); }
                        }
                    }
                    else
                    {
                        if (Log.IsDebugEnabled) { Log.Debug("SendCDOEmail(oMessage) == true"); }
                    }
                }
                else
                {
                    if (Log.IsDebugEnabled) { Log.Debug("sCDOPreferred== \"false\""); }
                    
                    //Try SentActiveEmail
                    if (!(this.SendActiveMail(oMessage)))
                    {
                        // Here the fallback order is reversed; when CDO succeeds after ActiveUp
                        // failed, the preference is set to "true" for later messages.
                        if (!(this.SendCDOEmail(oMessage)))
                        {
                            bResult = false;
                            sErrorMessage = "SMTP Server:  " + this.SMTPServer + CommonUtilities.crlf;
                            sErrorMessage = sErrorMessage + "From Email Address: " + oMessage.SenderEMail + CommonUtilities.crlf;
                            sErrorMessage = sErrorMessage + "To Email Address:  " + oMessage.RecipientEMail + CommonUtilities.crlf;
                            msErrorMessages = sErrorMessage + msErrorMessages;
                            if (Log.IsDebugEnabled) { Log.Debug(msErrorMessages); }
                            CommonUtilities.MessageBoxExclamation(msErrorMessages, "Email Error");
                        }
                        else
                        {
                            if (Log.IsDebugEnabled) { Log.Debug("SendCDOEmail(oMessage) == true"); }
                            CommonUtilities.SaveReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "CDOPreferred", "true");
                        }
                    }
                    else
                    {
                        if (Log.IsDebugEnabled) { Log.Debug("SendActiveMail(oMessage) == true"); }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are shown through DisplayError and returned as false
                // rather than thrown.
                CommonUtilities.DisplayError(ex, CLASS_NAME, "SendEMail");
                bResult = false;
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "SendEmail"); }
            return bResult;
        }

        //==============================================================================================
        //  Determines if the service is running
        //==============================================================================================
        public bool ServiceRunning
        {
            get
            {
                Int32 iRunningID;
                bool bRunning = false;
                Process[] proclist;

                if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "ServiceRunning (get)"); }

                // The queue file is read outside moQueueLock, so the answer can already be out of
                // date when the caller acts on it.
                DataSet ds = ReadDataSet();

                try
                {
                    // A null dataset is treated as "running" so that no second worker is started
                    // when the queue state cannot be read, which happens when ReadDataSet's
                    // retries run out.
                    if (ds == null)
                    {
                        // The early return leaves bRunning unused and reports the worker as
                        // running.
                        return true;
                    }

                    // No Service row means either no worker has registered or the last one removed
                    // its row when it finished.
                    if (ds.Tables["Service"].Rows.Count == 0)
                    {
                        bRunning = false;
                    }
                    else
                    {
                        // The recorded ID is compared with each running process. ProcessQueue
                        // records the ID of the process it runs in, so while that process lives
                        // this stays true until ProcessQueue removes the row. For example, with
                        // 4312 stored and no process 4312 alive, the result is false and a new
                        // worker may start.
                        iRunningID = (int)(ds.Tables["Service"].Rows[0]["ProcessID"]);
                        proclist = System.Diagnostics.Process.GetProcesses();
                        foreach (Process oProcess in proclist)
                        {
                            if (oProcess.Id == iRunningID)
                            {
                                bRunning = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors here, such as a ProcessID that cannot be cast to int, are shown, and
                    // the result stays false.
                    CommonUtilities.DisplayError(ex, CLASS_NAME, "ServiceRunning (get)");
                }

                if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ServiceRunning (get)"); }

                return bRunning;
            }
        }

        //==============================================================================================
        //  Process the email queue
        //==============================================================================================
        public string ProcessQueue()
        {
            DataSet ds;
            DataRow dr;
            clsMessage oMessage;
            Process oServiceProcess = null;
            String sEmail = "";
            bool bSendFailed = false;

            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "ProcessQueue"); }

            try
            {  
                // A thread's name can be set only once, so the assignment sits in a try and a
                // failure is ignored.
                Thread.CurrentThread.Name = CommonUtilities.ProgramName + "_BulkEmail";
            }
            catch
            {
            }

            //Get the process
            try
            {
                // The ID recorded below is that of the current process; ServiceRunning uses it to
                // decide whether a worker is alive.
                oServiceProcess = Process.GetCurrentProcess();
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "ProcessQueue (get current process)");
                // Without a process ID nothing is registered and no message is sent.
                return "";
            }

            //Save the process id
            lock (moQueueLock)
            {
                try
                {
                    // The Service table keeps one row: it is created if missing, and its ProcessID
                    // is overwritten.
                    ds = ReadDataSet();
                    if (ds.Tables["Service"].Rows.Count == 0)
                    {
                        ds.Tables["Service"].Rows.Add(ds.Tables["Service"].NewRow());
                    }
                    ds.Tables["Service"].Rows[0]["ProcessID"] = oServiceProcess.Id;
                }
                catch (Exception ex)
                {
                    CommonUtilities.DisplayError(ex, CLASS_NAME, "ProcessQueue (Save Process ID)");
                    if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ProcessQueue"); }
                    return "";
                }
                // Written inside the same lock as the read, so a message queued in between is not
                // overwritten.
                WriteDataSet(ds);
            }

            //Send all queued emails
            ds = ReadDataSet();
            // Each pass works on row 0 of a fresh read; the loop ends when the table is empty, the
            // stop flag is set, or a send fails.
            while (ds.Tables["Message"].Rows.Count > 0)
            {
                try
                {
                    oMessage = new clsMessage();
                    // Row 0 is the oldest message, because QueueEMail appends new rows at the end.
                    dr = ds.Tables["Message"].Rows[0];
                    // The recipient is captured first so the error box can name it even if
                    // building the rest of the message throws.
                    sEmail = HttpUtility.HtmlDecode(dr["RecipientEMail"].ToString());
                    oMessage.RecipientName = HttpUtility.HtmlDecode(dr["RecipientName"].ToString());
                    oMessage.RecipientEMail = HttpUtility.HtmlDecode(dr["RecipientEMail"].ToString());
                    oMessage.SenderName = HttpUtility.HtmlDecode(dr["SenderName"].ToString());
                    oMessage.SenderEMail = HttpUtility.HtmlDecode(dr["SenderEMail"].ToString());
                    oMessage.Subject = HttpUtility.HtmlDecode(dr["Subject"].ToString());
                    oMessage.MailMessage = HttpUtility.HtmlDecode(dr["MailMessage"].ToString());
                    oMessage.FooterImagePath = HttpUtility.HtmlDecode(dr["FooterImagePath"].ToString());
                    oMessage.FooterText = HttpUtility.HtmlDecode(dr["FooterText"].ToString());
                    oMessage.Attachments = HttpUtility.HtmlDecode(dr["Attachments"].ToString());
                    oMessage.WebSite = HttpUtility.HtmlDecode(dr["WebSite"].ToString());
                    oMessage.CCEMail = HttpUtility.HtmlDecode(dr["CCEMail"].ToString());
                    oMessage.CCName = HttpUtility.HtmlDecode(dr["CCName"].ToString());
                    oMessage.BccEMail = HttpUtility.HtmlDecode(dr["BccEMail"].ToString());
                    oMessage.BccName = HttpUtility.HtmlDecode(dr["BccName"].ToString());
                    // The receipt flags are read back through their string form with
                    // Convert.ToBoolean.
                    oMessage.ReadReceipt =System.Convert.ToBoolean (dr["ReadReceipt"].ToString());
                    oMessage.ReturnReceipt= System.Convert.ToBoolean (dr["ReturnReceipt"].ToString());

                    //Update status
                    WriteStatus(ds.Tables["Message"].Rows.Count, oMessage.RecipientEMail);

                    //Send email
                    if (oMessage.RecipientEMail.Length > 0 && oMessage.SenderEMail.Length > 0)
                    {
                        // The status written just above counts the message being sent, so with
                        // three queued the user sees 3, then 2, then 1. Rows that lack a recipient
                        // or a sender are not sent and are removed like any other. A false result
                        // from SendEmail, which shows its own error box, ends the loop after this
                        // row is removed.
                        if (!(this.SendEmail(oMessage)))
                        {
                            bSendFailed = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions while reading or sending a row are shown to the user, and the row
                    // is still removed below.
                    string sMsg = "E-Mail Send Failed for " + sEmail + "\n" + ex.Message;
                    CommonUtilities.MessageBoxExclamation(sMsg, "E-Mail Failed");
                    if (Log.IsDebugEnabled) { Log.Debug (sMsg); }

                    if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ProcessQueue"); }
                }

                //Done with message
                lock (moQueueLock)
                {
                    // The file is re-read inside the lock before removing row 0, so messages
                    // appended by QueueEMail since the last read are kept; row 0 is still the
                    // message just handled because new rows only go to the end.
                    ds = ReadDataSet();
                    ds.Tables["Message"].Rows.RemoveAt(0);
                    WriteDataSet(ds);
                }

                //Reread the remaining messages
                ds = ReadDataSet();

                //Loop back and retrieve next message
                if (mbStopService == true || bSendFailed)
                {
                    // After a failed send the remaining messages stay in the file for the next
                    // worker; the Service row is still cleared below.
                    break;
                }
            }

            //Don't close if stop service
            if (mbStopService == true)
            {
                if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ProcessQueue"); }
                return "";
            }

            //Cleanup attachments
            if (ds.Tables["Message"].Rows.Count == 0)
            {
                // DeleteDirectories is called on EMailDirectory with a *.* pattern only when the
                // queue is empty, so messages still pending keep their copied attachments.
                CommonUtilities.DeleteDirectories(System.IO.Path.Combine (this.EMailDirectory, "*.*"));
            }

            //End the process
            try
            {
                lock (moQueueLock)
                {
                    ds = ReadDataSet();
                    try
                    {
                        // Removing the Service row is what lets ServiceRunning report false; the
                        // inner catch ignores a row that is already gone.
                        ds.Tables["Service"].Rows.RemoveAt(0);
                    }
                    catch
                    {    
                    }
                    WriteDataSet(ds);
                }
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "ProcessQueue (End the process)");
                if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ProcessQueue"); }
                return "";
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "ProcessQueue"); }

            //No messages to send
            WriteStatus(0, "");
            // The status is reset to zero only on this normal exit, which returns StatusMessage to
            // "Ready"; the returned string is discarded by the callback.
            return "";
        }

        //==============================================================================================
        //  Callback when email to be sent has complete & EMail has been sent
        //==============================================================================================
        public void GetResultsOnCallback (System.IAsyncResult ar)
        {
            // Runs when ProcessQueue finishes; the cast to AsyncResult recovers the delegate that
            // BeginInvoke was called on.
            SendEmailDelegate sendEmailDele = (SendEmailDelegate)((AsyncResult)ar).AsyncDelegate;  
            try
            {
                // EndInvoke rethrows any exception that escaped ProcessQueue, which is then shown
                // in a message box; the returned string is discarded.
                sendEmailDele.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                CommonUtilities.MessageBoxExclamation ("E-Mail Send Failed\n" + ex.Message, "E-Mail Failed");
            }
        }

        //==============================================================================================
        //  Launches the service
        //==============================================================================================
        public void StartServiceAsync()
        {
            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "StartServiceAsync"); }

            // The check is repeated here, so a direct call does not start a second worker while
            // the Service row names a live process.
            if (!(this.ServiceRunning))
            {
                SendEmailDelegate sendEmailDele;
                AsyncCallback getResultsCallback;
                
                //Kick off service
                sendEmailDele = new SendEmailDelegate (ProcessQueue);  
                getResultsCallback = new AsyncCallback (GetResultsOnCallback);
                // BeginInvoke runs ProcessQueue on a thread-pool thread and calls
                // GetResultsOnCallback when it finishes; the state argument is null.
                sendEmailDele.BeginInvoke(getResultsCallback, null);
                // During this one-second wait ProcessQueue can record its process ID; until it
                // does, ServiceRunning still reports false.
                CommonUtilities.Sleep (1000);
                if (Log.IsDebugEnabled) { Log.Debug ("Service Started"); }
            }
            else
            {
                if (Log.IsDebugEnabled) { Log.Debug ("Service Already Running"); }
            }

            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "StartServiceAsync"); }
        }

        //==============================================================================================
        //  Send an email message through the email queue
        //==============================================================================================
        public void SendEMailAsync(clsMessage oMessage)
        {
            if (Log.IsDebugEnabled) { Log.Push (CLASS_NAME, "SendEMailAsync"); }
            // Queues the message and starts the worker if needed. The caller returns at once while
            // delivery happens in the background, with progress available from MessagesRemaining
            // and StatusMessage.
            this.SendQueuedEMail(oMessage);
            if (Log.IsDebugEnabled) { Log.Pop (CLASS_NAME, "SendEMailAsync"); }
        }

        #endregion

    }
}
