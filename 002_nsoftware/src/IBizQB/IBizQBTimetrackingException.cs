using System;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB
{
	/// <summary>
	/// The exception that is thrown when an Timetracking error occurs.
	/// </summary>
	public class IBizQBTimetrackingException : IBizQBException
	{
		/// <summary>
		/// All Timetracking members wrap internal failures in this type, so callers can catch it on
		/// its own.
		/// </summary>
		public IBizQBTimetrackingException() : base() { }
		public IBizQBTimetrackingException(String msg) : base(msg) { }
		public IBizQBTimetrackingException(String msg, Exception e) : base(msg, e) { }
		/// <summary>
		/// Keeps the internal error's details when converting.
		/// </summary>
		internal IBizQBTimetrackingException(ibq31dt e) : base(e) { }
	}
}
