/*
 * Abstract ICryptoTransform base whose reuse, multi-block and block-size answers come from fields
 * cc, cd, cf and cg. Virtual getters return these fields, and the explicit interface properties
 * forward to the getters. TransformBlock bounds-checks its arguments, trims the count to whole
 * input blocks, hands the work to b() and returns how many bytes it processed. Subclasses supply
 * TransformFinalBlock.
 */
using System;
using System.Security.Cryptography;

namespace nsoftware.core
{
	internal abstract partial class CipherTransform : ICryptoTransform
	{
		public virtual bool GetCanReuseTransform() {
			return cc;
		}

		public virtual bool GetCanTransformMultipleBlocks() {
			return cd;
		}

		public virtual int GetInputBlockSize() {
			return cf;
		}

		public virtual int GetOutputBlockSize() {
			return cg;
		}

		bool ICryptoTransform.CanReuseTransform { get { return GetCanReuseTransform(); } }
		bool ICryptoTransform.CanTransformMultipleBlocks { get { return GetCanTransformMultipleBlocks(); } }
		int ICryptoTransform.InputBlockSize { get { return GetInputBlockSize(); } }
		int ICryptoTransform.OutputBlockSize { get { return GetOutputBlockSize(); } }

		protected virtual void Dispose(bool disposing)
		{
			// ci lets only the first Dispose call, explicit or from the finalizer, set the flag.
			if (ci) {
				return;
			}
			ci = true;
		}

		~CipherTransform() {
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// validate arguments
			if (inputOffset + inputCount > inputBuffer.Length) {
				throw new Exception("Input offset and length combination goes beyond bounds of array.");
			}
			if (outputOffset + inputCount > outputBuffer.Length) {
				throw new Exception("Output offset and length combination goes beyond bounds of array.");
			}
			// Example: cf = 8 and inputCount = 20 give 16, so 4 bytes go unprocessed and the
			// return value tells the caller.
			inputCount = inputCount / cf * cf;
			b(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
			return inputCount;
		}

		public abstract byte[] TransformFinalBlock(byte[] buff, int offset, int count);
	}
}
