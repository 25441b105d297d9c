using System;
using System.IO;
using System.Text;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// A growing byte buffer with byte-pattern search: a()/e() append, c() is the content as text
	/// (UTF-8), d()/b() find a pattern (first / last / from a position, -1 when absent) and
	/// b(start, end) copies a range.
	/// </summary>
	internal class ibq31d9
	{
		private readonly MemoryStream data = new MemoryStream();

		internal ibq31d9()
		{
		}

		internal ibq31d9 a(byte[] bytes)
		{
			data.Write(bytes, 0, bytes.Length);
			return this;
		}

		internal void a(byte value)
		{
			data.WriteByte(value);
		}

		internal void e(byte[] bytes)
		{
			a(bytes);
		}

		internal ibq31t c()
		{
			return ibq31t.a(Encoding.UTF8.GetString(data.GetBuffer(), 0, (int)data.Length));
		}

		/// <summary>First position of pattern, or -1.</summary>
		internal int d(byte[] pattern)
		{
			return b(pattern, 0);
		}

		/// <summary>Last position of pattern, or -1.</summary>
		internal int b(byte[] pattern)
		{
			byte[] bytes = data.ToArray();
			for (int start = bytes.Length - pattern.Length; start >= 0; start--)
			{
				if (Matches(bytes, pattern, start))
				{
					return start;
				}
			}
			return -1;
		}

		/// <summary>First position of pattern at or after from, or -1.</summary>
		internal int b(byte[] pattern, int from)
		{
			return Find(data.ToArray(), pattern, from);
		}

		/// <summary>The bytes from start up to (not including) end.</summary>
		internal byte[] b(int start, int end)
		{
			byte[] result = new byte[end - start];
			Array.Copy(data.GetBuffer(), start, result, 0, result.Length);
			return result;
		}

		/// <summary>First position of pattern in bytes, or -1.</summary>
		internal static int b(byte[] bytes, byte[] pattern)
		{
			return Find(bytes, pattern, 0);
		}

		private static int Find(byte[] bytes, byte[] pattern, int from)
		{
			for (int start = Math.Max(from, 0); start + pattern.Length <= bytes.Length; start++)
			{
				if (Matches(bytes, pattern, start))
				{
					return start;
				}
			}
			return -1;
		}

		private static bool Matches(byte[] bytes, byte[] pattern, int start)
		{
			for (int index = 0; index < pattern.Length; index++)
			{
				if (bytes[start + index] != pattern[index])
				{
					return false;
				}
			}
			return true;
		}
	}
}
