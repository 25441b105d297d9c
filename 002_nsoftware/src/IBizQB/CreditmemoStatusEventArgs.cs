/*
 * Holds a status message, which stays null until its internal field is assigned.
 */
using System;
namespace nsoftware.IBizQB {
public class CreditmemoStatusEventArgs : EventArgs {
  public string Message {
    get {
      return this._Message;
    }
  }

  internal string _Message = null;
}
}
