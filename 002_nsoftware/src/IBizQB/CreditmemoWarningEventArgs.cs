/*
 * Holds a warning code and description. They are read through get-only properties and default to 0
 * and null.
 */
using System;
namespace nsoftware.IBizQB {
public class CreditmemoWarningEventArgs : EventArgs {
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
