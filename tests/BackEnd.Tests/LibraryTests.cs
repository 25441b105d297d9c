/*
 * Checks the class library's logging, semaphore flags, INI files, image resizing and artwork
 * import against real files. Each test gets its own temporary folder, made in the constructor and
 * deleted in Dispose, and hands it to the library as the place for flags, settings and pictures.
 * Code that needs its own copy of the library's static state runs in a new AppDomain from NewCopy;
 * the folder is passed in with SetData and results are read back with GetData. The artwork test
 * opens a modal file dialog, which AnswerFileDialog answers from a Windows Forms timer running
 * while the dialog is up.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelviNo.T_QuoterClassLibrary;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The jobs of the 004 class library: trace log, semaphore flags, INI files, image thumbnails
    /// and artwork import.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// A new folder per test: xUnit makes a new instance for each test, and the GUID keeps
        /// separate runs from sharing files.
        /// </summary>
        private readonly string msFolder;

        public LibraryTests()
        {
            msFolder = Path.Combine(Path.GetTempPath(), "h004-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(msFolder);
        }

        public void Dispose()
        {
            // A failure to delete, such as a file still held open, is ignored so that cleanup
            // cannot fail a test that passed.
            try { Directory.Delete(msFolder, true); }
            catch { }
        }

        /// <summary>
        /// The folder of the library's assembly file. CodeBase is a file URI, so it goes through
        /// Uri to become a local path; the trace test expects the log file in this folder.
        /// </summary>
        private static string LibraryFolder
        {
            get { return Path.GetDirectoryName(new Uri(typeof(CommonUtilities).Assembly.CodeBase).LocalPath); }
        }

        [Fact]
        public void TraceWritesIndentedBeginMessageAndEndLines()
        {
            // A copy whose first call is Warn, before any IsDebugEnabled check, still logs it.
            AppDomain copy = NewCopy("warner");
            // The new domain has fresh library statics, so Warn really is the first call there,
            // and the domain is unloaded in finally even if the callback throws. The line is then
            // read from this domain, so both domains have to write to the same log file.
            try { copy.DoCallBack(WarnFirst); }
            finally { AppDomain.Unload(copy); }
            // The message text is followed by ', ' in the logged line, so the search includes the
            // comma.
            Assert.Contains(ReadLog(), l => l.StartsWith("WARN") && l.Contains("warned first, "));

            // As the library's callers do: each trace call is guarded by IsDebugEnabled.
            if (Log.IsDebugEnabled) { Log.Push("LibraryTests", "TraceJob"); }
            if (Log.IsDebugEnabled) { Log.Debug("tracing the trace job"); }
            if (Log.IsDebugEnabled) { Log.Pop("LibraryTests", "TraceJob"); }

            string[] asLines = ReadLog();
            // Last is used so that matching lines from earlier calls in the same file are not
            // picked.
            string sBegin = asLines.Last(l => l.Contains("--BEGIN TraceJob (LibraryTests)"));
            string sMessage = asLines.Last(l => l.Contains("tracing the trace job, "));
            string sEnd = asLines.Last(l => l.Contains("--END TraceJob (LibraryTests)"));

            Assert.Equal(LibraryFolder, Path.GetDirectoryName(Log.LogFileName));
            Assert.StartsWith("DEBUG", sBegin);
            Assert.Contains(" Since Last Message:", sMessage);
            Assert.Contains("Elapsed seconds,ms:", sEnd);
            // Each line begins with the 5-character level, so Substring(5) drops it before
            // measuring. The message is expected 3 columns deeper than BEGIN, and END back at
            // BEGIN's depth.
            int iBegin = Indent(sBegin.Substring(5), "--BEGIN");
            Assert.Equal(iBegin + 3, Indent(sMessage.Substring(5), "tracing"));
            Assert.Equal(iBegin, Indent(sEnd.Substring(5), "--END"));
        }

        private static string[] ReadLog()
        {
            // Opened with ReadWrite and Delete sharing so the read succeeds while the logger still
            // holds the file open; lines are split on both CRLF and LF.
            using (FileStream fs = new FileStream(Log.LogFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader sr = new StreamReader(fs))
            {
                return sr.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            }
        }

        /// <summary>
        /// Static, like the other DoCallBack targets, so the delegate carries no test instance into
        /// the other domain.
        /// </summary>
        private static void WarnFirst()
        {
            Log.Warn("warned first");
        }

        /// <summary>
        /// Measures the indentation of a line with its level removed. The line still starts with
        /// the separating space, hence the - 1: for a space, two spaces of indent and '--BEGIN',
        /// IndexOf gives 3 and the indent is 2.
        /// </summary>
        private static int Indent(string sLine, string sStart)
        {
            // Lines are "<level padded to 5> <indent><text>".
            return sLine.IndexOf(sStart) - 1;
        }

        [Fact]
        public void SemaphoreReportsWhatAnotherCopyStamped()
        {
            // Each copy of the program has its own static semaphore state: one application
            // domain per copy.
            AppDomain reader = NewCopy("reader");
            AppDomain writer = NewCopy("writer");

            try
            {
                Assert.Equal("True,True", Look(reader));     // first look: both new
                Assert.Equal("False,False", Look(reader));   // nothing happened since
                // The writer stamps only Quotes in the shared folder. The reader then reports that
                // change once and nothing on the following look, so each change is reported once
                // to the copy that looks.
                writer.DoCallBack(StampQuotes);
                Assert.Equal("True,False", Look(reader));
                Assert.Equal("False,False", Look(reader));
            }
            finally
            {
                AppDomain.Unload(reader);
                AppDomain.Unload(writer);
            }
        }

        /// <summary>
        /// ApplicationBase is the test assembly's folder so the new domain can load the test and
        /// library assemblies. The folder travels by SetData because statics are not shared between
        /// domains.
        /// </summary>
        private AppDomain NewCopy(string sName)
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = Path.GetDirectoryName(new Uri(typeof(LibraryTests).Assembly.CodeBase).LocalPath);
            AppDomain domain = AppDomain.CreateDomain(sName, null, setup);
            domain.SetData("folder", msFolder);
            return domain;
        }

        private static string Look(AppDomain domain)
        {
            domain.DoCallBack(LookAtFlags);
            return (string)domain.GetData("result");
        }

        private static void LookAtFlags()
        {
            // Set in each callback because every domain has its own static SemaphorePath.
            clsSemaphore.SemaphorePath = (string)AppDomain.CurrentDomain.GetData("folder");
            AppDomain.CurrentDomain.SetData("result", clsSemaphore.IsSemaphoreChanged("Quotes") + "," + clsSemaphore.IsSemaphoreChanged("Rates"));
        }

        private static void StampQuotes()
        {
            clsSemaphore.SemaphorePath = (string)AppDomain.CurrentDomain.GetData("folder");
            clsSemaphore.UpdateSemaphoreFlag("Quotes", true);
        }

        [Fact]
        public void IniFileRoundTripsKeysInSections()
        {
            // Path under Database is written twice and the second value wins; an absent key and an
            // absent section both read back as an empty string.
            IniFile ini = new IniFile(Path.Combine(msFolder, "settings.ini"));

            ini.IniWriteValue("Database", "Path", "/data/quotes.mdb");
            ini.IniWriteValue("Mail", "Server", "mail.example.test");
            ini.IniWriteValue("Database", "Path", "/data/quotes2.mdb");

            Assert.Equal("/data/quotes2.mdb", ini.IniReadValue("Database", "Path"));
            Assert.Equal("mail.example.test", ini.IniReadValue("Mail", "Server"));
            Assert.Equal("", ini.IniReadValue("Mail", "Port"));
            Assert.Equal("", ini.IniReadValue("Printing", "Path"));
        }

        [Fact]
        public void ResizeImageShrinksLargeAndCopiesSmallPictures()
        {
            clsImageWarp warp = new clsImageWarp();
            // 800 x 400 against a limit of 200: the longer side becomes 200 and the other scales
            // by the same quarter to 100. The thumbnail is expected as JPEG even though the source
            // is PNG.
            string sLarge = MakePicture("large.png", 800, 400);
            string sSmall = MakePicture("small.png", 120, 60);

            string sThumb = warp.ResizeImage(sLarge, Path.Combine(msFolder, "largethm.jpeg"), 200, false);
            using (Image img = Image.FromFile(sThumb))
            {
                Assert.Equal(new Size(200, 100), img.Size);
                Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
            }

            // 120 x 60 already fits within 200, so the file is expected to be copied byte for byte
            // rather than re-encoded.
            string sCopy = warp.ResizeImage(sSmall, Path.Combine(msFolder, "smallthm.png"), 200, false);
            Assert.Equal(File.ReadAllBytes(sSmall), File.ReadAllBytes(sCopy));
        }

        private string MakePicture(string sName, int iWidth, int iHeight)
        {
            string sFile = Path.Combine(msFolder, sName);
            // A red ellipse on white gives each picture content rather than a blank image; the
            // result is saved as PNG.
            using (Bitmap bmp = new Bitmap(iWidth, iHeight))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillEllipse(Brushes.Red, 0, 0, iWidth, iHeight);
                }
                bmp.Save(sFile, ImageFormat.Png);
            }
            return sFile;
        }

        [Fact]
        public void ChooseImageImportsEmbroideryArtwork()
        {
            // A Tajima stitch file: 512-byte header, then 3-byte records; five stitches of 81
            // units each way draw a 405 x 405 square, then the end record.
            string sDesign = Path.Combine(msFolder, "design.dst");
            using (FileStream fs = File.Create(sDesign))
            {
                // The header is filled with spaces.
                byte[] abHeader = Enumerable.Repeat((byte)' ', 512).ToArray();
                fs.Write(abHeader, 0, abHeader.Length);
                foreach (byte bMove in new byte[] { 0x07, 0x23, 0x0B, 0x13 })
                {
                    for (int i = 0; i < 5; i++)
                    {
                        fs.Write(new byte[] { 0, 0, bMove }, 0, 3);
                    }
                }
                fs.Write(new byte[] { 0, 0, 0xF3 }, 0, 3);
            }
            string sArtwork = Path.Combine(msFolder, "artwork");
            Directory.CreateDirectory(sArtwork);

            PictureBox picBox = new PictureBox();
            // A folder that exists: with "" Mono's dialog opens on the folder it last showed,
            // which may be gone, and then stops on a message box.
            string sInitialDirectory = sArtwork;
            string sThumb;
            // The timer is started before ChooseImage, which blocks in the modal dialog; using
            // disposes it once the call returns.
            using (Timer timer = AnswerFileDialog(sDesign))
            {
                sThumb = new clsImageWarp().ChooseImage(ref picBox, ref sInitialDirectory, Path.Combine(sArtwork, "current.jpeg"), false);
            }

            // The thumbnail lands beside the given current.jpeg path, named after the design plus
            // 'thm.jpeg', and the ref folder is updated to the folder the design was picked from.
            Assert.Equal(Path.Combine(sArtwork, "designthm.jpeg"), sThumb);
            Assert.Equal(msFolder, sInitialDirectory);
            Assert.False(File.Exists(Path.Combine(sArtwork, "design.jpeg")));   // only the thumbnail stays
            using (Image img = Image.FromFile(sThumb))
            {
                Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                // The longest side is expected at 400, which makes column 200 its middle column.
                Assert.Equal(400, Math.Max(img.Width, img.Height));
                // The square's top edge crosses the thumbnail's middle column near its top; inside is white.
                Assert.Contains(Enumerable.Range(0, 20), y => ((Bitmap)img).GetPixel(200, y).GetBrightness() < 0.5f);
                Assert.True(((Bitmap)img).GetPixel(200, 200).GetBrightness() > 0.9f);
            }
            // The picture box shows the 400 x 400 image scaled with Zoom.
            Assert.Equal(new Size(400, 400), picBox.Image.Size);
            Assert.Equal(PictureBoxSizeMode.Zoom, picBox.SizeMode);
        }

        /// <summary>
        /// Types the file name into the open-file dialog once it is up and presses Open; any
        /// window still open after 20 seconds is closed, so a fault fails the test instead of
        /// hanging it.
        /// </summary>
        private static Timer AnswerFileDialog(string sFile)
        {
            // A Windows Forms timer raises Tick on the UI thread, which the modal dialog keeps
            // pumping, so the handler can touch the dialog's controls.
            Timer timer = new Timer();
            int iSeen = 0;
            int iTicks = 0;

            timer.Interval = 300;
            timer.Tick += (s, e) =>
            {
                // ToArray copies the open forms first, because closing one inside the loop would
                // change the collection being enumerated.
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The dialog is recognised by an editable combo box and an Open button among
                    // its direct controls.
                    ComboBox cboName = frm.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button btnOpen = frm.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
                    // Requiring a second sighting gives the dialog one more tick to settle before
                    // the name is typed; stopping the timer first keeps a later tick from typing
                    // it again.
                    if (cboName != null && btnOpen != null && frm.Visible && ++iSeen >= 2)
                    {
                        timer.Stop();
                        cboName.Text = sFile;
                        btnOpen.PerformClick();
                        return;
                    }
                    // iTicks grows once per form per tick, so with one form, 66 ticks at 300 ms is
                    // 19.8 seconds; more open forms reach the limit sooner.
                    if (++iTicks > 66)
                    {
                        frm.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }
    }
}
