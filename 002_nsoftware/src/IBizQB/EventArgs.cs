/*
 * Carries data for vendor credit status and warning notifications. Each property is read-only to
 * callers and returns an internal field that code in the same assembly fills in after the
 * parameterless constructor runs.
 */
using nsoftware.IBizQB;
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Windows.Forms;

namespace nsoftware.IBizQB{
  public class VendorcreditStatusEventArgs : EventArgs {
    /// <summary>
    /// Stays null unless set from inside the assembly.
    /// </summary>
    public string Message {
      get { return _Message; }
    } internal string _Message = null;

    public VendorcreditStatusEventArgs() {
    }
  } // VendorcreditStatusEventArgs

  public class VendorcreditWarningEventArgs : EventArgs {
    /// <summary>
    /// Stays zero unless assigned internally.
    /// </summary>
    public int Code {
      get { return _Code; }
    } internal int _Code = 0;
    public string Description {
      get { return _Description; }
    } internal string _Description = null;

    public VendorcreditWarningEventArgs() {
    }
  } // VendorcreditWarningEventArgs

}
