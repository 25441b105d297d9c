using System;

namespace nsoftware.IBizQB {
  /// <summary>
  /// Data for OnError. Fields are set only by Vendorcredit before raising the event.
  /// </summary>
  public class VendorcreditErrorEventArgs : EventArgs {
    public int ErrorCode {
      get { return _ErrorCode; }
    } internal int _ErrorCode = 0;

    public string Description {
      get { return _Description; }
    } internal string _Description = null;
  }

}
