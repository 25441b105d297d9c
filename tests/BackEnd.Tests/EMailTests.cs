using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using VelviNo.T_QuoterClassLibrary;
using MimeKit;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The e-mail jobs: clsEMail sends through the registry SMTP server (ActiveUp) or the
    /// local one (System.Web.Mail, "CDO"), queues mail for a background sender, frmError reports an
    /// error by e-mail and frmSMTPServer saves the SMTP settings. All mail goes to a loopback sink on
    /// port 25; recipients are at domains that don't resolve, so the direct send always fails.
    /// </summary>
    public class EMailTests : IDisposable
    {
        /// <summary>
        /// Set as the library's support address. The Send Error test expects the report to go only
        /// to this address.
        /// </summary>
        private const string SUPPORT = "support@example.invalid";
        private readonly string mFolder;
        /// <summary>
        /// The registry's DatabasePath read at construction. Dispose writes it back, because
        /// MakeOwnerDatabase overwrites it.
        /// </summary>
        private readonly string mDatabasePath;
        /// <summary>
        /// Set only by MakeOwnerDatabase. Dispose clears DatabaseAccess.LastConn before disposing
        /// it.
        /// </summary>
        private IDisposable mConnection;
        // Answers the forms a test expects and, past its time limit, closes any form left open.
        private readonly FormDriver mDriver = new FormDriver();

        public EMailTests()
        {
            mFolder = Path.Combine(Path.GetTempPath(), "hmail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mFolder);
            // Read before any setting is changed, so Dispose can restore it.
            mDatabasePath = GetReg("DatabasePath");
            CommonUtilities.SupportEMail = SUPPORT;
            // Every test starts from these registry values. They are overwritten for each
            // instance, not restored afterwards.
            SetReg("SMTPServer", "127.0.0.1");
            SetReg("UseSecureAuthentication", "false");
            SetReg("SecureEmail", "");
            SetReg("SecurePassword", "");
            SetReg("CDOPreferred", "false");
        }

        public void Dispose()
        {
            SetReg("DatabasePath", mDatabasePath);
            // LastConn is cleared first, so the library no longer points at the connection being
            // disposed.
            if (mConnection != null) { DatabaseAccess.LastConn = null; mConnection.Dispose(); }
            // Stops the form timer, in case a test ended without calling Check.
            mDriver.Dispose();
            try { Directory.Delete(mFolder, true); } catch { }
        }

        private static void SetReg(string name, string value)
        {
            CommonUtilities.SaveReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, name, value);
        }

        private static string GetReg(string name)
        {
            return CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, name);
        }

        private string MakeFile(string name, string text)
        {
            string path = Path.Combine(mFolder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Fills every field the tests check. There are three addresses for the envelope, a subject
        /// and body with &amp;, &lt; and &gt; for the queue's escaping, a two-line footer for the
        /// line-break marker, a text attachment, and a 4x4 PNG as the footer image.
        /// </summary>
        private clsMessage NewMessage()
        {
            clsMessage m = new clsMessage();
            m.RecipientEMail = "to@example.invalid"; m.RecipientName = "To Person";
            m.CCEMail = "cc@example.invalid"; m.CCName = "Cc Person";
            m.BccEMail = "bcc@example.invalid"; m.BccName = "Bcc Person";
            m.SenderEMail = "from@example.invalid"; m.SenderName = "From Person";
            m.Subject = "Quote 42 & more";
            m.MailMessage = "Line one <b>bold</b>\r\nLine two";
            m.FooterText = "Acme Printing\r\nMain Street";
            m.WebSite = "http://example.invalid";
            m.Attachments = MakeFile("quote.txt", "attached quote text");
            // The bitmap is disposed once saved; only the PNG file is used.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 4))
            {
                m.FooterImagePath = Path.Combine(mFolder, "logo.png");
                bmp.Save(m.FooterImagePath, System.Drawing.Imaging.ImageFormat.Png);
            }
            return m;
        }

        /// <summary>Text of the named attachment of a received message.</summary>
        private static string AttachmentText(MimeMessage mime, string name)
        {
            // Matches by file name. OfType<MimePart> skips attachments that are whole messages or
            // multiparts.
            MimePart part = mime.Attachments.OfType<MimePart>().FirstOrDefault(a => a.FileName == name);
            Assert.True(part != null, "no attachment " + name);
            using (MemoryStream ms = new MemoryStream())
            {
                // DecodeTo undoes the transfer encoding, such as base64, so the result compares
                // with the text that was written.
                part.Content.DecodeTo(ms);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// The envelope must hold all three addresses, since the Bcc address reaches the sink only
        /// through RCPT. Both sides are sorted, so the order of the RCPT commands doesn't matter.
        /// </summary>
        private static MimeMessage AssertDelivered(SmtpSink.Mail mail, clsMessage m)
        {
            Assert.NotNull(mail);
            Assert.Equal(m.SenderEMail, mail.From);
            Assert.Equal(new[] { m.RecipientEMail, m.CCEMail, m.BccEMail }.OrderBy(s => s), mail.To.OrderBy(s => s));
            MimeMessage mime = mail.Parse();
            Assert.Equal(m.Subject, mime.Subject);
            // Uses the HTML body when there is one, otherwise the text body.
            Assert.Contains("Line two", mime.HtmlBody ?? mime.TextBody);
            Assert.Equal("attached quote text", AttachmentText(mime, "quote.txt"));
            return mime;
        }

        /// <summary>
        /// A database (the Jet stand-in's file) with the Owner row frmError sends as, made the
        /// program's database in the registry and the library's last connection.
        /// </summary>
        private string MakeOwnerDatabase()
        {
            // An empty file again, which OpenConnection turns into a database.
            string db = Path.Combine(mFolder, "Quotes.mdb");
            File.WriteAllBytes(db, new byte[0]);
            var cn = DatabaseAccess.OpenConnection(db);
            var cmd = cn.CreateCommand();
            cmd.CommandText = "CREATE TABLE Owner (owsBusinessName TEXT(50), owsEMail TEXT(50))";
            cmd.ExecuteNonQuery();
            // The two values are bound in order to the two ? placeholders.
            cmd.CommandText = "INSERT INTO Owner (owsBusinessName, owsEMail) VALUES (?, ?)";
            cmd.Parameters.AddWithValue("@Name", "Acme Printing");
            cmd.Parameters.AddWithValue("@EMail", "owner@example.invalid");
            cmd.ExecuteNonQuery();
            // The DisplayError tests expect the business name from this row in the subject and the
            // zip name, and the owner's address as the sender.
            DatabaseAccess.LastConn = cn;
            mConnection = cn;
            SetReg("DatabasePath", db);
            return db;
        }

        private static Control Find(Form form, string name)
        {
            // Searches child controls too. Single throws when the name is missing or appears more
            // than once.
            return form.Controls.Find(name, true).Single();
        }

        // Send now through the registry SMTP server (ActiveUp), plain and with AUTH LOGIN.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SendEmail_ReachesRegistryServer_PlainOrWithLogin(bool secure)
        {
            // The password is stored encrypted, the way frmSMTPServer saves it. The sink must
            // receive it decrypted.
            SetReg("UseSecureAuthentication", secure ? "true" : "false");
            SetReg("SecureEmail", "mailuser");
            SetReg("SecurePassword", CommonUtilities.Encrypt("s3cret"));
            clsMessage m = NewMessage();
            using (SmtpSink sink = new SmtpSink(secure))
            {
                Assert.True(new clsEMail().SendEmail(m));
                // Stops the form timer and fails if clsEMail showed a form that nothing handled.
                mDriver.Check();
                SmtpSink.Mail mail = sink.WaitForMail(1, 10000);
                MimeMessage mime = AssertDelivered(mail, m);
                // Without login the sink never hears AUTH, so the user and password stay empty.
                Assert.Equal(secure ? "mailuser" : "", mail.AuthUser);
                Assert.Equal(secure ? "s3cret" : "", mail.AuthPassword);
                // Line endings are normalized, because the text body comes back with CRLF.
                Assert.Contains("Line one <b>bold</b>\nLine two", mime.TextBody.Replace("\r\n", "\n"));
                Assert.Contains("Acme Printing", mime.TextBody);
                // The footer image goes inline and the HTML body refers to it by its content id.
                MimeEntity logo = mime.BodyParts.Single(p => p.ContentId != null);
                Assert.Contains("cid:" + logo.ContentId, mime.HtmlBody);
            }
            // The registry route worked, so CDOPreferred stays false.
            Assert.Equal("false", GetReg("CDOPreferred"));
        }

        // With CDOPreferred "true" the System.Web.Mail route sends to localhost:25.
        [Fact]
        public void SendEmail_CdoPreferred_SendsThroughLocalServer()
        {
            // With CDO preferred and no registry server, only the System.Web.Mail route can send.
            SetReg("CDOPreferred", "true");
            SetReg("SMTPServer", "");
            clsMessage m = NewMessage();
            using (SmtpSink sink = new SmtpSink(false))
            {
                Assert.True(new clsEMail().SendEmail(m));
                mDriver.Check();
                SmtpSink.Mail mail = sink.WaitForMail(1, 10000);
                AssertDelivered(mail, m);
                // Exactly one message arrived, so no other route sent a second copy.
                Assert.Equal(1, sink.Count);
            }
            Assert.Equal("true", GetReg("CDOPreferred"));
        }

        // The route that worked is remembered: when the first route fails, the other one sends and
        // CDOPreferred is set to match (ActiveUp's failure first asks for another server: Cancel).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SendEmail_FirstRouteFails_OtherRouteSendsAndIsRemembered(bool cdoFirst)
        {
            // The route tried first is chosen by CDOPreferred, and the sink refuses that route's
            // sender based on its greeting.
            SetReg("CDOPreferred", cdoFirst ? "true" : "false");
            clsMessage m = NewMessage();
            using (SmtpSink sink = new SmtpSink(false))
            {
                // System.Web.Mail greets with HELO, the ActiveUp stand-in with EHLO.
                sink.RefuseGreeting = cdoFirst ? "HELO" : "EHLO";
                // When the registry route fails, clsEMail is expected to show frmSMTPServer, and
                // Cancel lets it fall back to the other route.
                if (!cdoFirst)
                {
                    mDriver.On<frmSMTPServer>(f => ((Button)Find(f, "btnCancel")).PerformClick());
                }
                Assert.True(new clsEMail().SendEmail(m));
                mDriver.Check();
                AssertDelivered(sink.WaitForMail(1, 10000), m);
            }
            // CDOPreferred ends up naming the route that worked: true after the registry route was
            // refused, false after CDO was.
            Assert.Equal(cdoFirst ? "false" : "true", GetReg("CDOPreferred"));
        }

        // Queue to EMail/Email.xml, then the background sender sends it and empties the queue.
        [Fact]
        public void QueueEMail_ThenBackgroundSender_SendsAndEmptiesQueue()
        {
            clsEMail email = new clsEMail();
            // Deletes the queue directory, so mail left queued by other runs is gone before this
            // message is added.
            Directory.Delete(email.EMailDirectory, true);
            clsMessage m = NewMessage();
            Assert.True(email.QueueEMail(m));

            DataSet ds = new DataSet();
            ds.ReadXml(email.EMailFile);
            DataRow row = ds.Tables["Message"].Rows.Cast<DataRow>().Last();
            // Queued text is HTML-escaped and each CRLF is stored as *RTN*. The row read is the
            // last one, the message just queued.
            Assert.Equal("Line one &lt;b&gt;bold&lt;/b&gt;*RTN*Line two", row["MailMessage"]);
            Assert.Equal("Acme Printing*RTN*Main Street", row["FooterText"]);
            Assert.Equal("Quote 42 &amp; more", row["Subject"]);
            // The attachment is copied into the queue directory, so the queued mail keeps its file
            // even if the original moves. The copy is deleted once the message is sent.
            string copy = row["Attachments"].ToString();
            Assert.NotEqual(m.Attachments, copy);
            Assert.Equal("attached quote text", File.ReadAllText(copy));
            Assert.StartsWith(email.EMailDirectory, copy);

            using (SmtpSink sink = new SmtpSink(false))
            {
                // HoldData stops the sink at DATA, so the sender's mid-send status can be read
                // while it waits.
                sink.HoldData = true;
                email.StartServiceAsync();
                Assert.True(sink.WaitForData(10000), "sender did not reach the sink");
                // While the message is held, it still counts as remaining, and the status names
                // its recipient.
                Assert.Equal("1 Message Remaining", email.MessagesRemaining);
                Assert.Equal("Background sending EMail message to " + m.RecipientEMail, email.StatusMessage);
                Assert.True(email.ServiceRunning);
                // Releasing the hold lets the sink read the data and store the mail.
                sink.HoldData = false;
                AssertDelivered(sink.WaitForMail(1, 10000), m);
                // Polls for Ready, because the sender finishes after the sink's final reply.
                Assert.True(WaitUntil(() => email.StatusMessage == "Ready", 10000));
            }
            Assert.Equal("", email.MessagesRemaining);
            ds = new DataSet();
            ds.ReadXml(email.EMailFile);
            // After the pass the queue is empty, the service has stopped, and the copied
            // attachment is deleted.
            Assert.Empty(ds.Tables["Message"].Rows);
            Assert.False(email.ServiceRunning);
            Assert.False(File.Exists(copy));
        }

        // A message that fails every route stops the pass and is dropped from the queue; the
        // messages after it stay queued for the next pass, which sends them.
        [Fact]
        public void ProcessQueue_FailedMessage_IsDroppedAndTheRestStayQueued()
        {
            clsEMail email = new clsEMail();
            Directory.Delete(email.EMailDirectory, true);
            clsMessage bad = NewMessage();
            // Only the bad message's To address is refused. Its Cc and Bcc would still be
            // accepted.
            bad.RecipientEMail = "refused@example.invalid";
            clsMessage good = NewMessage();
            Assert.True(email.QueueEMail(bad));
            Assert.True(email.QueueEMail(good));
            using (SmtpSink sink = new SmtpSink(false))
            {
                sink.RefuseRecipient = bad.RecipientEMail;
                // The steps are taken in order: first Cancel on frmSMTPServer, then close the form
                // titled Email Error.
                mDriver.On<frmSMTPServer>(f => ((Button)Find(f, "btnCancel")).PerformClick());
                mDriver.On<Form>(f => f.Text == "Email Error", f => f.Close());
                email.ProcessQueue();
                mDriver.Check();
                // Nothing arrived, so the pass stopped at the failed message without sending the
                // good one.
                Assert.Equal(0, sink.Count);
                DataSet ds = new DataSet();
                ds.ReadXml(email.EMailFile);
                // Only the good message is still queued; the failed one was dropped.
                Assert.Equal(new[] { good.RecipientEMail }, ds.Tables["Message"].Rows.Cast<DataRow>().Select(r => r["RecipientEMail"].ToString()));

                // The second pass sends the good message.
                email.ProcessQueue();
                // The queued message keeps its attachment for that pass.
                AssertDelivered(sink.WaitForMail(1, 10000), good);
            }
        }

        // DisplayError opens frmError; short steps are refused, "Send Error" mails the report
        // with the zip and the trace log to support, and the error is recorded in ErrorTracking.xml.
        [Fact]
        public void DisplayError_SendError_MailsReportToSupport()
        {
            MakeOwnerDatabase();
            // Starts as true, so the later assert proves that ValidateData ran and rejected the
            // short text.
            bool shortStepsAccepted = true;
            SmtpSink.Mail mail;
            using (SmtpSink sink = new SmtpSink(false))
            {
                mDriver.On<frmError>(f =>
                {
                    Assert.Equal("Quote total is negative", Find(f, "txtErrorMessage").Text);
                    Assert.Equal("clsQuote", Find(f, "txtClassName").Text);
                    Find(f, "txtSteps").Text = "it just broke";
                    shortStepsAccepted = f.ValidateData();
                    Find(f, "txtSteps").Text = "Open a quote, enter a negative quantity and press Save";
                    ((Button)Find(f, "btnSendError")).PerformClick();
                });
                // The step runs from the timer while DisplayError has frmError showing. The step
                // fills the steps text and clicks Send Error.
                CommonUtilities.DisplayError(new InvalidOperationException("Quote total is negative"), "clsQuote", "Save");
                mDriver.Check();
                mail = sink.WaitForMail(1, 10000);
            }
            Assert.False(shortStepsAccepted);
            Assert.NotNull(mail);
            Assert.Equal(new[] { SUPPORT }, mail.To);
            // Sent from the Owner row's address, to the support address only.
            Assert.Equal("owner@example.invalid", mail.From);
            MimeMessage mime = mail.Parse();
            Assert.StartsWith(CommonUtilities.ProgramName + " Error for Acme Printing #", mime.Subject);
            Assert.Contains("Quote total is negative", mime.TextBody);
            Assert.Contains("enter a negative quantity", mime.TextBody);
            string[] names = mime.Attachments.OfType<MimePart>().Select(a => a.FileName).ToArray();
            Assert.Contains("LogFile.txt", names);
            // The report carries the trace log and a zip named after the business.
            Assert.Contains(names, n => n.StartsWith("Acme Printing_") && n.EndsWith(".zip"));
            // The zip beside the database holds the database copy and the XML files, encrypted.
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(Directory.GetFiles(mFolder, "Acme Printing_*.zip").Single()))
            {
                ICSharpCode.SharpZipLib.Zip.ZipEntry[] entries = zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().ToArray();
                Assert.Contains(entries, e => e.Name == "Quotes_backup.mdb");
                Assert.Contains(entries, e => e.Name == "ErrorTracking.xml");
                // IsCrypted must be set on every entry of the zip.
                Assert.All(entries, e => Assert.True(e.IsCrypted));
            }
            // The flag is false again once DisplayError returns.
            Assert.False(CommonUtilities.gbGenericErrorHandling);

            DataSet ds = new DataSet();
            // ReadSchema keeps the typed columns. The newest error is the last row.
            ds.ReadXml(Path.Combine(mFolder, "ErrorTracking.xml"), XmlReadMode.ReadSchema);
            DataRow row = ds.Tables["Errors"].Rows.Cast<DataRow>().Last();
            Assert.Equal("clsQuote", row["ClassName"]);
            Assert.Equal("Save", row["Procedure"]);
        }

        // "Don't Send" closes the report without mailing it.
        [Fact]
        public void DisplayError_DontSend_ClosesWithoutMail()
        {
            MakeOwnerDatabase();
            using (SmtpSink sink = new SmtpSink(false))
            {
                mDriver.On<frmError>(f => ((Button)Find(f, "btnDontSend")).PerformClick());
                CommonUtilities.DisplayError(new InvalidOperationException("Printer offline"), "clsQuote", "Print");
                mDriver.Check();
                // One second is enough to show that nothing was sent. WaitForMail returns null
                // when it times out.
                Assert.Null(sink.WaitForMail(1, 1000));
            }
            Assert.False(CommonUtilities.gbGenericErrorHandling);
            // frmError is closed once DisplayError returns.
            Assert.Empty(Application.OpenForms.OfType<frmError>());
        }

        // With no server in the registry and no direct route, SendEmail asks for one in
        // frmSMTPServer; the settings saved there are the ones clsEMail reads back and sends with.
        [Fact]
        public void SendEmail_WithoutServer_AsksForOneAndSavesIt()
        {
            // With no server set, SendEmail is expected to show frmSMTPServer. The step fills in
            // the fields and clicks OK.
            SetReg("SMTPServer", "");
            clsEMail email = new clsEMail();
            clsMessage m = NewMessage();
            using (SmtpSink sink = new SmtpSink(true))
            {
                mDriver.On<frmSMTPServer>(f =>
                {
                    Find(f, "txtSMTPServer").Text = "127.0.0.1";
                    ((CheckBox)Find(f, "chkUseSecureAuthentication")).Checked = true;
                    Find(f, "txtSecureEmail").Text = "mailuser";
                    Find(f, "txtSecurePassword").Text = "s3cret";
                    ((Button)Find(f, "btnOK")).PerformClick();
                });
                Assert.True(email.SendEmail(m));
                mDriver.Check();
                SmtpSink.Mail mail = sink.WaitForMail(1, 10000);
                AssertDelivered(mail, m);
                Assert.Equal("mailuser", mail.AuthUser);
                Assert.Equal("s3cret", mail.AuthPassword);
            }
            // The properties read the saved settings back, with the password decrypted.
            Assert.Equal("127.0.0.1", email.SMTPServer);
            Assert.Equal("mailuser", email.SecureEmail);
            Assert.Equal("s3cret", email.SecurePassword);
            Assert.True(email.UseSecureAuthentication);
            // The registry holds the password encrypted.
            Assert.NotEqual("s3cret", GetReg("SecurePassword"));
        }

        /// <summary>
        /// Polls every 100 ms until the condition holds or the time runs out.
        /// </summary>
        private static bool WaitUntil(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            // One last check after the deadline, so a condition that became true during the final
            // sleep still counts.
            return condition();
        }
    }

    /// <summary>
    /// A loopback SMTP server on port 25 (IPv4 and IPv6) that keeps what it receives and relays nothing.
    /// With login, it offers AUTH LOGIN and refuses other mechanisms.
    /// </summary>
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// One received message: the envelope addresses, the raw DATA with dot-stuffing removed and
        /// CRLF line endings, and the login given earlier in the session.
        /// </summary>
        public sealed class Mail
        {
            public string From = "";
            public List<string> To = new List<string>();
            public string Data = "";
            public string AuthUser = "";
            public string AuthPassword = "";

            public MimeMessage Parse()
            {
                // The data was read as ASCII, so it is turned back into bytes as ASCII for MimeKit
                // to parse.
                return MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(Data)));
            }
        }

        private readonly TcpListener mListener;
        private readonly bool mLogin;
        private readonly List<Mail> mMails = new List<Mail>();
        /// <summary>
        /// Set at the first DATA of any session and never reset, so WaitForData reports any DATA
        /// since the sink was built.
        /// </summary>
        private readonly ManualResetEvent mDataSeen = new ManualResetEvent(false);
        /// <summary>While true, the sink waits before answering DATA (the sender is held mid-send).</summary>
        public volatile bool HoldData;
        /// <summary>This recipient address is refused.</summary>
        public volatile string RefuseRecipient = "";
        /// <summary>Sessions that greet with this verb (HELO or EHLO) have their sender refused.</summary>
        public volatile string RefuseGreeting = "";

        public SmtpSink(bool login)
        {
            mLogin = login;
            // Port 25 is the machine's: while another sink (e.g. a second test run) holds it, wait.
            DateTime end = DateTime.Now.AddSeconds(120);
            while (true)
            {
                try
                {
                    using (TcpClient probe = new TcpClient())
                    {
                        // A connect that succeeds means something else already listens on 25. It
                        // is treated as a bind failure, so the loop waits and retries.
                        try { probe.Connect(IPAddress.Loopback, 25); } catch (SocketException) { }
                        if (probe.Connected) { throw new SocketException((int)SocketError.AddressAlreadyInUse); }
                    }
                    mListener = new TcpListener(IPAddress.IPv6Any, 25);
                    mListener.Server.DualMode = true;
                    mListener.Start();
                    break;
                }
                catch (SocketException) when (DateTime.Now < end)
                {
                    // Once the deadline has passed, the filter is false and the SocketException
                    // leaves the constructor.
                    Thread.Sleep(500);
                }
            }
            // A background thread, so a sink that is still listening doesn't keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Count { get { lock (mMails) return mMails.Count; } }

        public Mail WaitForMail(int count, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                // Returns the count-th mail, counting from 1: a count of 1 returns the first mail.
                lock (mMails) { if (mMails.Count >= count) return mMails[count - 1]; }
                Thread.Sleep(50);
            }
            return null;
        }

        public bool WaitForData(int timeoutMs) { return mDataSeen.WaitOne(timeoutMs); }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                // AcceptTcpClient throws after Dispose stops the listener, which ends the accept
                // loop.
                try { client = mListener.AcceptTcpClient(); } catch { return; }
                new Thread(() =>
                {
                    // Each client gets its own thread. Network and dispose errors end the session
                    // quietly.
                    try { using (client) Converse(client.GetStream()); } catch (IOException) { } catch (SocketException) { } catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }
        }

        private void Converse(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            // AutoFlush sends each reply at once, before the next read waits on the client.
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 localhost test sink");
            Mail mail = new Mail();
            string user = "", password = "", greeting = "", line;
            while ((line = reader.ReadLine()) != null)
            {
                // The verb is the first word in upper case: rcpt to:<x> gives RCPT.
                string verb = line.Split(' ')[0].ToUpperInvariant();
                // The last greeting verb is kept, for the RefuseGreeting check on MAIL.
                if (verb == "EHLO" || verb == "HELO") greeting = verb;
                if (verb == "EHLO")
                {
                    writer.WriteLine("250-localhost");
                    // AUTH LOGIN is offered only when login is on. The 250 followed by a space
                    // ends the multi-line reply.
                    if (mLogin) writer.WriteLine("250-AUTH LOGIN");
                    writer.WriteLine("250 8BITMIME");
                }
                else if (verb == "HELO" || verb == "NOOP") writer.WriteLine("250 OK");
                else if (verb == "RSET") { mail = new Mail(); writer.WriteLine("250 OK"); }
                else if (verb == "AUTH" && mLogin && line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
                {
                    // Two 334 challenges, each answered by one base64 line decoded as UTF-8: the
                    // user first, then the password.
                    writer.WriteLine("334 VXNlcm5hbWU6");
                    user = Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine()));
                    writer.WriteLine("334 UGFzc3dvcmQ6");
                    password = Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine()));
                    writer.WriteLine("235 Authenticated");
                }
                else if (verb == "AUTH") writer.WriteLine("504 Unrecognized authentication type");
                else if (verb == "MAIL" && greeting == RefuseGreeting) writer.WriteLine("550 Sender refused");
                else if (verb == "MAIL") { mail.From = AddressOf(line); writer.WriteLine("250 OK"); }
                else if (verb == "RCPT" && AddressOf(line) == RefuseRecipient) writer.WriteLine("550 No such user");
                else if (verb == "RCPT") { mail.To.Add(AddressOf(line)); writer.WriteLine("250 OK"); }
                else if (verb == "DATA")
                {
                    // Signalled before the hold, so WaitForData returns while the client is still
                    // waiting for the 354 reply.
                    mDataSeen.Set();
                    while (HoldData) Thread.Sleep(50);
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    StringBuilder data = new StringBuilder();
                    // Reads up to a line holding a single dot. A leading dot is removed from any
                    // other line, so ..end becomes .end.
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    mail.Data = data.ToString();
                    // The login is copied into each mail of the session.
                    mail.AuthUser = user;
                    mail.AuthPassword = password;
                    lock (mMails) mMails.Add(mail);
                    // A fresh Mail, ready for the next message on the same connection.
                    mail = new Mail();
                    writer.WriteLine("250 OK queued");
                }
                else if (verb == "QUIT")
                {
                    // The client closes first, so the port is not left waiting on this side.
                    writer.WriteLine("221 Bye");
                    // Waits up to five seconds for the client to close. A timeout surfaces as an
                    // IOException, which Serve catches.
                    stream.ReadTimeout = 5000;
                    while (reader.ReadLine() != null) { }
                    return;
                }
                else writer.WriteLine("500 Unknown command");
            }
        }

        private static string AddressOf(string line)
        {
            int start = line.IndexOf('<'), end = line.IndexOf('>');
            // Takes the text between < and >. Without the brackets it takes the text after the
            // colon, trimmed, so RCPT TO: x gives x.
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        /// <summary>
        /// Clears the hold first, so a session waiting at DATA can finish. Stopping the listener
        /// ends the accept loop.
        /// </summary>
        public void Dispose() { HoldData = false; mListener.Stop(); }
    }

    /// <summary>
    /// Drives modal forms from a WinForms timer: each step waits for a visible form of its type and
    /// acts on it. Past the time limit every open form is closed so the test cannot hang.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        private readonly System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The steps as pairs of a match and an action. Only the head is tried on each tick, so the
        /// steps run in the order they were queued.
        /// </summary>
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> mSteps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// Thirty seconds from construction, shared by all steps.
        /// </summary>
        private readonly DateTime mDeadline;
        private Exception mError;
        /// <summary>
        /// A step that opens a modal form runs a nested message loop, in which the timer ticks
        /// again. This flag stops another step from starting inside it.
        /// </summary>
        private bool mBusy;

        public FormDriver()
        {
            mDeadline = DateTime.Now.AddSeconds(30);
            mTimer.Interval = 200;
            mTimer.Tick += Tick;
            mTimer.Start();
        }

        public void On<T>(Action<T> act) where T : Form
        {
            On<T>(f => true, act);
        }

        public void On<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            // Wraps the typed match and action so any Form type fits the queue. The type test runs
            // first, so the casts cannot fail.
            mSteps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && match((T)f), f => act((T)f)));
        }

        private void Tick(object sender, EventArgs e)
        {
            if (DateTime.Now > mDeadline)
            {
                // Only the first error is kept, so an error from a step is not replaced by the
                // timeout. Later ticks go on closing forms.
                if (mError == null) { mError = new TimeoutException("forms still open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name))); }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) { f.Close(); }
                return;
            }
            if (mBusy || mSteps.Count == 0) { return; }
            // Only visible forms are tried, and only against the head step.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && mSteps.Peek().Key(f));
            if (form == null) { return; }
            // Dequeued before running, so a nested tick cannot take the same step again.
            Action<Form> step = mSteps.Dequeue().Value;
            mBusy = true;
            // An exception from a step is stored and its form closed, so the code under test can
            // return. Check rethrows the exception.
            try { step(form); }
            catch (Exception ex) { mError = ex; form.Close(); }
            finally { mBusy = false; }
        }

        /// <summary>Throws what a step threw, or fails when a step's form never showed.</summary>
        public void Check()
        {
            // Stops the timer first, so no step runs after the test has moved on.
            mTimer.Stop();
            if (mError != null) { throw new Exception("form step failed: " + mError.Message, mError); }
            // Leftover steps mean their forms never appeared before Check.
            Assert.True(mSteps.Count == 0, "a form never showed (" + mSteps.Count + " steps left)");
        }

        public void Dispose() { mTimer.Dispose(); }
    }
}
