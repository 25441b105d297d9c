namespace nsoftware.core {
	using System;
	using System.Security.Cryptography;
    using nsoftware.core.j2cs;

	/// <summary>
	/// Internal class that stores buffers.
	/// </summary>
	internal class NativeBuffer {

	    internal NativeBuffer() {
		    descriptor = new ibq31aq();
		    descriptor.b = IntPtr.Zero;
		    descriptor.a = 0;
	    }

	    /// <summary>
	    /// The pointer stored in the descriptor is taken inside a fixed block and is not kept
	    /// pinned afterwards, so the array can move. A size of zero throws when element zero is
	    /// taken.
	    /// </summary>
	    internal unsafe void Allocate(int size) {
		    data = new byte[(uint)size];
		    fixed(byte *dataPointer = &data[0]) {
			    descriptor.b = (IntPtr)dataPointer;
			    descriptor.a = size;
		    }
	    }

	    internal ibq31aq GetDescriptor() {
		    ibq31aq result = descriptor;
		    return result;
	    }
		private ibq31aq descriptor;
		private byte[] data = new byte[0];

	}
}
