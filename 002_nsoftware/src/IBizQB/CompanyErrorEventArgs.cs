/*
 * Carries an error code and description to Company's OnError handlers through get-only properties.
 * Company fills in the internal fields, which otherwise stay 0 and null.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
public class CompanyErrorEventArgs : EventArgs {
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
