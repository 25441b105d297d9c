/*
 * Holds one unsigned integer and seven byte arrays in fields a through h.
 */
using System;

namespace nsoftware.core
{
	internal struct ibq31d7
	{
		internal uint a;
		internal byte[] b;
		internal byte[] c;
		internal byte[] d;
		internal byte[] e;
		internal byte[] f;
		internal byte[] g;
		internal byte[] h;
	}
}
