using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Cccharge members when a core call fails.
/// </summary>
public class IBizQBCcchargeException : IBizQBException {
  public IBizQBCcchargeException() {}

  public IBizQBCcchargeException(string msg) : base(msg) {}

  public IBizQBCcchargeException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBCcchargeException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
