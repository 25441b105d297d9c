using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// The engine's exception: an error code and its message. a() is the message and b() the code;
	/// Message gives the same text to callers that only know System.Exception.
	/// </summary>
	internal class ibq31dt : Exception
	{
		private readonly int code;

		private readonly ibq31t text;

		internal ibq31dt(int code, ibq31t text) : base(ibq31t.a(text))
		{
			this.code = code;
			this.text = text ?? ibq31t.a("");
		}

		internal ibq31t a()
		{
			return text;
		}

		internal int b()
		{
			return code;
		}

		public override string Message
		{
			get { return ibq31t.a(text); }
		}
	}
}
