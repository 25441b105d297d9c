using System;
using System.IO;

namespace nsoftware.core
{
	/// <summary>
	/// Reads a whole file: the constructor opens it (IOException when it cannot), c() is its
	/// length, b() reads into a buffer and e() closes it.
	/// </summary>
	internal class ibq31r
	{
		private readonly FileStream stream;

		internal ibq31r(string path)
		{
			stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		internal int c()
		{
			return (int)stream.Length;
		}

		internal void b(byte[] buffer, int offset, int count)
		{
			int read;
			while (count > 0 && (read = stream.Read(buffer, offset, count)) > 0)
			{
				offset += read;
				count -= read;
			}
		}

		internal void e()
		{
			stream.Close();
		}
	}
}
