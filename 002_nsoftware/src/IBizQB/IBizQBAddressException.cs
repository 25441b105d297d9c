using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Address members when a core call fails.
/// </summary>
public class IBizQBAddressException : IBizQBException {
  public IBizQBAddressException() {}

  public IBizQBAddressException(string msg) : base(msg) {}

  public IBizQBAddressException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBAddressException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
