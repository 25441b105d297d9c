/*
 * Pairs an integer index with an ibq31a3 entry.
 */
using System;

namespace nsoftware.core
{
	internal struct IndexedEntry
	{
		internal int Index;
		internal ibq31a3 Entry;
	}
}
