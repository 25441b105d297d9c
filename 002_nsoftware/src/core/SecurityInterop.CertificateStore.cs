namespace nsoftware.core {
	using System;
	using System.Runtime.InteropServices;
	using nsoftware.core.j2cs;

	/// <summary>
	/// The certificate-store half of SecurityInterop: importing PFX data and PEM/DER
	/// certificates into stores, closing a store, and picking a certificate by subject.
	/// </summary>
	internal partial class SecurityInterop {

	    private const int StoreProviderMemory = 2;
	    private const int CryptExportable = 0x1;
	    private const int FindAny = 0;
	    private const int FindSubjectString = 0x00080007;
	    private const int AddReplaceExisting = 3;
	    private const uint NameSimple = 1;

	    /// <summary>The certificate a() selected (a CERT_CONTEXT pointer), or zero.</summary>
	    internal IntPtr selectedCertificate;

	    /// <summary>Imports PFX data into a new store; zero when the data or password is wrong.</summary>
	    internal unsafe IntPtr a(ibq31aq blob, string password, bool readOnly) {
		    return PFXImportCertStore(&blob, password, readOnly ? 0u : (uint)CryptExportable);
	    }

	    /// <summary>A memory store holding the PEM or DER certificate in source.</summary>
	    internal unsafe IntPtr b(byte[] source, string password, bool readOnly) {
		    ibq31ch* context = null;
		    LoadCertificate(ref context, source);
		    IntPtr store = CertOpenStore(StoreProviderMemory, 0, IntPtr.Zero, 0, null);
		    if(store != IntPtr.Zero) {
			    CertAddCertificateContextToStore(store, context, AddReplaceExisting, null);
		    }
		    CertFreeCertificateContext((IntPtr)context);
		    return store;
	    }

	    internal void a(IntPtr store) {
		    CertCloseStore(store, 0);
	    }

	    /// <summary>
	    /// Selects the certificate whose subject contains subject ("*" takes the first one) and
	    /// makes store the current store. subject is set to the subject of the certificate found.
	    /// </summary>
	    internal unsafe void a(ibq31d5 certificate, IntPtr store, ref string subject) {
		    IntPtr found;
		    if(subject == "*") {
			    found = CertFindCertificateInStore(store, CertEncoding, 0, FindAny, IntPtr.Zero, IntPtr.Zero);
		    } else {
			    IntPtr name = Marshal.StringToHGlobalUni(subject);
			    try {
				    found = CertFindCertificateInStore(store, CertEncoding, 0, FindSubjectString, name, IntPtr.Zero);
			    } finally {
				    Marshal.FreeHGlobal(name);
			    }
		    }
		    if(found == IntPtr.Zero) {
			    CloseStore(store);
			    throw new ibq31dc(ErrorCertFormat, ibq31t.a("Certificate not found: " + subject));
		    }
		    ibq31ch* context = (ibq31ch*)found;
		    char[] text = new char[1024];
		    fixed(char* output = &text[0]) {
			    int length = CertNameToStr(CertEncoding, ref context->Owner->g, NameSimple, output, text.Length);
			    if(length > 1) {
				    subject = new string(output, 0, length - 1);
			    }
		    }
		    if(selectedCertificate != IntPtr.Zero) {
			    CertFreeCertificateContext(selectedCertificate);
		    }
		    selectedCertificate = found;
		    SetStore(store, true);
	    }
	}
}
