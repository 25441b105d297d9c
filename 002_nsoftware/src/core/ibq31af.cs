using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// The XML reader without event handlers (DOM use only), with a() for the inner XML of the
	/// node j() selected. Escape b(), unescape c() and the character check a() are ibq31ak's.
	/// </summary>
	internal class ibq31af : ibq31ak
	{
		internal ibq31af() : base(null, null)
		{
		}

		/// <summary>Inner XML of the current node.</summary>
		internal ibq31t a()
		{
			return InnerXml(Current);
		}
	}
}
