using nsoftware.core.j2cs;
using nsoftware.core;
using System;

namespace nsoftware.IBizQB{

/// <summary>
/// Event data for OnWarning; handlers can only read Code and Description.
/// </summary>
public class CccreditWarningEventArgs : EventArgs {

	public CccreditWarningEventArgs()
	{
		_Code = 0;
		// Code 0 and a null description are what a directly constructed instance holds.
		_Description = null;
	}

	internal int _Code;
	// <summary>
	// A numeric warning code.
	// </summary>
	public int Code {
		get { return _Code; }
	}
	internal String _Description;
	// <summary>
	// A text description of the error warning.
	// </summary>
	public String Description {
		get { return _Description; }
	}
}

} // end of namespace nsoftware.IBizQB
