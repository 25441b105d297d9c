/*
 * Wraps a .NET string so that each member maps a Java string call onto the matching String method,
 * with ordinal comparisons everywhere except e(string), which ignores case. An instance never
 * holds null, so members use value without checks; null is handled only by the static converters
 * and concatenation.
 */
using System;
using System.Text;

namespace nsoftware.core.j2cs
{
	/// <summary>
	/// The engine's immutable string, with the Java string rules its callers are written for:
	/// 0-based indexes, substring(begin, end) with an exclusive end, -1 when nothing is found,
	/// case-sensitive equality. a(string) and a(ibq31t) convert in both directions and pass null
	/// through; concatenation treats a null operand as empty.
	/// </summary>
	internal sealed class ibq31t
	{
		private readonly string value;

		internal ibq31t(string value)
		{
			// A null argument becomes "", so new ibq31t(null) gives an empty string while
			// a((string)null) returns null.
			this.value = value ?? "";
		}

		internal static ibq31t a(string text)
		{
			return text == null ? null : new ibq31t(text);
		}

		internal static string a(ibq31t text)
		{
			return text == null ? null : text.value;
		}

		internal static string a(bool flag)
		{
			return flag ? "true" : "false";
		}

		internal static ibq31t a(ibq31t first, ibq31t second)
		{
			return new ibq31t((first == null ? "" : first.value) + (second == null ? "" : second.value));
		}

		internal int a(char c)
		{
			return value.IndexOf(c);
		}

		internal int a(char c, int from)
		{
			// A start past the end returns -1 instead of letting IndexOf throw; a negative start
			// is clamped to 0 below.
			if (from >= value.Length)
			{
				return -1;
			}
			return value.IndexOf(c, Math.Max(from, 0));
		}

		internal string a(int begin)
		{
			return value.Substring(begin);
		}

		internal string a(int begin, int end)
		{
			// The exclusive end becomes a length: on "abcde", a(1, 4) calls Substring(1, 3) and
			// gives "bcd".
			return value.Substring(begin, end - begin);
		}

		internal int a(string text, int from)
		{
			if (from < 0)
			{
				from = 0;
			}
			// A start equal to the length is allowed, so searching for "" there returns the length
			// rather than -1.
			if (from > value.Length)
			{
				return -1;
			}
			return value.IndexOf(text, from, StringComparison.Ordinal);
		}

		internal ibq31t b()
		{
			// Trims only these listed whitespace and NUL characters, not every Unicode space.
			return new ibq31t(value.Trim(' ', '\t', '\r', '\n', '\f', '\v', '\0'));
		}

		internal char b(int index)
		{
			return value[index];
		}

		internal bool b(string suffix)
		{
			return value.EndsWith(suffix, StringComparison.Ordinal);
		}

		internal bool c(string text)
		{
			return string.Equals(value, text, StringComparison.Ordinal);
		}

		internal int d()
		{
			return value.Length;
		}

		internal int d(string text)
		{
			return value.LastIndexOf(text, StringComparison.Ordinal);
		}

		internal string e()
		{
			return value.ToLowerInvariant();
		}

		internal bool e(string text)
		{
			return text != null && string.Equals(value, text, StringComparison.OrdinalIgnoreCase);
		}

		internal byte[] f()
		{
			return Encoding.UTF8.GetBytes(value);
		}

		internal int f(string text)
		{
			return value.IndexOf(text, StringComparison.Ordinal);
		}

		internal bool g(string prefix)
		{
			return value.StartsWith(prefix, StringComparison.Ordinal);
		}

		public override bool Equals(object other)
		{
			ibq31t text = other as ibq31t;
			return text != null && string.Equals(value, text.value, StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			// Uses the wrapped string's hash, which agrees with the ordinal Equals above.
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value;
		}
	}
}
