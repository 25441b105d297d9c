namespace nsoftware.IBizQB {
using System;
  using System;
  using System.ComponentModel;

	/// <summary>
	/// The event args class for the class Warning event.
	/// </summary>
	public class CustomerWarningEventArgs : EventArgs {
	
	/// <summary>
	/// A code indicating the warning type.
	/// </summary>
	public int Code {
    get {
      return _Code;
    }
  
  }internal int _Code = 0;

  /// <summary>
	/// A description of the warning.
	/// </summary>
	public string Description {
    get {
      return _Description;
    }
  
  }internal string _Description = null;
	
  }
}
