using System;
namespace nsoftware.IBizQB {
/// <summary>
/// Base of every IBizQB*Exception thrown by the components. It has two properties, Code and
/// Message; Code is 0 unless the exception wraps a core error.
/// </summary>
public class IBizQBException : Exception {
  private int code = 0;

  public IBizQBException() {}

  public IBizQBException(string msg) : base(msg) {}

  public IBizQBException(string msg, Exception e) : base(msg, e) {}

  /// <summary>
  /// Takes the code and the message of the core error, without exposing the core type.
  /// </summary>
  internal IBizQBException(nsoftware.core.ibq31dt e) : base(nsoftware.core.j2cs.ibq31t.a(e.a())) {
    code = e.b();
  }

  /// <summary>
  /// The error code reported by the core.
  /// </summary>
  public int Code {
    get {
      return code;
    }
  }
}
}
