/*
 * Wraps the native security-package, certificate-store and CryptoAPI calls, and adds helpers for
 * loading certificates, reading RSA private keys and opening certificate stores. Each paired
 * wrapper uses isLegacyWindows to choose between two entry points, so callers never pick one
 * themselves. PEM input passes through DecodePem, which strips the armor, decodes the body and,
 * for encrypted blocks, derives a Triple-DES key with DeriveKey. OpenStore dispatches on a store
 * type code. CloseStore and SetStore share currentStore, so the current store is never closed by
 * CloseStore.
 */
namespace nsoftware.core {
	using System;
	using System.Security.Cryptography;
    using nsoftware.core.j2cs;
	/// <summary>
	/// Internal class encapsulating much of the interfaces for Schannel.
	/// </summary>
	internal partial class SecurityInterop {

		internal delegate bool NativeCallback(IntPtr handle, uint flags, IntPtr argument1, IntPtr argument2, IntPtr argument3);

	    /// <summary>
	    /// Computed once when the type initializes. It is true on any platform other than Win32NT,
	    /// and every paired wrapper tests it to choose the legacy entry point.
	    /// </summary>
	    private static bool isLegacyWindows = (Environment.OSVersion.Platform != PlatformID.Win32NT);

	    private const int CertEncoding = 0x00010001;
	    private const int StoreProviderSystem = 10;
	    private const int StoreCurrentUser = 0x14000;
	    private const int StoreLocalMachine = 0x24000;
	    private const int StoreReadOnly = 0x8000;

	    /// <summary>
	    /// Store type codes tested by OpenStore: 0 and 1 name a current-user or local-machine
	    /// system store, 2 a PFX file path and 3 raw PFX bytes. Any other value goes to b.
	    /// </summary>
	    private const int StoreTypeUser = 0;
	    private const int StoreTypeMachine = 1;
	    private const int StoreTypePfxFile = 2;
	    private const int StoreTypePfxBlob = 3;

	    /// <summary>
	    /// Error codes passed to ibq31dc: a file read failure in OpenPfxFile, an unopenable store
	    /// in LoadStoreCertificate, and an undecodable certificate in LoadCertificate.
	    /// </summary>
	    private const int ErrorCertFile = 305;
	    private const int ErrorCertFormat = 10271;
	    private const int ErrorPemFormat = 10280;

        /*
        declaration helpers
        */

	    [System.Runtime.InteropServices.DllImport("schannel.dll")] internal static extern unsafe int AcquireCredentialsHandleA(string principal, string package, int credentialUse, void* logonId, ibq31a6* authData, uint getKeyFunction, uint getKeyArgument, ref ulong credential, void *expiry);
	    [System.Runtime.InteropServices.DllImport("security.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)] internal static extern unsafe int AcquireCredentialsHandleW(string principal, string package, int credentialUse, void* logonId, ibq31a6* authData, uint getKeyFunction, uint getKeyArgument, ref ulong credential, void *expiry);
        /// <summary>
        /// Virtual, so a subclass can replace the native call. The legacy path uses the
        /// schannel.dll ANSI export and otherwise the security.dll export, and the native status
        /// code is returned unchanged.
        /// </summary>
        internal virtual unsafe int AcquireCredentialsHandle(string principal, string package, int credentialUse, void* logonId, ibq31a6* authData, uint getKeyFunction, uint getKeyArgument, ref ulong credential, void *expiry) {
            int result = isLegacyWindows ? AcquireCredentialsHandleA(principal, package, credentialUse, logonId, authData, getKeyFunction, getKeyArgument, ref credential, expiry)
                    : AcquireCredentialsHandleW(principal, package, credentialUse, logonId, authData, getKeyFunction, getKeyArgument, ref credential, expiry);
            return result;
        }

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="InitializeSecurityContextA")] internal static extern unsafe int InitializeSecurityContextA(ref ulong credential, ulong* context, string targetName, uint contextRequirements, uint reserved1, uint targetDataRepresentation, ibq31ca* input, uint reserved2, ref ulong newContext, ibq31ca* output, ref uint contextAttributes, ref ulong expiry);
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="InitializeSecurityContextW", CharSet=System.Runtime.InteropServices.CharSet.Auto)] internal static extern unsafe int InitializeSecurityContextW(ref ulong credential, ulong* context, string targetName, uint contextRequirements, uint reserved1, uint targetDataRepresentation, ibq31ca* input, uint reserved2, ref ulong newContext, ibq31ca* output, ref uint contextAttributes, ref ulong expiry);
        /// <summary>
        /// Uses the same selection as AcquireCredentialsHandle. Context, input and output are raw
        /// pointers, so the caller must keep their memory fixed for the duration of the call.
        /// </summary>
        internal virtual unsafe int InitializeSecurityContext(ref ulong credential, ulong* context, string targetName, uint contextRequirements, uint reserved1, uint targetDataRepresentation, ibq31ca* input, uint reserved2, ref ulong newContext, ibq31ca* output, ref uint contextAttributes, ref ulong expiry) {
            int result = isLegacyWindows ? InitializeSecurityContextA(ref credential, context, targetName, contextRequirements, reserved1, targetDataRepresentation, input, reserved2, ref newContext, output, ref contextAttributes, ref expiry)
                    : InitializeSecurityContextW(ref credential, context, targetName, contextRequirements, reserved1, targetDataRepresentation, input, reserved2, ref newContext, output, ref contextAttributes, ref expiry);
            return result;
        }

	    [System.Runtime.InteropServices.DllImport("schannel.dll")] internal static extern unsafe int AcceptSecurityContext(ref ulong credential, ulong * context, ibq31ca *input, uint contextRequirements, uint targetDataRepresentation, ref ulong newContext, ibq31ca *output, ref uint contextAttributes, ref ulong expiry);
	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="DeleteSecurityContext")] internal static extern int SchannelDeleteSecurityContext(ref ulong context);
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="DeleteSecurityContext")] internal static extern int SecurityDeleteSecurityContext(ref ulong context);
        internal virtual int DeleteSecurityContext(ref ulong context) {
            int result = isLegacyWindows ? SchannelDeleteSecurityContext(ref context)
                    : SecurityDeleteSecurityContext(ref context);
            return result;
        }

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="FreeContextBuffer")] internal static extern unsafe int SchannelFreeContextBuffer(void *buffer);
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="FreeContextBuffer")] internal static extern unsafe int SecurityFreeContextBuffer(void *buffer);
        internal virtual unsafe int FreeContextBuffer(void* buffer) {
            int result = isLegacyWindows ? SchannelFreeContextBuffer(buffer)
                    : SecurityFreeContextBuffer(buffer);
            return result;
        }

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="QueryContextAttributes")] internal static extern unsafe int SchannelQueryContextAttributes(ref ulong context, uint attribute, void *buffer);
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="QueryContextAttributes")] internal static extern unsafe int SecurityQueryContextAttributes(ref ulong context, uint attribute, void *buffer);
        internal virtual unsafe int QueryContextAttributes(ref ulong context, uint attribute, void* buffer) {
            int result = isLegacyWindows ? SchannelQueryContextAttributes(ref context, attribute, buffer)
                    : SecurityQueryContextAttributes(ref context, attribute, buffer);
            return result;
        }

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="FreeCredentialsHandle")] internal static extern int SchannelFreeCredentialsHandle(ref ulong credential);
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="FreeCredentialsHandle")] internal static extern int SecurityFreeCredentialsHandle(ref ulong credential);
        internal virtual int FreeCredentialsHandle(ref ulong credential) {
            int result = isLegacyWindows ? SchannelFreeCredentialsHandle(ref credential)
                    : SecurityFreeCredentialsHandle(ref credential);
            return result;
        }

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="UnsealMessage")] internal static extern unsafe int SchannelUnsealMessage(ref ulong context, void *message, uint sequence, int* qualityOfProtection);
        /// <summary>
        /// On the legacy path, the schannel.dll UnsealMessage export stands in for DecryptMessage,
        /// with the same arguments in the same order.
        /// </summary>
        internal virtual unsafe int DecryptMessage(ref ulong context, void* message, uint sequence, int* qualityOfProtection) {
            return isLegacyWindows ? SchannelUnsealMessage(ref context, message, sequence, qualityOfProtection) : SecurityDecryptMessage(ref context, message, sequence, qualityOfProtection);
        }
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="DecryptMessage")] internal static extern unsafe int SecurityDecryptMessage(ref ulong context, void *message, uint sequence, int* qualityOfProtection);

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="SealMessage")] internal static extern unsafe int SchannelSealMessage(ref ulong context, uint qualityOfProtection, void *message, uint sequence);
        /// <summary>
        /// On the legacy path SealMessage is called instead. Here qualityOfProtection comes before
        /// the message pointer, unlike in DecryptMessage.
        /// </summary>
        internal virtual unsafe int EncryptMessage(ref ulong context, uint qualityOfProtection, void* message, uint sequence) {
            return isLegacyWindows ? SchannelSealMessage(ref context, qualityOfProtection, message, sequence) : SecurityEncryptMessage(ref context, qualityOfProtection, message, sequence);
        }
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="EncryptMessage")] internal static extern unsafe int SecurityEncryptMessage(ref ulong context, uint qualityOfProtection, void *message, uint sequence);

	    [System.Runtime.InteropServices.DllImport("schannel.dll", EntryPoint="ApplyControlToken")] internal static extern int SchannelApplyControlToken(ref ulong context, ref ibq31ca input);
	    [System.Runtime.InteropServices.DllImport("security.dll", EntryPoint="ApplyControlToken")] internal static extern int SecurityApplyControlToken(ref ulong context, ref ibq31ca input);
        internal int ApplyControlToken(ref ulong context, ref ibq31ca input) {
            return isLegacyWindows ? SchannelApplyControlToken(ref context, ref input) : SecurityApplyControlToken(ref context, ref input);
        }

        /*
        X509 certificate helpers
        */

	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern IntPtr CertDuplicateCertificateContext(IntPtr certContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern int CertFreeCertificateContext(IntPtr certContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern bool CertCloseStore(IntPtr store, int flags);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)] internal static extern unsafe int CertNameToStr(int encoding, ref ibq31aq name, uint stringType, char *output, int outputLength);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern IntPtr CertFindCertificateInStore(IntPtr store, int encoding, int findFlags, int findType, IntPtr findParameter, IntPtr previousContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)] internal static extern bool CertStrToName(int encoding, string name, int stringType, IntPtr reserved, IntPtr encoded, ref int encodedLength, IntPtr error);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)] internal static extern unsafe IntPtr CertOpenStore(int provider, int encoding, IntPtr cryptProvider, int flags, void *parameter);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)] internal static extern unsafe IntPtr PFXImportCertStore(void *pfx, string password, uint flags);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)] internal static extern unsafe bool PFXExportCertStore(IntPtr store, void *pfx, string password, uint flags);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern unsafe bool CertVerifyCertificateChainPolicy(void *policyOid, void *chainContext, void *policyParameter, void *policyStatus);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern bool CertDeleteCertificateFromStore(IntPtr certContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern unsafe int CertGetCertificateChain(IntPtr chainEngine, ibq31ch *certContext, IntPtr time, void *additionalStore, void *chainParameter, int flags, IntPtr reserved, ref ibq31d4 *chainContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern void CertFreeCertificateChain(IntPtr chainContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern unsafe IntPtr CertCreateCertificateContext(int encoding, void *encoded, int encodedLength);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern unsafe bool CertGetCertificateContextProperty(IntPtr certContext, int propertyId, ibq31ei *data, ref int dataLength);
	    [System.Runtime.InteropServices.DllImport("advapi32.dll")] internal static extern bool CryptAcquireContextA(ref IntPtr provider, string container, string providerName, uint providerType, uint flags);
	    [System.Runtime.InteropServices.DllImport("advapi32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)] internal static extern bool CryptAcquireContextW(ref IntPtr provider, string container, string providerName, uint providerType, uint flags);
        /// <summary>
        /// Both paths use advapi32.dll; only the character set differs, ANSI on legacy platforms
        /// and CharSet.Auto otherwise. CryptContext.Acquire calls this wrapper directly.
        /// </summary>
        internal static bool CryptAcquireContext(ref IntPtr provider, string container, string providerName, uint providerType, uint flags) {
            bool result = isLegacyWindows ? CryptAcquireContextA(ref provider, container, providerName, providerType, flags) :
                CryptAcquireContextW(ref provider, container, providerName, providerType, flags);
            return result;
        }
	    [System.Runtime.InteropServices.DllImport("advapi32.dll")] internal static extern bool CryptReleaseContext(IntPtr provider, uint flags);
	    [System.Runtime.InteropServices.DllImport("advapi32.dll")] internal static extern bool CryptDestroyKey(IntPtr key);
	    [System.Runtime.InteropServices.DllImport("advapi32.dll")] internal static extern bool CryptImportKey(IntPtr provider, byte[] data, int dataLength, IntPtr publicKey, uint flags, ref IntPtr key);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern unsafe bool CertAddCertificateContextToStore(IntPtr store, ibq31ch *certContext, int disposition, ibq31ch **storeContext);
	    [System.Runtime.InteropServices.DllImport("crypt32.dll")] internal static extern unsafe bool CertSetCertificateContextProperty(ibq31ch *certContext, int propertyId, int flags, void *data);

        /// <summary>
        /// Releases the current store through a when one is set, then clears currentStore. Stores
        /// that were opened but never made current are not touched here.
        /// </summary>
        ~SecurityInterop() {
            SetStore(IntPtr.Zero, true);
        }

	    /// <summary>
	    /// Any certificate context already held in context is freed first, so null or empty input
	    /// leaves context null. Otherwise the bytes go through ibq31b2.b with the CERTIFICATE
	    /// label, and the result becomes a new native certificate context.
	    /// </summary>
	    internal unsafe void LoadCertificate(ref ibq31ch *context, byte[] certificate) {
		    // Free the current cert context if any.
		    if((IntPtr)context != IntPtr.Zero) {
			    CertFreeCertificateContext((IntPtr)context);
			    context = null;
		    }

		    // If the input is null or empty, then return.
		    if(certificate == null || certificate.Length == 0) {
                return;
            }

		    // Decode from PEM to DER encoded certificate.
		    byte[] encoded = ibq31b2.b(certificate, ibq31t.a("CERTIFICATE"));
		    // The array is pinned only for the duration of the native call, which receives the
		    // encoding constant, the pointer and the byte count.
		    fixed(byte *encodedPointer = &encoded[0]) {
		        context = (ibq31ch *)CertCreateCertificateContext(CertEncoding, encodedPointer, encoded.Length);
		    }

		    // Validate the generated context.
		    if((IntPtr)context == IntPtr.Zero) {
                throw new ibq31dc(ErrorPemFormat, ibq31t.a("The certificate could not be decoded"));
            }
	    }

	    /// <summary>
	    /// The key bytes are either PEM text or, when non-empty and lacking a five-dash marker, a
	    /// file path whose contents replace them. The output of DecodePem for the RSA PRIVATE KEY
	    /// label is then read element by element into a new ibq31d7.
	    /// </summary>
	    internal static ibq31d7 ReadRsaPrivateKey(byte[] key, string password) {
		    int markerIndex = ibq31d9.b(key, ibq31b2.b(ibq31t.a("-----")));

		    // If we got a bytearray containing the path of the PEM
		    // file, then read the pem file and put its contents
		    // into the key.
		    if(key.Length > 0 &&  markerIndex == -1) {
			    // -------------
			    // Read file
			    // -------------
			    if (!(System.IO.File.Exists(ibq31t.a(ibq31b2.b(key)))))  {
				    throw new Exception("Cannot read RSA private key.");
			    }

			    System.IO.FileInfo keyFile = new System.IO.FileInfo
				    (ibq31t.a(ibq31b2.b(key)));

			    // The buffer is sized from the file length. The loop keeps reading because a
			    // single Stream.Read may return fewer bytes than requested, and it stops when Read
			    // returns 0.
			    byte[] fileData = new byte[(uint)keyFile.Length];
			    using(System.IO.Stream keyStream = keyFile.OpenRead()) {

			    int bytesRead;
			    int totalRead = 0; // Keep track of total Length.

			    while((bytesRead = keyStream.Read(fileData, totalRead,
				    fileData.Length - totalRead)) > 0) {

				    totalRead += bytesRead;
			    }
			    }

			    key = fileData;
		    }

		    // -------------
		    // Wrap data
		    // -------------
		    ibq31c9 reader = new ibq31c9(DecodePem(key, ibq31t.a(password), "RSA PRIVATE KEY"));
		    reader.e();

		    // Read the version.
		    reader.b(0);

		    // The value read at index 0 is discarded. Indices 1 to 8 fill fields b, a, h, c, d, e,
		    // f and g in that order, and only index 2 is read through a and narrowed to uint.
		    ibq31d7 privateKey = new ibq31d7() {
				    b = reader.b(1),
				    a = (uint)reader.a(2),
				    h = reader.b(3),
				    c = reader.b(4),
				    d = reader.b(5),
				    e = reader.b(6),
				    f = reader.b(7),
				    g = reader.b(8)
        };

		    return privateKey;
	    }

	    /// <summary>
	    /// Reverses the array in place and returns the same instance, so the caller's array changes
	    /// too.
	    /// </summary>
	    private static byte[] ReverseBytes(byte[] /* out */ data) {
		    Array.Reverse(data, 0, data.Length);
		    return data;
	    }

	    /// <summary>
	    /// Returns the bytes between header and footer, base64-decoded when needed and decrypted
	    /// when a Proc-Type block marks them encrypted. Null or empty input gives an empty array.
	    /// The label is upper-cased, so any case matches.
	    /// </summary>
	    internal static byte[] DecodePem(byte[] data, ibq31t password, string label) {
            if(data == null || data.Length == 0) return new byte[0];
		    byte[] header = ibq31b2.a(ibq31t.a("-----BEGIN " + label.ToUpper() + "-----"));
		    byte[] footer = ibq31b2.a(ibq31t.a("-----END " + label.ToUpper() + "-----"));
		    byte[] procType = ibq31b2.a(ibq31t.a("Proc-Type:"));
		    byte[] encryptedTag = ibq31b2.a(ibq31t.a("4,ENCRYPTED"));
		    byte[] dekInfo = ibq31b2.a(ibq31t.a("DEK-Info:"));
		    byte[] crlfSeparator = ibq31b2.a(ibq31t.a("\r\n\r\n"));
		    byte[] lfSeparator = ibq31b2.a(ibq31t.a("\n\n"));

		    // Find the array element where the PEM header ends.
		    ibq31d9 search = new ibq31d9().a(data);
		    // When the header search returns -1 the body starts at 0. For a header found at offset
		    // 10 whose encoded form is 31 bytes, start becomes 41, the first byte after it.
		    int start = search.d(header); // Only supports standard header.
		    if(start == -1) {
			    start = 0;
		    } else {
			    start += header.Length;
		    }

		    // Find the footer.
		    int end = search.b(footer); // Only supports standard footer.
		    // A footer result below start, such as -1, makes the body run to the end of the data.
		    if(end < start) {
			    end = data.Length;
		    }

		    // Check for old PEM header.
		    int position = search.b(procType, start);
		    int separatorIndex;
		    // A Proc-Type header block ends at the first blank line after it. CRLF CRLF is tried
		    // before LF LF, and start moves past whichever is found, so the header lines are
		    // excluded from the body.
		    if(position >= start) {
			    position += procType.Length;

			    separatorIndex = -1;
			    if((separatorIndex = search.b(crlfSeparator, position)) >= position)
			    {
				    start = separatorIndex + crlfSeparator.Length;
			    }
			    else if((separatorIndex = search.b(lfSeparator, position)) >= position)
			    {
				    start = separatorIndex + lfSeparator.Length;
			    }

			    // Couldnt find the header termination.
			    else {
				    throw new Exception("Invalid PEM structure.");
			    }


		    }

		    // Locate encryption-related tags.
		    ICryptoTransform decryptor = null;
		    // Encryption headers are parsed only when position is not negative; after a Proc-Type
		    // match, it points just past that tag.
		    if(position >= 0) {
			    for(;Char.IsWhiteSpace((char)data[position]); position++) { }

			    // The text after Proc-Type: must contain 4,ENCRYPTED. DEK-Info: is searched for
			    // only after that, so headers in the other order are rejected.
			    position = search.b(encryptedTag, position);
			    if(position < 0) {
				    throw new Exception("Invalid Proc-Type header in PEM structure.");
			    }

			    position = search.b(dekInfo, position + encryptedTag.Length);
			    if(position < 0) {
				    throw new Exception("Missing DEK-Info header in PEM structure.");
			    }

			    position += dekInfo.Length;
			    for(;Char.IsWhiteSpace((char)data[position]); position++) { }

			    string algorithm = "";
			    char current;
			    // The algorithm name is the run of upper-case letters, digits and hyphens after
			    // DEK-Info:. For DES-EDE3-CBC,ABCD the loop stops at the comma, leaving algorithm
			    // as DES-EDE3-CBC.
			    for(;;) {
				    current = (char)data[position];
				    if(!Char.IsUpper((char)data[position]) &&
					    !Char.IsDigit((char)data[position]) &&
					    data[position] != '-')
				    {
					    break;
				    }

				    algorithm += current;
				    ++position;
			    }

			    // Check if a seperator comma exists.
			    if( data[position] != ',') {
				    // A name followed by anything but a comma, such as a space or a lower-case
				    // letter, is rejected.
				    throw new Exception("Invalid DEK-Info header in PEM structure.");
			    }

			    ++position;

			    // Read IV.
			    int ivStart = position;

			    // The IV text runs from after the comma to the end of the line; that range and the
			    // value 8 go to ibq31b2.b to produce iv.
			    for(;data[position] != '\r' && data[position] != '\n'; position++) { }

			    byte[] iv = ibq31b2.b(8, data, ivStart,  position - ivStart);

			    byte[] desKey;

			    // Only DES-EDE3-CBC is accepted; any other name throws, so an encrypted block
			    // using another cipher cannot be read here.
			    switch(algorithm) {
			    case "DES-EDE3-CBC":
				    desKey = new byte[24];

				    // Retrieve key
					var tripleDes = new TripleDESCryptoServiceProvider();
				    tripleDes.Mode = CipherMode.CBC;
				    // The 24-byte key is derived from the password with the IV as salt, zero extra
				    // iterations and no IV output. The parsed IV therefore serves both as the salt
				    // and as the CBC IV.
				    DeriveKey(ibq31t.a(password), iv,0, desKey, null);

				    // With PaddingMode.None the decryptor strips no padding, so any padding bytes
				    // stay at the end of the returned data.
				    tripleDes.Padding = PaddingMode.None;
				    decryptor = tripleDes.CreateDecryptor(desKey, iv);
				    break;
			    default:
				    throw new Exception("Uknown algorithm identifer in PEM structure.");
			    }
		    }

		    // Remove header and footer
		    data = search.b(start, end);

		    // Decode from base 64 if necessary.
		    if(!ibq31b2.c(data)) {
			    data = ibq31b2.f(data);
		    }

		    // Decryption writes back into the same array, so data holds plaintext afterwards. It
		    // runs only after base64 decoding, because the cipher works on the binary body.
		    if(decryptor != null) {
			    decryptor.TransformBlock(data, 0, data.Length, data, 0);
		    }

            return data;
	    }

	    /// <summary>
	    /// Fills key and then iv from a chain of MD5 digests. Each round hashes the previous digest
	    /// (from the second round on), the password bytes and the salt, then rehashes the result
	    /// iterations more times. For a 24-byte key, no iv and iterations 0, round 0 gives D1 for
	    /// key bytes 0 to 15, and round 1 hashes D1, password and salt to fill bytes 16 to 23.
	    /// </summary>
	    internal static void DeriveKey(string password, byte[] salt, int iterations, byte[] key, byte[] iv) {
		    // Initial key material buffers.
		    int keyRemaining = key != null ? key.Length : 0;
		    // A null key or iv counts as zero bytes wanted; with both null the loop never runs and
		    // nothing is written.
		    int ivRemaining = iv != null ? iv.Length : 0;

		    int index = 0;

		    HashAlgorithm hash = new MD5CryptoServiceProvider();
		    byte[] digest = null;
		    byte[] passwordBytes = password != null ? ibq31b2.b(ibq31t.a(password)) : new byte[0];

		    int round = 0;
		    while(keyRemaining > 0 || ivRemaining > 0) {
			    hash.Initialize();

			    if(round > 0) {
				    hash.TransformBlock(digest, 0, digest.Length, digest, 0);
			    }
			    hash.TransformBlock(passwordBytes, 0, passwordBytes.Length, passwordBytes, 0);

			    // Transform using salt to finish hash.
			    if(salt != null) {
				    hash.TransformBlock(salt, 0, salt.Length, salt, 0);
			    }
			    // The empty final block completes the hash so Hash can be read. Each round starts
			    // from Initialize, so rounds do not share state.
			    hash.TransformFinalBlock(new byte[0], 0, 0);

			    // Retrieve hash.
			    digest = hash.Hash;

			    // Hash md count (times).
			    index = 0;
			    for(;index < iterations; index++) {
				    hash.Initialize();
				    hash.TransformFinalBlock(digest, 0, digest.Length);
				    digest = hash.Hash;
			    }

			    // Copy hash to output arrays.
			    index = 0;
			    for(;keyRemaining > 0 && index < digest.Length; index++, keyRemaining--) {
				    key[key.Length - keyRemaining] = digest[index];
			    }

			    // index carries over from the key loop, so iv takes the digest bytes left after
			    // key is full. For a 16-byte key and a 16-byte iv, round 0 fills key and round 1
			    // fills iv.
			    for(;ivRemaining > 0 && index < digest.Length; index++, ivRemaining--) {
				    iv[iv.Length - ivRemaining] = digest[index];
			    }

			    // Increment round.
			    round++;
		    }
	    }

	    /// <summary>
	    /// Reads the whole file into memory and hands the bytes to OpenPfxBlob. The file is opened
	    /// for reading with read sharing, so other readers are not blocked.
	    /// </summary>
	    internal IntPtr OpenPfxFile(string path, string password, bool readOnly) {
		    System.IO.FileStream stream = null;
		    byte[] data;

		    try {
		        stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
		        data = new byte[(uint)stream.Length];
		        stream.Read(data, 0, data.Length);
		    }
		    catch(System.IO.IOException e) {
			    // Only IOException is converted, to ibq31dc with ErrorCertFile and the exception's
			    // message; other exceptions propagate unchanged.
			    throw new ibq31dc(ErrorCertFile, ibq31t.a(e.Message));
		    }
		    finally {
			    // Errors from Close are swallowed so they cannot replace the read result or an
			    // exception already in flight.
			    if(stream != null) {
				    try {
					    stream.Close();
				    }
				    catch {
				    }
			    }
		    }

		    IntPtr store = OpenPfxBlob(data, password, readOnly);

		    return store;
	    }

	    /// <summary>
	    /// The blob descriptor points into the pinned array, so it stays valid only while a runs
	    /// inside the fixed block. The IntPtr that a returns is passed straight back.
	    /// </summary>
	    private unsafe IntPtr OpenPfxBlob(byte[] data, string password, bool readOnly) {
		    fixed(byte *dataPointer = &data[0]) {
			    ibq31aq blob;
			    blob.a = data.Length;
			    blob.b = (IntPtr)dataPointer;

			    return a(blob, password, readOnly);
		    }
	    }

	    /// <summary>
	    /// The name is copied with a trailing NUL and pinned, because CertOpenStore receives a raw
	    /// pointer to a null-terminated UTF-16 string rather than a marshalled string.
	    /// </summary>
	    private unsafe IntPtr OpenUserStore(string name, bool readOnly) {
		    char[] nameChars = (name + "\0").ToCharArray();
		    fixed(char *namePointer = &nameChars[0]) {
			    return CertOpenStore(StoreProviderSystem, 0, IntPtr.Zero,
				    StoreCurrentUser | (readOnly ?
					    StoreReadOnly :
					    0),
				    namePointer); /* namePointer = ptr to wide string */
		    }
	    }

	    /// <summary>
	    /// Works like OpenUserStore but uses the local-machine location flag; StoreReadOnly is
	    /// added only when readOnly is true.
	    /// </summary>
	    private unsafe IntPtr OpenMachineStore(string name, bool readOnly) {

		    char[] nameChars = (name + "\0").ToCharArray();
		    fixed(char *namePointer = &nameChars[0]) {
			    IntPtr store = CertOpenStore(StoreProviderSystem, 0, IntPtr.Zero,
				    StoreLocalMachine | (readOnly ?
					    StoreReadOnly :
					    0),
				    namePointer); /* namePointer = ptr to wide string */
			    return store;
		    }
	    }

	    /// <summary>
	    /// A null source returns IntPtr.Zero without error. For the user, machine and PFX-file
	    /// types, the bytes are first converted to a string through ibq31b2.b and ibq31t.a. The
	    /// blob type passes the bytes unchanged.
	    /// </summary>
	    internal IntPtr OpenStore(byte[] source, int storeType, string password, bool readOnly) {
		    if( source == null) {
			    return IntPtr.Zero;
		    }

		    switch(storeType) {
		    case StoreTypeUser:
                return OpenUserStore(ibq31t.a(ibq31b2.b(source)), readOnly);
		    case StoreTypeMachine:
                return OpenMachineStore(ibq31t.a(ibq31b2.b(source)), readOnly);
		    case StoreTypePfxFile:
                return OpenPfxFile(ibq31t.a(ibq31b2.b(source)), password, readOnly);
		    case StoreTypePfxBlob:
                return OpenPfxBlob(source, password, readOnly);
		    default:
			    return b(source, password, readOnly);
		    }
	    }

	    /// <summary>
	    /// The current store is left open here; it is released only through SetStore or the
	    /// finalizer.
	    /// </summary>
	    internal void CloseStore(IntPtr store) {
		    if(store != currentStore) {
			    CertCloseStore(store, 0);
		    }
	    }

	    /// <summary>
	    /// With releaseCurrent false, the old store is dropped from currentStore without being
	    /// released. Passing IntPtr.Zero clears the current store.
	    /// </summary>
	    internal void SetStore(IntPtr store, bool releaseCurrent) {
		    if(releaseCurrent && currentStore != IntPtr.Zero) {
                a(currentStore);
            }

		    currentStore = store;
	    }

	    /// <summary>
	    /// Does nothing when the store data or the subject is null or empty. The store type and
	    /// password come from certificate, and subject is passed by reference to a along with the
	    /// opened store.
	    /// </summary>
	    internal void LoadStoreCertificate(ibq31d5 certificate, byte[] storeData, ref string subject, bool readOnly) {
		    if(storeData == null || storeData.Length == 0 || subject == null || subject.Length == 0) {
                return;
            }

		    IntPtr store = OpenStore(storeData, certificate.b(), ibq31t.a(certificate.a()), readOnly);
		    if(store == IntPtr.Zero) {
			    // A zero handle from OpenStore, including one from a null source, is reported with
			    // ErrorCertFormat.
			    throw new ibq31dc(ErrorCertFormat, ibq31t.a("The certificate store could not be opened."));
		    }

            a(certificate, store, ref subject);
	    }

		/// <summary>
		/// The store treated as current: CloseStore skips it, and SetStore and the finalizer
		/// release it through a.
		/// </summary>
		private IntPtr currentStore;
	}
}
