using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// Where a certificate is kept: the store type (SecurityInterop.OpenStore: 0 user store,
	/// 1 machine store, 2 PFX file, 3 PFX blob, other: PEM/DER data) and the store password.
	/// </summary>
	internal class ibq31d5
	{
		private readonly int storeType;

		private readonly ibq31t password;

		internal ibq31d5(int storeType, ibq31t password)
		{
			this.storeType = storeType;
			this.password = password ?? ibq31t.a("");
		}

		internal ibq31t a()
		{
			return password;
		}

		internal int b()
		{
			return storeType;
		}
	}
}
