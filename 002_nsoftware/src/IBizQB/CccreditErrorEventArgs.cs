using nsoftware.core.j2cs;
using nsoftware.core;
using System;

namespace nsoftware.IBizQB{

/// <summary>
/// Event data for OnError, filled in by the component before handlers run.
/// </summary>
public class CccreditErrorEventArgs : EventArgs {

	public CccreditErrorEventArgs()
	{
		_ErrorCode = 0;
		// The component sets the description before raising the event, so null appears only on a
		// directly constructed instance.
		_Description = null;
	}

	internal int _ErrorCode;
	// <summary>
	// the error code
	// </summary>
	public int ErrorCode {
		get { return _ErrorCode; }
	}
	internal String _Description;
	// <summary>
	// the error message
	// </summary>
	public String Description {
		get { return _Description; }
	}
}

} // end of namespace nsoftware.IBizQB
