/*
 * Carries a warning code and description to Company's OnWarning handlers. They stay 0 and null
 * unless set.
 */
using System;
namespace nsoftware.IBizQB {
public class CompanyWarningEventArgs : EventArgs {
  public int Code {
    get {
      return this._Code;
    }
  }

  public string Description {
    get {
      return this._Description;
    }
  }

  internal int _Code = 0;
  internal string _Description = null;
}
}
