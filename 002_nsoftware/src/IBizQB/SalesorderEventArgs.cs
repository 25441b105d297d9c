/*
 * Error, status and warning event data for Salesorder. Every property is a getter over an internal
 * field written from within the assembly, and fields left unset keep their defaults of 0 or null.
 */
using System;

namespace nsoftware.IBizQB {
  /// <summary>
  /// Data for OnError. Fields are set only by Salesorder before raising the event.
  /// </summary>
  public class SalesorderErrorEventArgs : EventArgs {
    public int ErrorCode {
      get { return _ErrorCode; }
    } internal int _ErrorCode = 0;

    public string Description {
      get { return _Description; }
    } internal string _Description = null;
  }

  /// <summary>
  /// Status events carry only a text message, which is null by default.
  /// </summary>
  public class SalesorderStatusEventArgs : EventArgs {
    public string Message {
      get { return _Message; }
    } internal string _Message = null;
  }

  public class SalesorderWarningEventArgs : EventArgs {
    public int Code {
      get { return _Code; }
    } internal int _Code = 0;

    public string Description {
      get { return _Description; }
    } internal string _Description = null;
  }

}
