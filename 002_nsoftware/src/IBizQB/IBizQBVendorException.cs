using System;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB
{
	/// <summary>
	/// The exception that is thrown when an Vendor error occurs.
	/// </summary>
	public class IBizQBVendorException : IBizQBException
	{
		/// <summary>
		/// Vendor errors are wrapped in this type, so callers can catch them apart from other
		/// kinds.
		/// </summary>
		public IBizQBVendorException() : base() { }
		public IBizQBVendorException(String msg) : base(msg) { }
		public IBizQBVendorException(String msg, Exception e) : base(msg, e) { }
		/// <summary>
		/// Keeps the internal error's details when converting.
		/// </summary>
		internal IBizQBVendorException(ibq31dt e) : base(e) { }
	}
}
