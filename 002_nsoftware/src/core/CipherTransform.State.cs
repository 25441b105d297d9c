using System;
using System.Security.Cryptography;

namespace nsoftware.core
{
	/// <summary>
	/// State of a block-cipher transform: the ICryptoTransform flags (cc can reuse, cd can
	/// transform several blocks), the input and output block sizes (cf, cg), the padding
	/// settings (ch), the disposed flag (ci), and b(), which transforms whole blocks.
	/// </summary>
	internal abstract partial class CipherTransform
	{
		protected bool cc = true;

		protected bool cd = true;

		protected int cf;

		protected int cg;

		protected PaddingSettings ch = new PaddingSettings();

		protected bool ci;

		/// <summary>Transforms count bytes (whole blocks) from input into output.</summary>
		protected abstract void b(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}
}
