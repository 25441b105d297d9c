using System;
using System.Collections.Generic;

namespace nsoftware.core.j2cs
{
	/// <summary>
	/// The engine's growable list (a Java Vector): items keep their insertion order, indexes are
	/// 0-based, and b(object) finds an item by Equals (-1 when absent).
	/// </summary>
	internal class ibq31b
	{
		private readonly List<object> items = new List<object>();

		internal ibq31b()
		{
		}

		internal void d(object item)
		{
			items.Add(item);
		}

		internal void d(int index)
		{
			items.RemoveAt(index);
		}

		internal int b(object item)
		{
			return items.IndexOf(item);
		}

		internal object b(int index)
		{
			return items[index];
		}

		internal object e(int index)
		{
			return items[index];
		}

		internal int c()
		{
			return items.Count;
		}

		internal void a(int index, object item)
		{
			items[index] = item;
		}
	}
}
