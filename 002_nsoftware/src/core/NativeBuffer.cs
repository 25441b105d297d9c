namespace nsoftware.core {
	using System;
	using System.Security.Cryptography;
	using System.Runtime.InteropServices;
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
	    /// The pointer stored in the descriptor refers to the array, which is kept pinned
	    /// until the next allocation, so the array cannot move. A size of zero gives an
	    /// empty buffer.
	    /// </summary>
	    internal unsafe void Allocate(int size) {
		    data = new byte[(uint)size];
		    if (dataHandle.IsAllocated) dataHandle.Free();
		    dataHandle = GCHandle.Alloc(data, GCHandleType.Pinned);
		    descriptor.b = dataHandle.AddrOfPinnedObject();
		    descriptor.a = size;
	    }

	    internal ibq31aq GetDescriptor() {
		    return descriptor;
	    }
		private ibq31aq descriptor;
		private byte[] data = new byte[0];
		private GCHandle dataHandle;

	}
}
