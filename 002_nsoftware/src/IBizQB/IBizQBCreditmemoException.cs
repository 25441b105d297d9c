/*
 * The Creditmemo counterpart of IBizQBCompanyException. It has the same four constructors, and the
 * internal one takes an ibq31dt.
 */
using System;
namespace nsoftware.IBizQB {
public class IBizQBCreditmemoException : IBizQBException {
  public IBizQBCreditmemoException() {}

  public IBizQBCreditmemoException(string msg) : base(msg) {}

  public IBizQBCreditmemoException(string msg, Exception e) : base(msg, e) {}

  internal IBizQBCreditmemoException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
