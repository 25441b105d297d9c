/*
 * Finishes a transform without padding. The final input must be whole blocks of cf bytes, or an
 * exception is thrown, and it is transformed into a new array of the same length.
 */
using System;
using System.Security.Cryptography;

namespace nsoftware.core
{
	internal abstract class UnpaddedBlockTransform : CipherTransform
	{
		public override byte[] TransformFinalBlock(byte[] buff, int offset, int count)
		{
			// validate arguments
			if (offset + count > buff.Length) {
				throw new Exception("Offset and length combination goes beyond bounds of array.");
			}
			// Example: cf = 16 and count = 20 throws, while count = 32 yields a 32-byte result.
			if (count % cf != 0) {
				throw new Exception("Length must be a multiple of InputBlockSize.");
			}
			byte[] output = new byte[checked((uint)count)];
			TransformBlock(buff, offset, count, output, 0);
			return output;
		}
	}
}
