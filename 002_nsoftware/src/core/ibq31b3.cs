using System;
using System.ComponentModel;
using System.Text;

namespace nsoftware.core
{
	/// <summary>
	/// The licence object the component providers return: it carries the runtime key it was
	/// built from (the UTF-8 bytes of the key text with a trailing NUL), or no key. It grants
	/// nothing by itself; ibq31dy decides, and it accepts no key.
	/// </summary>
	internal class ibq31b3 : License
	{
		private readonly byte[] key;

		internal ibq31b3(byte[] key)
		{
			this.key = key;
		}

		public override string LicenseKey
		{
			get { return key == null ? null : Encoding.UTF8.GetString(key).TrimEnd('\0'); }
		}

		public override void Dispose()
		{
		}
	}
}
