/*
 * Declares a three-state ValueKind enum and an IValueStore contract. The contract sets values,
 * reads them by name or by index, returns a default when asked, and removes or clears them.
 */
using System;


namespace nsoftware.core.j2cs
{
	internal enum ValueKind
	{
		None = 0,
		Single = 1,
		Multiple = 2,
	}

	internal interface IValueStore
	{
		void SetValue(ibq31t name, ibq31t value);

		ibq31t GetValue(ibq31t name, int index);

		ibq31t GetValueOrDefault(ibq31t name, ibq31t defaultValue);

		void Remove(ibq31t name);

		void Clear();

		ibq31t GetValue(ibq31t name);
	}
}
