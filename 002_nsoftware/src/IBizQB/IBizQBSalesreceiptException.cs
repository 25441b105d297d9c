using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Salesreceipt members when a core call fails.
/// </summary>
public class IBizQBSalesreceiptException : IBizQBException {
  public IBizQBSalesreceiptException() {}

  public IBizQBSalesreceiptException(string msg) : base(msg) {}

  public IBizQBSalesreceiptException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBSalesreceiptException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
