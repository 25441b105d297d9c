using System;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB
{
	/// <summary>
	///   The argument to the <c>Error</c> event.</summary>
	public class VendorErrorEventArgs : EventArgs {

		/// <summary>
		///   A code indicating the error that occurred.</summary>
		public int ErrorCode {
			// Copied from the internal error callback before handlers run.
			get { return _ErrorCode; }
		}
		internal int _ErrorCode = 0;

		/// <summary>
		///   A description of the error that occurred.</summary>
		public String Description {
			get { return _Description; }
		}
		/// <summary>
		/// Null until the component fills it in.
		/// </summary>
		internal String _Description = null;

	}

}
