using System;
using System.Security.Cryptography;

namespace nsoftware.core
{
	/// <summary>
	/// Final-block transform that pads a partial last block according to ch.Mode before running it
	/// through TransformBlock.
	/// </summary>
	internal abstract class PaddedBlockTransform : CipherTransform
	{
		public override byte[] TransformFinalBlock(byte[] buff, int offset, int count)
		{
			// validate arguments
			if (offset + count > buff.Length) {
				throw new Exception("Offset and length combination goes beyond bounds of array.");
			}

			byte[] output;
			// This holds the remainder; it is zero when count is an exact multiple of the block
			// size, and then no padding is added except for PKCS7, which adds a full block.
			int padding = count % cf; // cf holds the encrypt block size
			if (padding != 0 || ch.Mode == PaddingMode.PKCS7) {
				// not whole blocks - can't encrypt this way

				if (ch.Mode == PaddingMode.None) {
					throw new Exception("Length is not a multiple of InputBlockSize and Padding is set to None.");
				}

				// Example: cf = 8 and count = 13 gives padding 3, so a 16-byte buffer is used. An
				// exact multiple reaches this line only for PKCS7, which then adds a full padding block.
				padding = cf - (count % cf); // min 1, max cf
				// The checked uint cast throws if count + padding overflows int to a negative
				// value.
				output = new byte[checked((uint)(count + padding))];
				Array.Copy(buff, offset, output, 0, count);

				// now pad
				// PKCS7 padding is just the count where count is the difference between the 
				// plaintext length and the next higher multiple of the block size
				switch (ch.Mode) {
					// For PKCS7 each pad byte equals the pad length, so the example above appends
					// three bytes of 3.
					case PaddingMode.PKCS7:
						for (int i = count; i < count + padding; i++) {
							output[i] = (byte)padding;
						}
						break;
					// Zero padding cannot be told apart from trailing zero data when the output is
					// read back.
					case PaddingMode.Zeros:
						for (int i = count; i < count + padding; i++) {
							output[i] = 0;
						}
						break;
				}
				count += padding;
				// The data is transformed in place within the padded copy, so the caller's buffer
				// is left unchanged.
				TransformBlock(output, 0, count, output, 0);
			} else {
				// whole blocks
				output = new byte[checked((uint)count)];
				TransformBlock(buff, offset, count, output, 0);
			}
			return output;
		}
	}
}
