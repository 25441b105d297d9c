using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Salesorder members when a core call fails.
/// </summary>
public class IBizQBSalesorderException : IBizQBException {
  public IBizQBSalesorderException() {}

  public IBizQBSalesorderException(string msg) : base(msg) {}

  public IBizQBSalesorderException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBSalesorderException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
