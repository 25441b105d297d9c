using System;
using System.ComponentModel;

namespace nsoftware.core
{
	/// <summary>
	/// The runtime licence context the components validate under in an ASP.NET host. It holds
	/// no saved keys: GetSavedLicenseKey returns null, so the providers find no runtime key.
	/// </summary>
	internal class ibq31cy : LicenseContext
	{
		internal ibq31cy()
		{
		}

		public override LicenseUsageMode UsageMode
		{
			get { return LicenseUsageMode.Runtime; }
		}
	}
}
