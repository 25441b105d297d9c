using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Cccredit members when a core call fails.
/// </summary>
public class IBizQBCccreditException : IBizQBException {
  public IBizQBCccreditException() {}

  public IBizQBCccreditException(string msg) : base(msg) {}

  public IBizQBCccreditException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBCccreditException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
