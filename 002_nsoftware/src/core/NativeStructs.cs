using System;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
	// Native layouts SecurityInterop passes to Schannel and crypt32, in the field order of the
	// Windows structures named on each.

	/// <summary>SCHANNEL_CRED: credentials for AcquireCredentialsHandle.</summary>
	internal struct ibq31a6
	{
		internal int a;                    // dwVersion
		internal int b;                    // cCreds
		internal unsafe IntPtr* c;         // paCred (certificate contexts)
		internal IntPtr d;                 // hRootStore
		internal int e;                    // cMappers
		internal IntPtr f;                 // aphMappers
		internal int g;                    // cSupportedAlgs
		internal unsafe int* h;            // palgSupportedAlgs
		internal int i;                    // grbitEnabledProtocols
		internal int j;                    // dwMinimumCipherStrength
		internal int k;                    // dwMaximumCipherStrength
		internal int l;                    // dwSessionLifespan
		internal int m;                    // dwFlags
		internal int n;                    // dwCredFormat
	}

	/// <summary>CRYPT_INTEGER_BLOB / CERT_NAME_BLOB: a length and a pointer to that many bytes.</summary>
	internal struct ibq31aq
	{
		internal int a;
		internal IntPtr b;
	}

	/// <summary>CRYPT_ALGORITHM_IDENTIFIER: object identifier and parameters.</summary>
	internal struct ibq31bu
	{
		internal IntPtr a;                 // pszObjId
		internal ibq31aq b;                // Parameters
	}

	/// <summary>CERT_INFO: the decoded fields of a certificate.</summary>
	internal struct ibq31a8
	{
		internal int a;                    // dwVersion
		internal ibq31aq b;                // SerialNumber
		internal ibq31bu c;                // SignatureAlgorithm
		internal ibq31aq d;                // Issuer
		internal long e;                   // NotBefore (FILETIME)
		internal long f;                   // NotAfter (FILETIME)
		internal ibq31aq g;                // Subject
		internal NativeEntry h;            // SubjectPublicKeyInfo
		internal ByteBuffer i;             // IssuerUniqueId
		internal ByteBuffer j;             // SubjectUniqueId
		internal int k;                    // cExtension
		internal IntPtr l;                 // rgExtension
	}

	/// <summary>CERT_CHAIN_ELEMENT: one certificate of a chain and its trust status.</summary>
	internal struct ibq31ah
	{
		internal int a;                    // cbSize
		internal unsafe ibq31ch* b;        // pCertContext
		internal IntPair c;                // TrustStatus
		internal IntPtr d;                 // pRevocationInfo
		internal IntPtr e;                 // pIssuanceUsage
		internal IntPtr f;                 // pApplicationUsage
		internal IntPtr g;                 // pwszExtendedErrorInfo
	}

	/// <summary>CRYPT_ATTRIBUTE: an object identifier and its values.</summary>
	internal struct ibq31a3
	{
		internal IntPtr a;                 // pszObjId
		internal int b;                    // cValue
		internal IntPtr c;                 // rgValue
	}
}
