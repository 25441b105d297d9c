/*
 * Checks the static CommonUtilities helpers against the behaviour the rest of the library relies
 * on, with one test per family: value converters and checks, string helpers, path and temp-name
 * helpers, file deletion and lock checks, zip building, the Encrypt/Decrypt round trip, and the
 * error dialog. xUnit builds a new instance for each test, so each test gets its own empty scratch
 * folder from the constructor, and Dispose removes that folder afterwards. The error-dialog test
 * relies on a WinForms timer that ticks inside the dialog's modal loop, so it can act on the open
 * form and then close it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using VelviNo.T_QuoterClassLibrary;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The CommonUtilities rules the library's jobs rest on, related cases grouped.
    /// </summary>
    public class CommonUtilitiesTests : IDisposable
    {
        /// <summary>
        /// Scratch folder for one test; the GUID suffix in "N" form (32 hex digits, no hyphens)
        /// keeps parallel or repeated runs apart.
        /// </summary>
        private readonly string msFolder;

        public CommonUtilitiesTests()
        {
            msFolder = Path.Combine(Path.GetTempPath(), "h004cu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(msFolder);
        }

        public void Dispose()
        {
            // Cleanup errors are swallowed, so a file still held open does not turn a passing test
            // into a failure.
            try { Directory.Delete(msFolder, true); }
            catch { }
        }

        [Fact]
        public void ConvertersTurnEmptyAndBadValuesIntoZeroFalseOrEmpty()
        {
            // Each of these inputs (null, DBNull, empty text and non-numeric text) must give the
            // neutral value from every converter, never an exception.
            foreach (object o in new object[] { null, DBNull.Value, "", "abc" })
            {
                Assert.Equal(0, CommonUtilities.cInt32(o));
                Assert.Equal(0.0, CommonUtilities.cDbl(o));
                Assert.Equal(0m, CommonUtilities.cDec(o));
                Assert.Equal(0f, CommonUtilities.cSng(o));
                Assert.False(CommonUtilities.cBool(o));
                Assert.Equal(CommonUtilities.DefaultDate(), CommonUtilities.cDate(o));
            }
            Assert.Equal("", CommonUtilities.cStr(DBNull.Value));
            Assert.Equal("", CommonUtilities.cStr(null));
            // 1e12 is far above Int32.MaxValue (2,147,483,647), and the test expects 0 rather than
            // an overflow.
            Assert.Equal(0, CommonUtilities.cInt32(1e12));

            // 12.5 is formatted in the current culture, so the test holds whether the decimal
            // separator is '.' or ','; the converters must therefore parse with the current
            // culture too.
            string sHalf = (12.5).ToString(CultureInfo.CurrentCulture);
            Assert.Equal(42, CommonUtilities.cInt32("42"));
            // 7.2 gives 7; this input cannot tell truncation from rounding.
            Assert.Equal(7, CommonUtilities.cInt32(7.2));
            Assert.Equal(12.5, CommonUtilities.cDbl(sHalf));
            Assert.Equal(12.5m, CommonUtilities.cDec(sHalf));
            Assert.True(CommonUtilities.cBool("True"));
            Assert.True(CommonUtilities.cBool("true"));
            Assert.False(CommonUtilities.cBool("false"));
            // -1, the numeric True of VB, counts as true.
            Assert.True(CommonUtilities.cBool(-1));
            Assert.Equal("5", CommonUtilities.cStr(5));
            // A date written out in current-culture text must read back as the same DateTime.
            Assert.Equal(new DateTime(2020, 3, 4), CommonUtilities.cDate(new DateTime(2020, 3, 4).ToString(CultureInfo.CurrentCulture)));

            Assert.True(CommonUtilities.IsNumeric(sHalf));
            Assert.False(CommonUtilities.IsNumeric(""));
            Assert.False(CommonUtilities.IsNumeric("12a"));
            // IsDate must accept the current culture's short date form.
            Assert.True(CommonUtilities.IsDate(new DateTime(2020, 3, 4).ToShortDateString()));
            Assert.False(CommonUtilities.IsDate("soon"));
            // Both the ten-digit form with a bracketed area code and the bare seven-digit form
            // pass; too few digits or leading words fail.
            Assert.True(CommonUtilities.IsPhone("(555) 123-4567"));
            Assert.True(CommonUtilities.IsPhone("555-1234"));
            Assert.False(CommonUtilities.IsPhone("555-12"));
            Assert.False(CommonUtilities.IsPhone("call 555-1234"));
        }

        [Fact]
        public void StringHelpersFollowVbRules()
        {
            // Unlike Substring, a count past the length returns the whole string instead of
            // throwing.
            Assert.Equal("ab", CommonUtilities.Left("abc", 2));
            Assert.Equal("abc", CommonUtilities.Left("abc", 10));
            Assert.Equal("", CommonUtilities.Left("", 3));
            Assert.Equal("bc", CommonUtilities.Right("abc", 2));
            Assert.Equal("abc", CommonUtilities.Right("abc", 10));
            Assert.Equal("", CommonUtilities.Right("", 1));

            // Mid is 1-based; past the end gives "".
            Assert.Equal("Name", CommonUtilities.Mid("cusName", 4));
            // Counting from 1 (c=1, u=2, s=3), position 4 of "cusName" is 'N'.
            Assert.Equal("N", CommonUtilities.Mid("cusName", 4, 1));
            Assert.Equal("cus", CommonUtilities.Mid("cusName", 1, 3));
            Assert.Equal("", CommonUtilities.Mid("abc", 4));
            // A start past the end gives "" even when a length is given.
            Assert.Equal("", CommonUtilities.Mid("abc", 5, 2));
            // Asc and Chr map between characters and codes: 65 is 'A' and 34 is the double quote.
            Assert.Equal(65, CommonUtilities.Asc("A"));
            Assert.Equal("\"", CommonUtilities.Chr(34));

            // TakeOffEnd removes the end once, and only when it is there.
            Assert.Equal("a,b", CommonUtilities.TakeOffEnd("a,b,", ","));
            // With "a,b,," only one trailing comma goes, leaving "a,b,".
            Assert.Equal("a,b,", CommonUtilities.TakeOffEnd("a,b,,", ","));
            Assert.Equal("a OR b", CommonUtilities.TakeOffEnd("a OR b OR ", " OR "));
            Assert.Equal("abc", CommonUtilities.TakeOffEnd("abc", ","));
            // The end to remove can be several characters long, as with a file extension.
            Assert.Equal("quotes", CommonUtilities.TakeOffEnd("quotes.mdb", ".mdb"));

            // GetField is 1-based, "" past the last field; NumberOfWords bounds the loop over it.
            Assert.Equal("b", CommonUtilities.GetField("a,b,c", 2, ","));
            // "a,b,c" has 3 fields, so field 4 is "".
            Assert.Equal("", CommonUtilities.GetField("a,b,c", 4, ","));
            Assert.Equal("logo", CommonUtilities.GetField("logo.v2.png", 1, "."));
            Assert.Equal("7", CommonUtilities.GetField("3:7", 2, ":"));
            Assert.Equal("b", CommonUtilities.GetField("a,,b", 2, ","));
            Assert.Equal(3, CommonUtilities.NumberOfWords("a,b,c", ","));
            // Empty text has no words.
            Assert.Equal(0, CommonUtilities.NumberOfWords("", ","));
            Assert.Equal(4, CommonUtilities.NumberOfWords("it  crashed on save", " "));

            // The result starts right after the start marker (so it keeps "(") and stops before
            // the end marker.
            Assert.Equal("(a = 1 AND b = 2", CommonUtilities.StringBetween("UPDATE t WHERE (a = 1 AND b = 2)", "WHERE ", ")"));
            // Without the start marker the result is "".
            Assert.Equal("", CommonUtilities.StringBetween("no marker here", "WHERE ", ")"));
            // The text before the marker keeps its trailing space.
            Assert.Equal("UPDATE t ", CommonUtilities.StringBefore("UPDATE t WHERE x", "WHERE "));
            // Every character of the second argument is removed wherever it occurs.
            Assert.Equal("5551234567", CommonUtilities.FilterInvalid("(555) 123-4567", "()- "));
            // '/' and '?' are dropped; '_' and '.' survive.
            Assert.Equal("a_1.zip", CommonUtilities.FilterFileName("a/_1?.zip"));
            // A count of 0 gives "" rather than an error.
            Assert.Equal("", CommonUtilities.charString(0, " "));
            Assert.Equal("---", CommonUtilities.charString(3, "-"));
            // True for text where one word comes three times, false for text where no word
            // repeats.
            Assert.True(CommonUtilities.WordPattern("test test test it", " ", 3));
            Assert.False(CommonUtilities.WordPattern("open the quote then save", " ", 3));
            // A space becomes %20 and a newline %0A.
            Assert.Equal("a%20b%0Ac", CommonUtilities.URLEscape("a b\nc"));
        }

        [Fact]
        public void PathHelpersSplitPathsAndMakeNewNames()
        {
            // The platform separator, used below to check ExecutionPathLibrary on either OS.
            string s = Path.DirectorySeparatorChar.ToString();

            // A separator is added only when the path lacks one; a trailing '\' counts as present
            // too, and empty text stays empty instead of turning into a root.
            Assert.Equal("/data/", CommonUtilities.PathSlash("/data"));
            Assert.Equal("/data/", CommonUtilities.PathSlash("/data/"));
            Assert.Equal(@"c:\data\", CommonUtilities.PathSlash(@"c:\data\"));
            Assert.Equal("", CommonUtilities.PathSlash(""));
            // Both '/' and '\' separate folders; the last separator is dropped together with the
            // file name, and a bare name has no path.
            Assert.Equal("/data", CommonUtilities.ExtractPath("/data/quotes.mdb"));
            Assert.Equal(@"c:\data", CommonUtilities.ExtractPath(@"c:\data\quotes.mdb"));
            Assert.Equal("", CommonUtilities.ExtractPath("quotes.mdb"));
            Assert.Equal("quotes.mdb", CommonUtilities.ExtractFileName("/data/quotes.mdb"));
            Assert.Equal("quotes", CommonUtilities.ExtractFileNameOnly(@"c:\data\quotes.mdb"));
            Assert.Equal(".mdb", CommonUtilities.ExtractExtension("/data/quotes.mdb"));
            // The dot in the folder "data.d" must not be taken as the extension of README.
            Assert.Equal("", CommonUtilities.ExtractExtension("/data.d/README"));
            Assert.EndsWith(s, CommonUtilities.ExecutionPathLibrary());

            // The extension may come with or without its dot; the name is new and starts with tmp.
            string sWithDot = CommonUtilities.TempFileName(msFolder, ".BMP");
            string sWithoutDot = CommonUtilities.TempFileName(msFolder, "jpeg");
            Assert.Equal(msFolder, CommonUtilities.ExtractPath(sWithDot));
            Assert.StartsWith("tmp", CommonUtilities.ExtractFileName(sWithDot));
            Assert.EndsWith(".BMP", sWithDot);
            Assert.EndsWith(".jpeg", sWithoutDot);
            // A second call with the same arguments must give another name.
            Assert.NotEqual(sWithDot, CommonUtilities.TempFileName(msFolder, ".BMP"));
            // TempDirectory only returns a name; the test expects no folder to be created.
            Assert.False(Directory.Exists(CommonUtilities.TempDirectory(msFolder)));
            Assert.False(CommonUtilities.FileExists(""));
        }

        [Fact]
        public void DeleteHelpersRemoveOnlyWhatMatches()
        {
            // Two files match tmp*.bmp and one does not; the nested folder holding a file shows
            // that DeleteDirectories removes folders that are not empty.
            File.WriteAllText(Path.Combine(msFolder, "tmpa1.bmp"), "x");
            File.WriteAllText(Path.Combine(msFolder, "tmpb2.bmp"), "x");
            File.WriteAllText(Path.Combine(msFolder, "keep.bmp"), "x");
            Directory.CreateDirectory(Path.Combine(msFolder, "tmpdir", "inner"));
            File.WriteAllText(Path.Combine(msFolder, "tmpdir", "inner", "a.txt"), "x");

            // PathSlash puts the separator between the folder and the wildcard.
            CommonUtilities.DeleteFiles(CommonUtilities.PathSlash(msFolder) + "tmp*.bmp");
            Assert.Equal(new[] { "keep.bmp" }, Directory.GetFiles(msFolder).Select(Path.GetFileName).ToArray());

            // Every subfolder goes, while files at the top level stay.
            CommonUtilities.DeleteDirectories(Path.Combine(msFolder, "*.*"));
            Assert.Empty(Directory.GetDirectories(msFolder));
            Assert.True(File.Exists(Path.Combine(msFolder, "keep.bmp")));

            string sLocked = Path.Combine(msFolder, "keep.bmp");
            // FileShare.None holds the file exclusively, so TestRead must report false while the
            // stream is open.
            using (new FileStream(sLocked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(CommonUtilities.TestRead(sLocked));
            }
            // Once the stream is disposed, the file reads again and WaitToDelete can remove it.
            Assert.True(CommonUtilities.TestRead(sLocked));
            CommonUtilities.WaitToDelete(sLocked, 500);
            Assert.False(File.Exists(sLocked));
        }

        [Fact]
        public void AddFilesToZipAddsEncryptedEntriesToNewAndExistingZips()
        {
            // One .mdb, two .xml files at different depths, and a .txt that neither call's pattern
            // matches.
            string sData = Path.Combine(msFolder, "data");
            Directory.CreateDirectory(Path.Combine(sData, "sub"));
            File.WriteAllText(Path.Combine(sData, "quotes_backup.mdb"), "database");
            File.WriteAllText(Path.Combine(sData, "ErrorTracking.xml"), "<errors/>");
            File.WriteAllText(Path.Combine(sData, "sub", "Email.xml"), "<mail/>");
            File.WriteAllText(Path.Combine(sData, "notes.txt"), "left out");
            // The zip is written inside the folder being zipped.
            string sZip = Path.Combine(sData, "Acme_3.zip");

            // The first call creates the zip with one file and no recursion; the second adds to
            // the existing zip with recursion, which keeps sub/Email.xml under its relative path.
            CommonUtilities.AddFilesToZip(sZip, sData, "quotes_backup.mdb", false, "secret");
            CommonUtilities.AddFilesToZip(sZip, sData, "*.xml", true, "secret");

            using (ZipFile zip = new ZipFile(sZip))
            {
                // Ordinal sorting makes the check independent of entry order; notes.txt must be
                // absent.
                Assert.Equal(new[] { "ErrorTracking.xml", "quotes_backup.mdb", "sub/Email.xml" },
                    zip.Cast<ZipEntry>().Select(z => z.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                Assert.All(zip.Cast<ZipEntry>(), z => Assert.True(z.IsCrypted));
                // Without the password, reading an encrypted entry throws ZipException.
                Assert.Throws<ZipException>(() => new StreamReader(zip.GetInputStream(zip.GetEntry("quotes_backup.mdb"))).ReadToEnd());
                zip.Password = "secret";
                Assert.Equal("database", new StreamReader(zip.GetInputStream(zip.GetEntry("quotes_backup.mdb"))).ReadToEnd());
                Assert.Equal("<mail/>", new StreamReader(zip.GetInputStream(zip.GetEntry("sub/Email.xml"))).ReadToEnd());
            }
        }

        [Fact]
        public void DecryptReadsBackWhatEncryptStored()
        {
            // The stored form must differ from the plain text and decrypt back to it.
            string sStored = CommonUtilities.Encrypt("p@ss word");

            Assert.NotEqual("p@ss word", sStored);
            Assert.Equal("p@ss word", CommonUtilities.Decrypt(sStored));
            // Empty text, or text that Encrypt did not produce, must give "" rather than an
            // exception.
            Assert.Equal("", CommonUtilities.Decrypt(""));
            Assert.Equal("", CommonUtilities.Decrypt("not stored by Encrypt"));
        }

        [Fact]
        public void DisplayErrorShowsOneErrorFormAndReportsNetworkFailures()
        {
            // Sentinels: if the tick never runs, -1 and true make the later assertions fail.
            int iFormsOpen = -1;
            int iFormsAfterSecondError = -1;
            bool bSecondIsNetwork = true;
            // A System.Windows.Forms.Timer ticks on the UI thread, including inside the modal loop
            // of the error form, while the first DisplayError call below is still blocked.
            Timer timer = new Timer();

            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                Form[] afrm = Application.OpenForms.OfType<frmError>().ToArray();
                // The form is not up yet, so wait for the next tick.
                if (afrm.Length == 0)
                {
                    return;
                }
                // The timer is stopped first so the work below, which runs another DisplayError
                // call, happens only once.
                timer.Stop();
                iFormsOpen = afrm.Length;
                // A second error while the form is up is logged only and returns at once.
                bSecondIsNetwork = CommonUtilities.DisplayError(new InvalidOperationException("second"), "CommonUtilitiesTests", "Second");
                // The count is still 1, so the second error opened no new form; the handler then
                // clicks the "don't send" button to close the form and let the first call return.
                iFormsAfterSecondError = Application.OpenForms.OfType<frmError>().Count();
                ((Button)afrm[0].Controls.Find("btnDontSend", true)[0]).PerformClick();
            };
            timer.Start();

            // An IOException about a lost network name is reported as a network failure (true);
            // the InvalidOperationException is not.
            bool bNetwork = CommonUtilities.DisplayError(new IOException("The specified network name is no longer available."), "CommonUtilitiesTests", "First");
            timer.Dispose();

            Assert.Equal(1, iFormsOpen);
            Assert.Equal(1, iFormsAfterSecondError);
            Assert.True(bNetwork);
            Assert.False(bSecondIsNetwork);
            // The logged line has the form "Class.Method: message".
            Assert.Contains("CommonUtilitiesTests.Second: second", File.ReadAllText(Log.LogFileName));
            // After both calls the test expects gbGenericErrorHandling to be false.
            Assert.False(CommonUtilities.gbGenericErrorHandling);
            Assert.Empty(Application.OpenForms.OfType<frmError>());
        }
    }
}
