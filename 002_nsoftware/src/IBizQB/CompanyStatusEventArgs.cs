/*
 * Carries the converted status message that Company passes to OnStatus handlers.
 */
using System;
namespace nsoftware.IBizQB {
public class CompanyStatusEventArgs : EventArgs {
  public string Message {
    get {
      return this._Message;
    }
  }

  internal string _Message = null;
}
}
