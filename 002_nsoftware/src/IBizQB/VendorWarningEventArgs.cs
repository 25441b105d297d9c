using System;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB
{
	/// <summary>
	///   The argument to the <c>Warning</c> event.</summary>
	public class VendorWarningEventArgs : EventArgs {

		/// <summary>
		///   A code indicating the warning that occurred.</summary>
		public int Code {
			get { return _Code; }
		}
		/// <summary>
		/// Copied from the internal warning callback before handlers run.
		/// </summary>
		internal int _Code = 0;

		/// <summary>
		///   A description of the warning that occurred.</summary>
		public String Description {
			get { return _Description; }
		}
		/// <summary>
		/// Null until the component fills it in.
		/// </summary>
		internal String _Description = null;

	}

}
