namespace nsoftware.IBizQB {
using System;
  using System;
  using System.ComponentModel;

	/// <summary>
  /// Thrown by IBizQB when there is an error.
  /// </summary>
  /// <remarks>
	/// If an error is thrown from one of the IBizQB methods, this exception is thrown. The exception has two properties, Code and Message. The Message property
	/// describes the error that occurred in detail.
  /// </remarks>
	public class IBizQBCustomerException : nsoftware.IBizQB.IBizQBException {
	/// <summary>
	/// Constructors only pass their arguments to IBizQBException.
	/// </summary>
	public IBizQBCustomerException() : base() {
  }
   
  public IBizQBCustomerException(string msg) : base(msg) {
  }

  public IBizQBCustomerException(string msg, Exception e) : base(msg, e) {
  }
  
  
  /// <summary>
  /// Internal, so only library code can wrap an ibq31dt error.
  /// </summary>
  internal IBizQBCustomerException(nsoftware.core.ibq31dt e) : base(e) {
  }
  }
	/// <summary>
	/// The event args class for the class Error event.
	/// </summary>
	public class CustomerErrorEventArgs : EventArgs {
	
  /// <summary>
	/// A code indicating the error type.
	/// </summary>
	public int ErrorCode {
    get {
      return _ErrorCode;
    }
  
  }internal int _ErrorCode = 0;
	
  /// <summary>
	/// A description of the error.
	/// </summary>
	/// <remarks>
	/// An error message describing the last error.
	/// </remarks>
	public string Description {
    get {
      return _Description;
    }
  
  }internal string _Description = null;
	
  }
}
