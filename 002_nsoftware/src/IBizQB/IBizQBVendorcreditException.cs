using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Vendorcredit members when a core call fails.
/// </summary>
public class IBizQBVendorcreditException : IBizQBException {
  public IBizQBVendorcreditException() {}

  public IBizQBVendorcreditException(string msg) : base(msg) {}

  public IBizQBVendorcreditException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBVendorcreditException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
