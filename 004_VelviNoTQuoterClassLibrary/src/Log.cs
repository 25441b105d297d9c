/*
 * Writes trace, debug, info, warning and error lines through one log4net logger, which is
 * configured lazily from log4netconfig.xml in the library's folder on the first call that needs
 * it. Push and Pop bracket a procedure. Push writes an indented BEGIN line and saves the enclosing
 * procedure on a stack. Pop writes the matching END line with the elapsed time and restores the
 * enclosing procedure. The four message methods format their text with BuildMessage, which adds
 * the current indent, the time and the gap since the previous line. All state is static and
 * shared, including two reused StringBuilders, the indent level and the procedure stack.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using log4net;

namespace VelviNo.T_QuoterClassLibrary
{
	public class Log
	{
        /// <summary>
        /// Shared by every static method; the level properties run Initialize before this logger is
        /// consulted.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Log));
        /// <summary>
        /// Initialize sets this even when configuration fails, and only UnlockFile clears it, so
        /// configuration is attempted once per cycle.
        /// </summary>
        private static bool mbInitialized = false;
        /// <summary>
        /// Class and procedure of the innermost open Push. They live outside mProcStack, which
        /// holds only the enclosing entries; an empty msClass means nothing has been pushed yet.
        /// </summary>
        private static string msClass = "";
        private static string msProcedure = "";
        /// <summary>
        /// Time of the last line written. BuildMessage reports the gap since this time, and Push
        /// and PopMessage reset it.
        /// </summary>
        private static DateTime mdtLastMessage = System.DateTime.Now;
        /// <summary>
        /// Number of leading spaces on each line; Push raises it by INDENT_INCREMENT, and
        /// PopMessage lowers it, never below zero.
        /// </summary>
        private static int miIndentLevel = 0; 
        private static Stack mProcStack = new Stack();
        /// <summary>
        /// Reused buffer for BEGIN and END lines; it is emptied after each line is logged.
        /// </summary>
        private static StringBuilder msbCache = new StringBuilder(20000);
        /// <summary>
        /// Reused buffer for BuildMessage, emptied at the start of each call; ROW_LENGTH is only
        /// its starting capacity.
        /// </summary>
        private static StringBuilder msbTemp = new StringBuilder(ROW_LENGTH);
        private const int INDENT_INCREMENT = 3;
        private const int MAX_ROWS = 100;
        private const int ROW_LENGTH = 200;
        private const string LOG_FILE_NAME = "TraceLog.txt";
        private const string CLASS_NAME = "clsLog";
        private static DateTime mdtStartTime;

        public static string LogFileName
        {
            get    
            {
                return CommonUtilities.ExecutionPathLibrary() + LOG_FILE_NAME;
            }
        }
        /// <summary>
        /// Each level property runs Initialize first, so the level comes from the XML configuration
        /// and not from log4net's unconfigured state.
        /// </summary>
        public static bool IsInfoEnabled
        {
            get
            {
                if (!mbInitialized)
                {
                    Initialize();
                }
                return log.IsInfoEnabled;
            }
        }
        public static bool IsDebugEnabled
        {
            get
            {
                if (!mbInitialized)
                {
                    Initialize();
                }
                return log.IsDebugEnabled;
            }
        }
        public static bool IsWarnEnabled
        {
            get
            {
                if (!mbInitialized)
                {
                    Initialize();
                }
                return log.IsWarnEnabled;
            }
        }
        public static bool IsErrorEnabled
        {
            get
            {
                if (!mbInitialized)
                {
                    Initialize();
                }
                return log.IsErrorEnabled;
            }
        }

		private Log()
		{
		}
        /// <summary>
        /// Formats indent, text, date, time and the time since the previous line. For example, at
        /// indent 3 with one and a half seconds gone the result is "   Saved, &lt;date&gt;
        /// &lt;time&gt; Since Last Message:00:00:01.5000000". Returns an empty string if formatting
        /// throws.
        /// </summary>
        private static string BuildMessage(string sMessage) 
        {
            try
            {
                msbTemp.Length = 0;
                if (!mbInitialized)
                {
                    Initialize();
                }

                DateTime dtNow = DateTime.Now;
                dtNow.Subtract(mdtLastMessage);
                TimeSpan elapsedSecs = dtNow.Subtract(mdtLastMessage);

                msbTemp.Append(CommonUtilities.charString(miIndentLevel, " "));
                msbTemp.Append(sMessage);
                msbTemp.Append(", ");
                msbTemp.Append(dtNow.ToShortDateString());
                msbTemp.Append(" ");
                msbTemp.Append(dtNow.ToLongTimeString());
                msbTemp.Append(" Since Last Message:");
                msbTemp.Append(elapsedSecs.ToString());
                mdtLastMessage = dtNow;

                return msbTemp.ToString();
            } catch (Exception ex) {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "BuildMessage");
                return "";
            }
        }
        /// <summary>
        /// Deletes any TraceLog.txt left from an earlier run, then loads log4netconfig.xml from the
        /// same folder with ConfigureAndWatch, which also reloads the configuration when that file
        /// changes.
        /// </summary>
        private static void Initialize()
        {
            string sFileName = CommonUtilities.ExecutionPathLibrary() + LOG_FILE_NAME;

            try
            {
                // A failed delete, such as on a file still held open, is ignored so that
                // configuration still goes ahead.
                try
                {
                    if (CommonUtilities.FileExists(sFileName))
                    {
                        File.Delete(sFileName);
                    }
                }
                catch { }

                log4net.Config.DOMConfigurator.ConfigureAndWatch(new FileInfo(CommonUtilities.ExecutionPathLibrary() + "log4netconfig.xml"));
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Initialize");
            }
            // Set outside the try so that a failed configuration is not retried on every call.
            mbInitialized = true;
        }
        /// <summary>
        /// Switches log4net to its basic configuration and clears the flag. The next logging call
        /// then runs Initialize again, which deletes the trace file and reloads the XML
        /// configuration.
        /// </summary>
        public static void UnlockFile()
        {
            log4net.Config.BasicConfigurator.Configure();
            mbInitialized = false;
        }
        public static void Purge(bool bForce)
        {
        }
        /// <summary>
        /// Opens a traced procedure when debug logging is on. It saves the current procedure, makes
        /// the new one current, writes a line such as "--BEGIN Save (Orders) 10:15:02--" and
        /// indents later lines by three. Returns false when debug is off or an error occurs.
        /// </summary>
        public static bool Push(string sClass, string sProcedure)
        {
            try
            {
                // The property configures log4net on first use, so the level reflects the config
                // file.
                if (IsDebugEnabled)
                {
                    if (!mbInitialized)
                    {
                        Initialize();
                    }

                    // The first Push has nothing to save; later ones push the enclosing procedure
                    // so that Pop can restore it.
                    if (msClass.Length > 0)
                    {
                        ProcEntry pe; 

                        pe.sClass = msClass; 
                        pe.sProcedure = msProcedure;
                        pe.dtStart = mdtStartTime;
                        mProcStack.Push(pe);
                    }
                    msClass = sClass;
                    msProcedure = sProcedure;
                    mdtStartTime = System.DateTime.Now;
                    msbCache.Append(CommonUtilities.charString(miIndentLevel, " "));
                    msbCache.Append("--");
                    msbCache.Append("BEGIN ");
                    msbCache.Append(sProcedure);
                    msbCache.Append(" (");
                    msbCache.Append(sClass);
                    msbCache.Append(") ");
                    msbCache.Append(mdtStartTime.ToLongTimeString());
                    msbCache.Append("--");
                    log.Debug(msbCache.ToString());

                    msbCache.Length = 0;
                    mdtLastMessage = System.DateTime.Now;
                    miIndentLevel = miIndentLevel + INDENT_INCREMENT; 
                    return true;
                } 
                else 
                {
                    return false;
                }
            } 
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Push");
                return false;
            }
        }
        /// <summary>
        /// Writes the END line for one procedure. The indent is lowered before writing so the line
        /// lines up with its BEGIN. Seconds and Milliseconds are components of the TimeSpan, so
        /// 65.2 seconds elapsed prints as "5,200".
        /// </summary>
        private static void PopMessage(string sClass, string sProcedure, DateTime dtStart)
        {
            try
            {
                DateTime dtNow = System.DateTime.Now;
                TimeSpan elapsedTime = dtNow.Subtract(dtStart);

                miIndentLevel = miIndentLevel - INDENT_INCREMENT;
                if (miIndentLevel < 0 )
                {
                    miIndentLevel = 0;
                }
                msbCache.Append(CommonUtilities.charString(miIndentLevel, " "));
                msbCache.Append("--END ");
                msbCache.Append(sProcedure);
                msbCache.Append(" (");
                msbCache.Append(sClass);
                msbCache.Append(") ");
                msbCache.Append(dtNow.ToLongTimeString());
                msbCache.Append("  Elapsed seconds,ms:  ");
                msbCache.Append(elapsedTime.Seconds.ToString());
                msbCache.Append(",");
                msbCache.Append(elapsedTime.Milliseconds.ToString());
                log.Debug(msbCache.ToString());

                msbCache.Length = 0; 
                mdtLastMessage = System.DateTime.Now;
            }
             catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "PopMessage");
            }
        }
        /// <summary>
        /// Closes a traced procedure. When the names match the current procedure, it writes the END
        /// line and restores the enclosing entry from the stack; if the stack is empty, the current
        /// fields are left as they are.
        /// </summary>
        public static bool Pop(string sClass, string sProcedure)
        {
            try
            {
                if (IsDebugEnabled)
                {
                    if (!mbInitialized)
                    {
                        Initialize();
                    }

                    if (sClass == msClass && sProcedure == msProcedure)
                    {
                        PopMessage(msClass, msProcedure, mdtStartTime); 
                        if (mProcStack.Count > 0)
                        {
                            ProcEntry pe = (ProcEntry)mProcStack.Pop();
                            msClass = pe.sClass;
                            msProcedure = pe.sProcedure;
                            mdtStartTime = pe.dtStart ;
                        }
                        return true; 
                    }

                    // Here the names differ from the current procedure. Saved entries are popped
                    // one at a time, and each becomes current and gets an END line. When a popped
                    // entry has the requested names and more entries remain, the next one is
                    // popped, made current, and true is returned. If the stack runs out, the
                    // method falls through to false.
                    while (mProcStack.Count > 0) 
                    {
                        ProcEntry pops = (ProcEntry)mProcStack.Pop();

                        msClass = pops.sClass;
                        msProcedure = pops.sProcedure;
                        mdtStartTime = pops.dtStart ;

                        PopMessage(msClass, msProcedure, mdtStartTime); 

                        if (pops.sClass == sClass && pops.sProcedure == sProcedure && mProcStack.Count > 0)
                        {
                            ProcEntry pep = (ProcEntry)mProcStack.Pop();

                            msClass = pep.sClass;
                            msProcedure = pep.sProcedure;
                            mdtStartTime = pep.dtStart ;
                            return true; 
                        }
                    }
                }
            } 
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Pop");
            }
            return false;
        }
        /// <summary>
        /// The four message methods share one pattern: they return true only when the level is
        /// enabled and the line was passed to log4net, and otherwise false. Exceptions go to
        /// DisplayError.
        /// </summary>
        public static bool Warn(string sMessage)
        {
            try
            {
                if (IsWarnEnabled)
                {
                    log.Warn(BuildMessage(sMessage));
                    return true;
                } 
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Warn");
            }
            return false;
        }
        public static bool Error(string sMessage)
        {
            try
            {
                if (IsErrorEnabled)
                {
                    log.Error(BuildMessage(sMessage));
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Error");
            }
            return false;
        }
        public static bool Info(string sMessage)
        {
            try
            {
                if (IsInfoEnabled)
                {
                    log.Info(BuildMessage(sMessage));
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Info");
            }
            return false;
        }
        public static bool Debug(string sMessage)
        {
            try
            {
                if (IsDebugEnabled)
                {
                    log.Debug(BuildMessage(sMessage));
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "Debug");
            }
            return false;
        }
        /// <summary>
        /// Saved state of an enclosing procedure. Being a struct, it is boxed into the non-generic
        /// Stack and unboxed by the casts in Pop.
        /// </summary>
        private struct ProcEntry
        {
            public string sClass;
            public string sProcedure;
            public DateTime dtStart;
        }
    }
}
