using System;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB
{
	/// <summary>
	///   The argument to the <c>Status</c> event.</summary>
	public class VendorStatusEventArgs : EventArgs {

		/// <summary>
		///   The status message.</summary>
		public String Message {
			// Filled in before Status handlers are called.
			get { return _Message; }
		}
		internal String _Message = null;

	}

}
