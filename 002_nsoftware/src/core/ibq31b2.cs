using System;
using System.Globalization;
using System.Text;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// Conversions the engine shares: text and bytes (UTF-8, the same encoding as ibq31t.f()),
	/// numbers and text, PEM/base64 bodies and hex.
	/// </summary>
	internal static class ibq31b2
	{
		internal static byte[] a(ibq31t text)
		{
			return Encoding.UTF8.GetBytes(ibq31t.a(text) ?? "");
		}

		internal static ibq31t a(int value)
		{
			return ibq31t.a(value.ToString(CultureInfo.InvariantCulture));
		}

		internal static ibq31t b(byte[] data)
		{
			return ibq31t.a(data == null ? "" : Encoding.UTF8.GetString(data));
		}

		internal static byte[] b(ibq31t text)
		{
			return text == null ? null : Encoding.UTF8.GetBytes(ibq31t.a(text));
		}

		/// <summary>The DER body of a PEM block with the given label (PEM or base64 or DER input).</summary>
		internal static byte[] b(byte[] data, ibq31t label)
		{
			return SecurityInterop.DecodePem(data, null, ibq31t.a(label));
		}

		/// <summary>Up to max bytes from the hex digits in data[offset .. offset+length).</summary>
		internal static byte[] b(int max, byte[] data, int offset, int length)
		{
			int count = Math.Min(max, length / 2);
			byte[] result = new byte[count];
			for (int index = 0; index < count; index++)
			{
				result[index] = (byte)(HexValue(data[offset + 2 * index]) << 4 | HexValue(data[offset + 2 * index + 1]));
			}
			return result;
		}

		private static int HexValue(byte digit)
		{
			char c = (char)digit;
			if (c >= '0' && c <= '9') return c - '0';
			if (c >= 'a' && c <= 'f') return c - 'a' + 10;
			if (c >= 'A' && c <= 'F') return c - 'A' + 10;
			throw new FormatException("Bad hex digit in PEM header.");
		}

		/// <summary>Whether data is already binary, i.e. not base64 text.</summary>
		internal static bool c(byte[] data)
		{
			foreach (byte value in data)
			{
				char c = (char)value;
				bool base64 = c >= 'A' && c <= 'Z' || c >= 'a' && c <= 'z' || c >= '0' && c <= '9'
					|| c == '+' || c == '/' || c == '=' || c == '\r' || c == '\n' || c == ' ' || c == '\t';
				if (!base64)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The integer the text holds; anything else is error 110.</summary>
		internal static int c(ibq31t text)
		{
			int value;
			if (text == null || !int.TryParse(ibq31t.a(text).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				throw new ibq31ej(110, ibq31t.a(ibq31t.a("Invalid integer value: "), text));
			}
			return value;
		}

		/// <summary>Base64 decoding; whitespace is skipped.</summary>
		internal static byte[] f(byte[] data)
		{
			return Convert.FromBase64String(Encoding.ASCII.GetString(data));
		}
	}
}
