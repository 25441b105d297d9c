/*
 * Holds an error code and description for an error event. Both are exposed through get-only
 * properties, and the internal fields default to 0 and null until assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
public class CreditmemoErrorEventArgs : EventArgs {
  public int ErrorCode {
    get {
      return this._ErrorCode;
    }
  }

  public string Description {
    get {
      return this._Description;
    }
  }

  internal int _ErrorCode = 0;
  internal string _Description = null;
}
}
