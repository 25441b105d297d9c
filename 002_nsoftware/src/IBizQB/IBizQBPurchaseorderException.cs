using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Purchaseorder members when a core call fails.
/// </summary>
public class IBizQBPurchaseorderException : IBizQBException {
  public IBizQBPurchaseorderException() {}

  public IBizQBPurchaseorderException(string msg) : base(msg) {}

  public IBizQBPurchaseorderException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBPurchaseorderException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
