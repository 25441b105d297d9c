using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;

namespace VelviNo.T_QuoterClassLibrary
{
    /// <summary>
    /// Shared helpers of the class library: program settings, registry, error handling, files and
    /// folders, external programs, and small string and conversion rules in the style of VB.
    /// The 001 controls call it by its short name u.
    /// </summary>
    public class CommonUtilities
    {
        private const string NOTEPAD_FILE = "NotepadMessage.txt";
        private const string CRYPT_PHRASE = "VelviNo.T_QuoterClassLibrary.CommonUtilities";
        private static readonly byte[] CRYPT_SALT = Encoding.ASCII.GetBytes("T-Quoter Settings");
        private static Random mRandom = new Random();
        private static bool mbInDisplayError = false;
        private static bool mbInErrorTrace = false;

        private CommonUtilities() { }

        #region "Program settings"

        public const string crlf = "\r\n";
        /// <summary>
        /// First and second part of the registry key Software\CompanyName\ProgramName; the host
        /// program may set them before first use.
        /// </summary>
        public static string CompanyName = "VelviNo";
        public static string ProgramName = "T-Quoter";
        public static double Version = 0;
        public static string VersionBuild = "";
        public static string SupportEMail = "";
        /// <summary>
        /// Screen and tab the user is on, set by the host screens for the error report.
        /// </summary>
        public static string CurrentScreen = "";
        public static string CurrentTab = "";
        /// <summary>
        /// True while an error form is open; DisplayError then shows no second one.
        /// </summary>
        public static bool gbGenericErrorHandling = false;

        #endregion

        #region "Error handling"

        public static bool DisplayError(Exception ex, string sClassName, string sProcedureName)
        {
            return DisplayError(ex, sClassName, sProcedureName, "");
        }

        /// <summary>
        /// Logs the error and shows it in frmError (modal) unless an error form is already open or
        /// this is a nested call. Returns true when the failure looks like a lost network drive,
        /// so database callers can tell the user about a possible network outage.
        /// </summary>
        public static bool DisplayError(Exception ex, string sClassName, string sProcedureName, string sAdditionalInfo)
        {
            bool bNetwork = IsNetworkFailure(ex);

            if (mbInDisplayError || gbGenericErrorHandling)
            {
                // Only the trace gets this one; the error being shown stays on screen alone.
                if (!mbInErrorTrace)
                {
                    mbInErrorTrace = true;
                    try
                    {
                        if (Log.IsErrorEnabled) { Log.Error(sClassName + "." + sProcedureName + ": " + ex.Message); }
                    }
                    catch { }
                    finally
                    {
                        mbInErrorTrace = false;
                    }
                }
                return bNetwork;
            }

            mbInDisplayError = true;
            try
            {
                string sScreenShot = ScreenShot();
                using (frmError frm = new frmError(ex, ProgramName, sClassName, sProcedureName, Version, VersionBuild, sAdditionalInfo, sScreenShot))
                {
                    frm.ShowDialog();
                }
            }
            catch { }
            finally
            {
                mbInDisplayError = false;
                gbGenericErrorHandling = false;
            }
            return bNetwork;
        }

        /// <summary>
        /// A failure looks like a lost network drive when its text or that of an inner exception
        /// speaks of the network ("Disk or network error.", "The specified network name is no
        /// longer available.").
        /// </summary>
        private static bool IsNetworkFailure(Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e.Message.ToLower().IndexOf("network") >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves a picture of the screen as tmp*.bmp in the program's temp folder for the error
        /// report (frmError deletes the tmp*.bmp there); "" when no picture can be taken.
        /// </summary>
        private static string ScreenShot()
        {
            try
            {
                Rectangle rBounds = Screen.PrimaryScreen.Bounds;
                string sFolder = Path.Combine(Path.GetTempPath(), FilterFileName(ProgramName));
                Directory.CreateDirectory(sFolder);
                string sFile = TempFileName(sFolder, ".bmp");

                using (Bitmap bmp = new Bitmap(rBounds.Width, rBounds.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.CopyFromScreen(rBounds.Location, Point.Empty, rBounds.Size);
                    }
                    bmp.Save(sFile, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                return sFile;
            }
            catch
            {
                return "";
            }
        }

        public static void MessageBoxExclamation(string sMessage, string sCaption)
        {
            MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void MessageBoxOk(string sMessage, string sCaption)
        {
            MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes the text to NotepadMessage.txt in sFolder and opens it with notepad when one is
        /// found (bWriteOnly skips that). Returns the file path, or "" when it cannot be written.
        /// </summary>
        public static string NotepadMessage(string sMessage, string sFolder)
        {
            return NotepadMessage(sMessage, sFolder, false);
        }

        public static string NotepadMessage(string sMessage, string sFolder, bool bWriteOnly)
        {
            string sFile = PathSlash(sFolder) + NOTEPAD_FILE;

            try
            {
                File.WriteAllText(sFile, sMessage.Replace("\r\n", "\n").Replace("\n", crlf));
            }
            catch
            {
                return "";
            }

            if (!bWriteOnly)
            {
                string sNotepad = FindProgram("notepad.exe");
                if (sNotepad.Length == 0)
                {
                    sNotepad = FindProgram("notepad");
                }
                if (sNotepad.Length > 0)
                {
                    try
                    {
                        Process.Start(sNotepad, Chr(34) + sFile + Chr(34));
                    }
                    catch { }
                }
            }
            return sFile;
        }

        #endregion

        #region "Machine"

        /// <summary>
        /// Folder of this library, ending with a separator. The original location is used, not a
        /// shadow copy, so files shipped beside the library are found.
        /// </summary>
        public static string ExecutionPathLibrary()
        {
            string sLocation;

            try
            {
                sLocation = new Uri(typeof(CommonUtilities).Assembly.CodeBase).LocalPath;
            }
            catch
            {
                sLocation = typeof(CommonUtilities).Assembly.Location;
            }
            return PathSlash(Path.GetDirectoryName(sLocation));
        }

        /// <summary>
        /// Reads HKCU\Software\sCompany\sProgram\sValueName; "" when absent.
        /// </summary>
        public static string GetReg(string sCompany, string sProgram, string sValueName)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + sCompany + @"\" + sProgram))
                {
                    if (key == null)
                    {
                        return "";
                    }
                    return cStr(key.GetValue(sValueName));
                }
            }
            catch
            {
                return "";
            }
        }

        public static void SaveReg(string sCompany, string sProgram, string sValueName, string sValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + sCompany + @"\" + sProgram))
            {
                key.SetValue(sValueName, sValue);
            }
        }

        /// <summary>
        /// True when a network interface other than loopback is up; nothing is contacted.
        /// </summary>
        public static bool CheckInternetConnection(bool bShowMessage)
        {
            bool bConnected = false;

            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        bConnected = true;
                        break;
                    }
                }
            }
            catch
            {
                bConnected = false;
            }

            if (!bConnected && bShowMessage)
            {
                MessageBoxExclamation("You are not connected to the internet.", "No Connection");
            }
            return bConnected;
        }

        /// <summary>
        /// Runs sProgram (from this library's folder when it is there, else from the PATH) with
        /// the arguments. With bWait it waits and returns what the program wrote; otherwise it
        /// returns the process id.
        /// </summary>
        public static string Shell(string sProgram, string sArguments, ProcessWindowStyle eWindowStyle, bool bWait)
        {
            ProcessStartInfo psi = new ProcessStartInfo();

            psi.FileName = FileExists(ExecutionPathLibrary() + sProgram) ? ExecutionPathLibrary() + sProgram : sProgram;
            psi.Arguments = sArguments;
            psi.WindowStyle = eWindowStyle;
            psi.CreateNoWindow = (eWindowStyle == ProcessWindowStyle.Hidden);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = bWait;
            psi.RedirectStandardError = bWait;

            using (Process proc = Process.Start(psi))
            {
                if (!bWait)
                {
                    return proc.Id.ToString();
                }
                string sError = "";
                Thread thError = new Thread(() => sError = proc.StandardError.ReadToEnd());
                thError.Start();
                string sOutput = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                thError.Join();
                return sOutput + sError;
            }
        }

        /// <summary>
        /// Full path of a program in this library's folder or on the PATH; "" when not found.
        /// </summary>
        private static string FindProgram(string sProgram)
        {
            if (FileExists(ExecutionPathLibrary() + sProgram))
            {
                return ExecutionPathLibrary() + sProgram;
            }
            foreach (string sDir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
            {
                if (sDir.Length > 0 && FileExists(PathSlash(sDir) + sProgram))
                {
                    return PathSlash(sDir) + sProgram;
                }
            }
            return "";
        }

        public static string GetOSVersion()
        {
            string sOS = Environment.OSVersion.VersionString;

            try
            {
                // Linux names its distribution in os-release.
                if (File.Exists("/etc/os-release"))
                {
                    foreach (string sLine in File.ReadAllLines("/etc/os-release"))
                    {
                        if (sLine.StartsWith("PRETTY_NAME="))
                        {
                            sOS = sLine.Substring(12).Trim('"') + " (" + sOS + ")";
                        }
                    }
                }
            }
            catch { }
            return sOS;
        }

        public static string GetCPUInfo()
        {
            string sCPU = "";

            try
            {
                sCPU = GetRegMachine(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString");
                if (sCPU.Length == 0 && File.Exists("/proc/cpuinfo"))
                {
                    foreach (string sLine in File.ReadAllLines("/proc/cpuinfo"))
                    {
                        if (sLine.StartsWith("model name") || sLine.StartsWith("Hardware"))
                        {
                            sCPU = StringAfter(sLine, ":").Trim();
                            break;
                        }
                    }
                }
            }
            catch { }
            return (sCPU.Length > 0 ? sCPU + ", " : "") + Environment.ProcessorCount.ToString() + " processors";
        }

        public static string GetTotalRAM()
        {
            try
            {
                if (File.Exists("/proc/meminfo"))
                {
                    // First line: "MemTotal:  16318864 kB"
                    string sKB = FilterInvalid(StringAfter(File.ReadAllLines("/proc/meminfo")[0], ":"), " kB");
                    return (cDbl(sKB) / 1024).ToString("#,##0") + " MB";
                }
                return (new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory / 1048576).ToString("#,##0") + " MB";
            }
            catch
            {
                return "";
            }
        }

        public static string GetFreeSpace(string sRoot)
        {
            try
            {
                DriveInfo di = new DriveInfo(sRoot);
                return (di.AvailableFreeSpace / 1048576).ToString("#,##0") + " MB free of " + (di.TotalSize / 1048576).ToString("#,##0") + " MB";
            }
            catch
            {
                return "";
            }
        }

        private static string GetRegMachine(string sKey, string sValueName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(sKey))
                {
                    return key == null ? "" : cStr(key.GetValue(sValueName)).Trim();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Footer every outgoing e-mail gets.
        /// </summary>
        public static string GetEmailFooter()
        {
            return "Sent by " + ProgramName;
        }

        #endregion

        #region "Encryption"

        /// <summary>
        /// Encrypts a setting (the SMTP password) for the registry as base64; "" stays "".
        /// </summary>
        public static string Encrypt(string sPlain)
        {
            if (sPlain == null || sPlain.Length == 0)
            {
                return "";
            }
            using (SymmetricAlgorithm alg = CreateCipher())
            {
                byte[] abPlain = Encoding.UTF8.GetBytes(sPlain);
                return Convert.ToBase64String(alg.CreateEncryptor().TransformFinalBlock(abPlain, 0, abPlain.Length));
            }
        }

        /// <summary>
        /// Reverses Encrypt; "" or text that Encrypt did not make gives "".
        /// </summary>
        public static string Decrypt(string sCipher)
        {
            if (sCipher == null || sCipher.Length == 0)
            {
                return "";
            }
            try
            {
                using (SymmetricAlgorithm alg = CreateCipher())
                {
                    byte[] abCipher = Convert.FromBase64String(sCipher);
                    return Encoding.UTF8.GetString(alg.CreateDecryptor().TransformFinalBlock(abCipher, 0, abCipher.Length));
                }
            }
            catch
            {
                return "";
            }
        }

        private static SymmetricAlgorithm CreateCipher()
        {
            SymmetricAlgorithm alg = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(CRYPT_PHRASE, CRYPT_SALT, 1000))
            {
                alg.Key = kdf.GetBytes(32);
                alg.IV = kdf.GetBytes(16);
            }
            return alg;
        }

        #endregion

        #region "Files and folders"

        /// <summary>
        /// File.Exists that never throws; "" gives false.
        /// </summary>
        public static bool FileExists(string sFile)
        {
            return File.Exists(sFile);
        }

        /// <summary>
        /// Appends a separator unless the path ends with one; "" stays "".
        /// </summary>
        public static string PathSlash(string sPath)
        {
            if (sPath == null || sPath.Length == 0)
            {
                return "";
            }
            if (sPath.EndsWith("\\") || sPath.EndsWith("/"))
            {
                return sPath;
            }
            return sPath + Path.DirectorySeparatorChar;
        }

        private static int LastSeparator(string sPath)
        {
            return sPath.LastIndexOfAny(new char[] { '\\', '/' });
        }

        /// <summary>
        /// Folder of a file path without the trailing separator; "" when the path has no folder.
        /// </summary>
        public static string ExtractPath(string sFullPath)
        {
            if (sFullPath == null)
            {
                return "";
            }
            int i = LastSeparator(sFullPath);
            if (i < 0)
            {
                return "";
            }
            // The root keeps its separator.
            return i == 0 ? sFullPath.Substring(0, 1) : sFullPath.Substring(0, i);
        }

        public static string ExtractFileName(string sFullPath)
        {
            if (sFullPath == null)
            {
                return "";
            }
            return sFullPath.Substring(LastSeparator(sFullPath) + 1);
        }

        public static string ExtractFileNameOnly(string sFullPath)
        {
            string sName = ExtractFileName(sFullPath);
            return TakeOffEnd(sName, ExtractExtension(sName));
        }

        /// <summary>
        /// Extension with its dot (".mdb"); "" when the name has none.
        /// </summary>
        public static string ExtractExtension(string sFullPath)
        {
            string sName = ExtractFileName(sFullPath);
            int i = sName.LastIndexOf('.');
            return i < 0 ? "" : sName.Substring(i);
        }

        /// <summary>
        /// New file name tmp&lt;random&gt;&lt;extension&gt; in sFolder that does not exist yet; the
        /// extension may be given with or without its dot.
        /// </summary>
        public static string TempFileName(string sFolder, string sExtension)
        {
            string sFile;

            if (sExtension.Length > 0 && !sExtension.StartsWith("."))
            {
                sExtension = "." + sExtension;
            }
            do
            {
                sFile = PathSlash(sFolder) + "tmp" + GetRandomString(8) + sExtension;
            } while (FileExists(sFile) || Directory.Exists(sFile));
            return sFile;
        }

        /// <summary>
        /// New folder path tmp&lt;random&gt; under sParent that does not exist yet; the caller
        /// creates it.
        /// </summary>
        public static string TempDirectory(string sParent)
        {
            return TempFileName(sParent, "");
        }

        /// <summary>
        /// Deletes the files that match the name pattern of the path (e.g. "c:\a\tmp*.bmp");
        /// files that cannot be deleted are left.
        /// </summary>
        public static void DeleteFiles(string sPathPattern)
        {
            try
            {
                foreach (string sFile in Directory.GetFiles(ExtractPath(sPathPattern), ExtractFileName(sPathPattern)))
                {
                    try { File.Delete(sFile); }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the sub-folders, with their contents, that match the name pattern of the path.
        /// </summary>
        public static void DeleteDirectories(string sPathPattern)
        {
            try
            {
                foreach (string sDir in Directory.GetDirectories(ExtractPath(sPathPattern), ExtractFileName(sPathPattern)))
                {
                    try { Directory.Delete(sDir, true); }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the file, retrying for up to iMilliseconds while it is locked.
        /// </summary>
        public static void WaitToDelete(string sFile, int iMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds);

            while (FileExists(sFile))
            {
                try
                {
                    File.Delete(sFile);
                }
                catch
                {
                    if (DateTime.Now > dtEnd)
                    {
                        return;
                    }
                    Sleep(50);
                }
            }
        }

        /// <summary>
        /// True when the file can be opened for reading, i.e. it exists and nobody writes it.
        /// </summary>
        public static bool TestRead(string sFile)
        {
            try
            {
                using (FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the files of sFolder that match sFileSpec (and, with bRecurse, those of its
        /// sub-folders) to the zip, creating it when absent; entries are encrypted with the
        /// password.
        /// </summary>
        public static void AddFilesToZip(string sZipFile, string sFolder, string sFileSpec, bool bRecurse, string sPassword)
        {
            string sRoot = PathSlash(sFolder);
            string[] asFiles = Directory.GetFiles(sFolder, sFileSpec, bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            ZipFile zip = FileExists(sZipFile) ? new ZipFile(sZipFile) : ZipFile.Create(sZipFile);

            try
            {
                zip.Password = sPassword;
                zip.BeginUpdate();
                foreach (string sFile in asFiles)
                {
                    if (Path.GetFullPath(sFile) != Path.GetFullPath(sZipFile))
                    {
                        zip.Add(sFile, sFile.Substring(sRoot.Length).Replace('\\', '/'));
                    }
                }
                zip.CommitUpdate();
            }
            finally
            {
                zip.Close();
            }
        }

        #endregion

        #region "Pictures"

        /// <summary>
        /// Fits the picture into the box, keeping its aspect ratio.
        /// </summary>
        public static void ZoomPictureBox(PictureBox picBox)
        {
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            picBox.Refresh();
        }

        #endregion

        #region "Timing and random values"

        public static void Sleep(int iMilliseconds)
        {
            Thread.Sleep(iMilliseconds);
        }

        public static void SleepRandom(int iMinMilliseconds, int iMaxMilliseconds)
        {
            Thread.Sleep(RandomInt(iMinMilliseconds, iMaxMilliseconds));
        }

        /// <summary>
        /// Random whole number from iMin to iMax, both included.
        /// </summary>
        public static int RandomInt(int iMin, int iMax)
        {
            lock (mRandom)
            {
                return mRandom.Next(iMin, iMax + 1);
            }
        }

        /// <summary>
        /// Random lower-case letters and digits, safe in file names.
        /// </summary>
        public static string GetRandomString(int iLength)
        {
            const string CHARS = "abcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder sb = new StringBuilder(iLength);

            for (int i = 0; i < iLength; i++)
            {
                sb.Append(CHARS[RandomInt(0, CHARS.Length - 1)]);
            }
            return sb.ToString();
        }

        #endregion

        #region "Strings"

        public static string charString(int iCount, string sChars)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < iCount; i++)
            {
                sb.Append(sChars);
            }
            return sb.ToString();
        }

        /// <summary>
        /// VB Left: the first iLength characters, the whole string when it is shorter.
        /// </summary>
        public static string Left(string s, int iLength)
        {
            return Microsoft.VisualBasic.Strings.Left(s, Math.Max(0, iLength));
        }

        public static string Right(string s, int iLength)
        {
            return Microsoft.VisualBasic.Strings.Right(s, Math.Max(0, iLength));
        }

        /// <summary>
        /// VB Mid: from the 1-based position iStart to the end; "" past the end.
        /// </summary>
        public static string Mid(string s, int iStart)
        {
            s = s ?? "";
            if (iStart < 1)
            {
                iStart = 1;
            }
            return iStart > s.Length ? "" : s.Substring(iStart - 1);
        }

        public static string Mid(string s, int iStart, int iLength)
        {
            return Left(Mid(s, iStart), iLength);
        }

        /// <summary>
        /// Character code of the first character; 0 for "".
        /// </summary>
        public static int Asc(string s)
        {
            return (s == null || s.Length == 0) ? 0 : (int)s[0];
        }

        public static string Chr(int iCode)
        {
            return ((char)iCode).ToString();
        }

        /// <summary>
        /// Removes sEnd once when s ends with it.
        /// </summary>
        public static string TakeOffEnd(string s, string sEnd)
        {
            s = s ?? "";
            if (sEnd.Length > 0 && s.EndsWith(sEnd, StringComparison.Ordinal))
            {
                return s.Substring(0, s.Length - sEnd.Length);
            }
            return s;
        }

        /// <summary>
        /// The 1-based iField-th non-empty field of s split at sDelimiter; "" past the last one.
        /// </summary>
        public static string GetField(string s, int iField, string sDelimiter)
        {
            string[] asFields = (s ?? "").Split(new string[] { sDelimiter }, StringSplitOptions.RemoveEmptyEntries);

            if (iField < 1 || iField > asFields.Length)
            {
                return "";
            }
            return asFields[iField - 1];
        }

        /// <summary>
        /// Number of non-empty fields of s split at sDelimiter ("a b  c" has 3 words).
        /// </summary>
        public static int NumberOfWords(string s, string sDelimiter)
        {
            return (s ?? "").Split(new string[] { sDelimiter }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// True when one word follows itself iRepeats times or more ("test test test"), the mark
        /// of text typed only to get past a check.
        /// </summary>
        public static bool WordPattern(string s, string sDelimiter, int iRepeats)
        {
            string[] asWords = (s ?? "").Split(new string[] { sDelimiter }, StringSplitOptions.RemoveEmptyEntries);
            int iRun = 1;

            for (int i = 1; i < asWords.Length; i++)
            {
                iRun = (asWords[i] == asWords[i - 1]) ? iRun + 1 : 1;
                if (iRun >= iRepeats)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// s without any of the characters in sInvalid.
        /// </summary>
        public static string FilterInvalid(string s, string sInvalid)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in s ?? "")
            {
                if (sInvalid.IndexOf(c) < 0)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// s without the characters a file name may not hold on Windows or here.
        /// </summary>
        public static string FilterFileName(string s)
        {
            return FilterInvalid(s, "\\/:*?\"<>|" + new string(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Text between the first sStart and the next sEnd after it; "" when either is missing.
        /// </summary>
        public static string StringBetween(string s, string sStart, string sEnd)
        {
            int iStart = (s ?? "").IndexOf(sStart, StringComparison.Ordinal);

            if (iStart < 0)
            {
                return "";
            }
            iStart += sStart.Length;
            int iEnd = s.IndexOf(sEnd, iStart, StringComparison.Ordinal);
            return iEnd < 0 ? "" : s.Substring(iStart, iEnd - iStart);
        }

        /// <summary>
        /// Text before the first sMarker; all of s when it has none.
        /// </summary>
        public static string StringBefore(string s, string sMarker)
        {
            int i = (s ?? "").IndexOf(sMarker, StringComparison.Ordinal);
            return i < 0 ? s : s.Substring(0, i);
        }

        private static string StringAfter(string s, string sMarker)
        {
            int i = s.IndexOf(sMarker, StringComparison.Ordinal);
            return i < 0 ? "" : s.Substring(i + sMarker.Length);
        }

        /// <summary>
        /// Percent-encodes text for a URL such as a mailto body.
        /// </summary>
        public static string URLEscape(string s)
        {
            StringBuilder sb = new StringBuilder();

            s = s ?? "";
            // EscapeDataString refuses very long text, so it is escaped in pieces.
            for (int i = 0; i < s.Length; i += 30000)
            {
                sb.Append(Uri.EscapeDataString(s.Substring(i, Math.Min(30000, s.Length - i))));
            }
            return sb.ToString();
        }

        public static bool IsNumeric(string s)
        {
            double dbl;
            return s != null && s.Trim().Length > 0 && double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out dbl);
        }

        public static bool IsDate(string s)
        {
            DateTime dt;
            return s != null && DateTime.TryParse(s, out dt);
        }

        /// <summary>
        /// True for a phone number such as "(555) 123-4567" or "555-1234": 7 to 11 digits once
        /// brackets, dashes, dots and spaces are taken out.
        /// </summary>
        public static bool IsPhone(string s)
        {
            string sDigits = FilterInvalid(s, "()-. ");

            if (sDigits.Length < 7 || sDigits.Length > 11)
            {
                return false;
            }
            foreach (char c in sDigits)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region "Conversions"

        /// <summary>
        /// "No date" marker; cDate gives it for empty or bad values.
        /// </summary>
        public static DateTime DefaultDate()
        {
            return new DateTime(1968, 02, 18);
        }

        private static bool IsEmpty(object o)
        {
            return o == null || o is DBNull || (o is string && ((string)o).Trim().Length == 0);
        }

        /// <summary>
        /// Whole number of a value; null, DBNull, "" and text that is no number give 0. Fractions
        /// are rounded.
        /// </summary>
        public static int cInt32(object o)
        {
            try
            {
                if (IsEmpty(o))
                {
                    return 0;
                }
                if (o is string)
                {
                    return Convert.ToInt32(Math.Round(double.Parse((string)o, NumberStyles.Any, CultureInfo.CurrentCulture)));
                }
                return Convert.ToInt32(o);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// null, DBNull, "" and anything that is neither true/false nor a number give false; a
        /// number is true when it is not 0.
        /// </summary>
        public static bool cBool(object o)
        {
            try
            {
                if (IsEmpty(o))
                {
                    return false;
                }
                if (o is string)
                {
                    string s = ((string)o).Trim();
                    bool b;
                    if (bool.TryParse(s, out b))
                    {
                        return b;
                    }
                    return IsNumeric(s) && cDbl(s) != 0;
                }
                return Convert.ToBoolean(o);
            }
            catch
            {
                return false;
            }
        }

        public static string cStr(object o)
        {
            if (o == null || o is DBNull)
            {
                return "";
            }
            return o.ToString();
        }

        public static double cDbl(object o)
        {
            try
            {
                if (IsEmpty(o))
                {
                    return 0;
                }
                if (o is string)
                {
                    return double.Parse((string)o, NumberStyles.Any, CultureInfo.CurrentCulture);
                }
                return Convert.ToDouble(o);
            }
            catch
            {
                return 0;
            }
        }

        public static decimal cDec(object o)
        {
            try
            {
                if (IsEmpty(o))
                {
                    return 0;
                }
                if (o is string)
                {
                    return decimal.Parse((string)o, NumberStyles.Any, CultureInfo.CurrentCulture);
                }
                return Convert.ToDecimal(o);
            }
            catch
            {
                return 0;
            }
        }

        public static float cSng(object o)
        {
            return (float)cDbl(o);
        }

        /// <summary>
        /// Date of a value; null, DBNull, "" and text that is no date give DefaultDate().
        /// </summary>
        public static DateTime cDate(object o)
        {
            try
            {
                if (IsEmpty(o))
                {
                    return DefaultDate();
                }
                if (o is string)
                {
                    return DateTime.Parse((string)o, CultureInfo.CurrentCulture);
                }
                return Convert.ToDateTime(o);
            }
            catch
            {
                return DefaultDate();
            }
        }

        #endregion
    }
}
