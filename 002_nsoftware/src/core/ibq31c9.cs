using System;

namespace nsoftware.core
{
	/// <summary>
	/// Reads DER: e() enters the SEQUENCE at the current level, after which b(i) is the content of
	/// its i-th element (an INTEGER without its sign byte) and a(i) that integer's value.
	/// </summary>
	internal class ibq31c9
	{
		private readonly byte[] data;

		private int start;

		private int end;

		internal ibq31c9(byte[] data)
		{
			this.data = data;
			start = 0;
			end = data.Length;
		}

		/// <summary>Enters the first element, which must be a SEQUENCE.</summary>
		internal void e()
		{
			int contentStart, contentLength;
			if (start >= end || data[start] != 0x30)
			{
				throw new ibq31dc(10280, j2cs.ibq31t.a("Bad DER structure: SEQUENCE expected."));
			}
			ReadHeader(start, out contentStart, out contentLength);
			start = contentStart;
			end = contentStart + contentLength;
		}

		/// <summary>Content of element index (0-based) of the current sequence.</summary>
		internal byte[] b(int index)
		{
			int position = start, contentStart = 0, contentLength = 0;
			for (int element = 0; element <= index; element++)
			{
				if (position >= end)
				{
					throw new ibq31dc(10280, j2cs.ibq31t.a("Bad DER structure: element missing."));
				}
				ReadHeader(position, out contentStart, out contentLength);
				position = contentStart + contentLength;
			}
			// An INTEGER with its high bit set carries a leading zero byte for the sign.
			if (contentLength > 1 && data[contentStart] == 0 && (data[contentStart + 1] & 0x80) != 0)
			{
				contentStart++;
				contentLength--;
			}
			byte[] content = new byte[contentLength];
			Array.Copy(data, contentStart, content, 0, contentLength);
			return content;
		}

		/// <summary>Value of the INTEGER at element index.</summary>
		internal long a(int index)
		{
			long value = 0;
			foreach (byte part in b(index))
			{
				value = value << 8 | part;
			}
			return value;
		}

		private void ReadHeader(int position, out int contentStart, out int contentLength)
		{
			int lengthByte = data[position + 1];
			if ((lengthByte & 0x80) == 0)
			{
				contentLength = lengthByte;
				contentStart = position + 2;
			}
			else
			{
				int count = lengthByte & 0x7F;
				contentLength = 0;
				for (int index = 0; index < count; index++)
				{
					contentLength = contentLength << 8 | data[position + 2 + index];
				}
				contentStart = position + 2 + count;
			}
			if (contentStart + contentLength > data.Length)
			{
				throw new ibq31dc(10280, j2cs.ibq31t.a("Bad DER structure: length beyond the data."));
			}
		}
	}
}
