namespace nsoftware.IBizQB {
using System;
  using System;

	/// <summary>
	/// The event args class for the class Status event.
	/// </summary>
	public class CustomerStatusEventArgs : EventArgs {

  /// <summary>
	/// A status message.
	/// </summary>
	/// <remarks>
	/// This parameter contains the current status message for the (not necessarily new) status condition of the object.
	/// </remarks>
	public string Message {
    get {
      return _Message;
    }
  
  }internal string _Message = null;
	
  }
}
