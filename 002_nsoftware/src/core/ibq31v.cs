using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// The events an engine reports to its owner: a(text) is a status message, a(code, text) a
	/// warning. Every component's sink interface extends it.
	/// </summary>
	internal interface ibq31v
	{
		void a(ibq31t message);

		void a(int code, ibq31t description);
	}
}
