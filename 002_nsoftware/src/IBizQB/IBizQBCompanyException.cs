/*
 * The exception Company throws for failures. Company builds it through the internal constructor
 * from an ibq31dt.
 */
using System;
namespace nsoftware.IBizQB {
public class IBizQBCompanyException : IBizQBException {
  public IBizQBCompanyException() {}

  public IBizQBCompanyException(string msg) : base(msg) {}

  public IBizQBCompanyException(string msg, Exception e) : base(msg, e) {}

  internal IBizQBCompanyException(nsoftware.core.ibq31dt e) : base(e) {}
}

}
