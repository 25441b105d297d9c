#pragma warning disable 1591
using System;
using System.ComponentModel;

namespace nsoftware.IBizQB {
	/// <summary>
	///   The exception that is thrown when an IBizQBInvoice error occurs.
	/// </summary>
	public class IBizQBInvoiceException : IBizQBException {
		public IBizQBInvoiceException() : base() { }
		public IBizQBInvoiceException(string msg) : base(msg) { }
		public IBizQBInvoiceException(string msg, Exception e) : base(msg, e) { }
		internal IBizQBInvoiceException(core.ibq31dt e) : base(e) { }
	}

	/// <summary>
	///   Provides data for the <see cref="IBizQBInvoice.OnError">OnError</see> event.
	/// </summary>
	public class InvoiceErrorEventArgs : EventArgs {
		internal int _ErrorCode = 0;
		/// <summary>
		///   Error code that identifies the error.
		/// </summary>
		public int ErrorCode {
			get	{
				return this._ErrorCode;
			}
		}


		internal string _Description = null;
		/// <summary>
		///   A description of the error that occurred.
		/// </summary>
		public string Description {
			get {
				return this._Description;
			}
		}


	}

	/// <summary>
	///   Provides data for the <see cref="IBizQBInvoice.OnStatus">OnStatus</see> event.
	/// </summary>
	public class InvoiceStatusEventArgs : EventArgs {
		internal string _Message = null;
		/// <summary>
		///   The status message.
		/// </summary>
		public string Message {
			get {
				return this._Message;
			}
		}


	}

	/// <summary>
	///   Provides data for the <see cref="IBizQBInvoice.OnWarning">OnWarning</see> event.
	/// </summary>
	public class InvoiceWarningEventArgs : EventArgs {
		internal int _Code = 0;
		/// <summary>
		///   Identifies the warning.
		/// </summary>
		public int Code {
			get {
				return this._Code;
			}
		}


		internal string _Description = null;
		/// <summary>
		///   Description of the warning.
		/// </summary>
		public string Description {
			get {
				return this._Description;
			}
		}


	}

	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
	/// <summary>
	///   Provides support for Editor LicenseProvider designer support class.
	/// </summary>
	internal class EstimateExtraValues : LicenseProvider {
		public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions) {
			int errstatus = 0;
			core.ibq31b3 lic = null;
			if (context != null) {
				if (context.UsageMode == LicenseUsageMode.Runtime) {
					string key = context.GetSavedLicenseKey(type, null);
					// With no saved key and no entry assembly, as when the caller is not a managed
					// executable, the key is looked up through the core instead.
					if (key == null && System.Reflection.Assembly.GetEntryAssembly() == null) key = core.ibq31dy.a(62, type, ref errstatus);
					// The key gets a trailing null character before it is passed on.
					if (key != null) lic = new core.ibq31b3(core.ibq31b2.b(core.j2cs.ibq31t.a(key + "\0")));
					// This runs whether or not a licence object was built, so it also receives
					// null.
					core.ibq31dy.a(62, type, lic);
					if (lic != null) {
						return lic;
					}
				}
				// Reached at design time, or at run time when no licence was built. Any exception
				// from the lookup is ignored so that it cannot stop the component from loading.
				if (lic == null) {
					string condkey = null;
					try {
						condkey = core.ibq31dy.a(62, type, ref errstatus);
					} catch(Exception) {;}
					// Saving the key in the context lets a later run-time call read it back with
					// GetSavedLicenseKey.
					if (condkey != null) context.SetSavedLicenseKey(type, condkey);
				}
				// With a context present, a licence object is always returned, built from null
				// when none was found.
				return new core.ibq31b3(null);
			}
			// Only reached when the context is null, where lic is still null.
			return (License)lic;
		}
	}

	/// <summary>
	///   Provides support for AboutEstimate designer support class.
	/// </summary>
    public class AboutEstimateTypeEditor : System.Drawing.Design.UITypeEditor {
	  	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
			int errstatus = 0;
			string condials = null;
			try {
				condials = core.ibq31dy.a(62, null, ref errstatus, ref condials, false);
			} catch (Exception) {;}
			// A nonzero status replaces the dialog text with the result for that status.
			if (errstatus != 0) condials = core.ibq31dy.a(errstatus);
			new core.ibq31ax(condials).ShowDialog();
			// Returns an empty string, not the incoming value.
			return "";
	   }
	   public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
			// The dialog is offered only when a component instance is being edited.
			if (context != null && context.Instance != null) return System.Drawing.Design.UITypeEditorEditStyle.Modal;
			return base.GetEditStyle(context);
	   }
	}

}
#pragma warning restore 1591
