using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Thrown by Objsearch members when a core call fails.
/// </summary>
public class IBizQBObjsearchException : IBizQBException {
  public IBizQBObjsearchException() {}

  public IBizQBObjsearchException(string msg) : base(msg) {}

  public IBizQBObjsearchException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Wraps the core exception so callers never see the internal type.
  /// </summary>
  internal IBizQBObjsearchException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
