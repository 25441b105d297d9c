using nsoftware.core.j2cs;
using nsoftware.core;
using System;

namespace nsoftware.IBizQB{

/// <summary>
/// Event data for OnStatus; Message is read-only to handlers.
/// </summary>
public class CccreditStatusEventArgs : EventArgs {

	public CccreditStatusEventArgs()
	{
		// Stays null unless the component sets it.
		_Message = null;
	}

	internal String _Message;
	// <summary>
	// the status message
	// </summary>
	public String Message {
		get { return _Message; }
	}
}

} // end of namespace nsoftware.IBizQB
