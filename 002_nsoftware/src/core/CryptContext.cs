/*
 * Holds a native cryptographic provider handle and an imported key handle, and frees both through
 * Release, either when called directly or from the finalizer. Acquire must run before ImportKey,
 * because the import uses the provider handle. Acquire first drops any handles already held, and
 * Release frees the key before the provider.
 */
namespace nsoftware.core {
	using System;
	using System.Security.Cryptography;
    using nsoftware.core.j2cs;

	/// <summary>
	/// Internal class for storing cryptographic state and cleaning up after itself.
	/// </summary>
	internal class CryptContext {

	    private const int ErrorKeysetNotFound = -2146893802;
	    private const int ErrorCspContext = 10221;
	    private const uint NewKeyset = 8;
	
        /// <summary>
        /// Calls Release when the object is collected, so handles are freed even without an
        /// explicit Release call.
        /// </summary>
        ~CryptContext() { 
		        Release();
        }
	
	    /// <summary>
	    /// Each handle is reset to zero after it is freed, so repeated calls do nothing.
	    /// </summary>
	    internal void Release() {
		    if(keyHandle != IntPtr.Zero) {
			    SecurityInterop.CryptDestroyKey(keyHandle);
			    keyHandle = IntPtr.Zero;
		    }
		
		    if(providerHandle != IntPtr.Zero) {
			    SecurityInterop.CryptReleaseContext(providerHandle, 0);
			    providerHandle = IntPtr.Zero;
		    }
	    }
	
	    /// <summary>
	    /// Uses provider type 1 when the caller gives none.
	    /// </summary>
	    internal void Acquire(string providerName, string containerName, uint flags) {  Acquire(providerName, containerName, 1, flags);  }
	    internal void Acquire(string providerName, string containerName, uint providerType, uint flags) {
		    // Release references if not already done.
		    this.Release();

            // If default provider, use a null variable instead.
            if ((providerName != null) && (providerName.Length == 0))
                providerName = null;

		    // Acquire CSP.
		    if(!SecurityInterop.CryptAcquireContext(ref providerHandle, containerName, providerName, providerType, flags)) {
			    // Try creating new keyset if container was not found.
			    if(NativeMethods.GetLastError() == ErrorKeysetNotFound) {
				    // Only a keyset-not-found failure retries, with NewKeyset added to the
				    // caller's flags. Any other failure, or a failed retry, throws with
				    // ErrorCspContext.
				    if(!SecurityInterop.CryptAcquireContext(ref providerHandle, containerName, providerName, providerType, NewKeyset | flags)) {
					    throw new ibq31dc(ErrorCspContext, ibq31t.a("Could not create new keyset."));
				    }
			    } else {
				    throw new ibq31dc(ErrorCspContext, ibq31t.a("Could not acquire CSP."));
			    }
		    }
	    }

	    /// <summary>
	    /// On failure, the native last-error value becomes the exception's code.
	    /// </summary>
	    internal void ImportKey(byte[] keyBlob, uint flags) {
		    if(!SecurityInterop.CryptImportKey(providerHandle, keyBlob, keyBlob.Length, IntPtr.Zero, flags, ref keyHandle)) {
			    throw new ibq31dc(NativeMethods.GetLastError(), ibq31t.a("Could not import key."));
		    }
	    }

		private IntPtr providerHandle, keyHandle;
	
	    internal CryptContext() {
		    providerHandle = IntPtr.Zero;
		    keyHandle = IntPtr.Zero;
	    }
	}
}
