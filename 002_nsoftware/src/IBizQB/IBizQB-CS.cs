/*
 * Supplies the licensing and design-time support around the check component: a license provider, a
 * type editor that shows a modal dialog, and the exception and event-argument types for check
 * events. At runtime the provider takes the key saved in the license context. It falls back to a
 * direct lookup only when there is no entry assembly. At design time it looks up a key and stores
 * it in the context so it can be saved. The event-args classes expose read-only properties over
 * internal fields that only code in this assembly can assign.
 */
using System;
using nsoftware.core;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;


namespace nsoftware.IBizQB {
  internal class CccreditExtraValues : LicenseProvider {

    /// <summary>
    /// Every path returns a license object rather than throwing: if no key resolves or any
    /// exception occurs, one built from a null byte array is returned, and allowExceptions is never
    /// consulted.
    /// </summary>
    public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions) {
      int nError = 0;
      nsoftware.core.ibq31b3 rtp = null;
      try {
        if (context != null) {
          if (context.UsageMode == LicenseUsageMode.Runtime) {
            String runtimeKey = context.GetSavedLicenseKey(type, null);

            // The fallback lookup runs only when Assembly.GetEntryAssembly() is null, as happens
            // when the assembly is hosted from unmanaged code.
            if (runtimeKey == null && Assembly.GetEntryAssembly() == null) {
              runtimeKey = nsoftware.core.ibq31dy.a(34, type, ref nError);
            }

            if (runtimeKey != null) {
              rtp = new nsoftware.core.ibq31b3(nsoftware.core.ibq31b2.b(nsoftware.core.j2cs.ibq31t.a(runtimeKey + "\0")));
            }
            // This call is made even when rtp is still null, so the absence of a runtime license
            // is also passed on for this type.
            nsoftware.core.ibq31dy.a(34, type, rtp);

            if (rtp != null) {
              return rtp;
            }
          }

          // Reached at design time, or at runtime when no key was resolved; a failed lookup is
          // swallowed and nothing is saved.
          if (rtp == null) {
            String designTimeKey = null;
            try {
              designTimeKey = nsoftware.core.ibq31dy.a(34, type, ref nError);
            } catch (Exception) {}

            if (designTimeKey != null) {
              context.SetSavedLicenseKey(type, designTimeKey);
            }
          }
        }
      } catch (Exception) {}

      return new ibq31b3((byte[])null);
    }

  } // internal class CccreditExtraValues


	public class AboutCccreditTypeEditor : UITypeEditor {
	
		/// <summary>
		/// The incoming value is ignored and an empty string is always returned. If the lookup sets
		/// nError, the dialog text is replaced by the result for that error code.
		/// </summary>
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) {
      int nError = 0;
      String password = null;
      try {
        password = nsoftware.core.ibq31dy.a(34, (Type)null, ref nError, ref password, false);
      } catch (Exception) {}
      if (nError != 0) {
        password = nsoftware.core.ibq31dy.a(nError);
      }

      ibq31ax dlg = new ibq31ax(password);
      dlg.ShowDialog();
				
			return "";
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			// Offers the modal editor only when a real component instance is being edited;
			// otherwise the base class decides.
			if( context != null && context.Instance != null ) {
        return UITypeEditorEditStyle.Modal;
      }
      return base.GetEditStyle(context);
		} // GetEditStyle
	} // class AboutCccreditTypeEditor


	public class IBizQBCheckException : IBizQBException {
			
		public IBizQBCheckException() : base() { }
			
		public IBizQBCheckException(String msg) : base(msg) { }

		public IBizQBCheckException(String msg, Exception e) : base(msg, e) { }

    #pragma warning disable 169
    internal IBizQBCheckException(nsoftware.core.ibq31dt e) : base(e) { }
    #pragma warning restore 169
  } // class IBizQBCheckException


  /// <summary>Provides data for the CheckError event.</summary>
  public class CheckErrorEventArgs : EventArgs {
    internal int _ErrorCode = 0;
    public int ErrorCode { get { return _ErrorCode; } }

    internal String _Description = null;
    public String Description { get { return _Description; } }
  }


  /// <summary>Provides data for the CheckStatus event.</summary>
  public class CheckStatusEventArgs : EventArgs {
    internal String _Message = null;
    public String Message { get { return _Message; } }
  }


  /// <summary>Provides data for the CheckWarning event.</summary>
  public class CheckWarningEventArgs : EventArgs {
    internal int _Code = 0;
    public int Code { get { return _Code; } }

    internal String _Description = null;
    public String Description { get { return _Description; } }
  }
}
