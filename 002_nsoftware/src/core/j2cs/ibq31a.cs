using System;
using System.Text;

namespace nsoftware.core.j2cs
{
	/// <summary>
	/// The engine's string builder: characters are appended with a(char) and b() returns the text
	/// so far.
	/// </summary>
	internal class ibq31a
	{
		private readonly StringBuilder text = new StringBuilder();

		internal ibq31a()
		{
		}

		internal void a(char c)
		{
			text.Append(c);
		}

		internal ibq31t b()
		{
			return new ibq31t(text.ToString());
		}
	}
}
