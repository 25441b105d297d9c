using System;
using System.ComponentModel;
using System.Reflection;

using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB{
	// Implementation of the additional class information required to support the license provider.
	internal class TimetrackingExtraValues : LicenseProvider
	{
		// Override the default LicenseProvider's GetLicense method.
		public override License GetLicense(LicenseContext context, Type type, object instance, Boolean allowExceptions)
		{
			// Lookups below fill this with a count that is otherwise unused here.
			int copies = 0;
			ibq31b3 license = null;

			// Skip the whole thing if the context is null.				
			if (context != null) {

				// Only do this stuff at runtime.
				if (context.UsageMode == LicenseUsageMode.Runtime) {

					// Try to load a runtime license.
					string licensed = context.GetSavedLicenseKey(type,null);

					// Stays null when the context holds no saved key for Timetracking.
					if (licensed == null) {

						// Without an entry assembly, look the license key up directly.
						if (Assembly.GetEntryAssembly() == null)
							licensed = ibq31dy.a(68, type, ref copies);				
					}

					if (licensed != null) {
						// The key gets a trailing null character before conversion, so the wrapped
						// value always ends in one.
						license = new nsoftware.core.ibq31b3(nsoftware.core.ibq31b2.b(nsoftware.core.j2cs.ibq31t.a(licensed + '\0')));
					}

					// Runs whether or not a license was built, so a null license is passed along
					// too.
					ibq31dy.a(68, type, license);

					//Return the runtime license if we got it.
					if (license != null) {
						return license;
					}
				}

				// If a license has not been found,
				// then save the key for the class in the context.

				if (license == null)
				{
					// Used at design time, or at runtime when no key was found.
					string infoForClass = null;

					try {
						// Failures are swallowed, so a lookup error just means no key is saved.
						infoForClass = ibq31dy.a(68, type, ref copies);
					} catch (Exception) { /* ignored */ }

					if (infoForClass != null) {
						// The saved key is what GetSavedLicenseKey returns on a later runtime
						// call.
						context.SetSavedLicenseKey(type,infoForClass);
					}
				}

				// Return an empty license object since the License class is abstract.
				return new ibq31b3(null);  
			}

			// Reached only when the context is null, and the result is then always null.
			return license;
		}
	}


	// Custom Type Editor
	// This editor is used on the about property in the visual designer and will override the default
	// string editor which was previously embedded to give the same appearance.
	public class AboutTimetrackingTypeEditor : System.Drawing.Design.UITypeEditor
	{
		/// <summary>
		/// Opens the About dialog. The text comes from the lookup, or from the count when one was
		/// set.
		/// </summary>
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			int copies = 0;
			string aboutInfo = null;

			try {
				// Errors are ignored, so aboutInfo may stay null when the dialog opens.
				aboutInfo = ibq31dy.a(68,null,ref copies,ref aboutInfo,false);
			} catch (Exception) { /* ignored */ };

			// A nonzero count replaces whatever text the lookup returned.
			if (copies != 0) {
				aboutInfo = ibq31dy.a(copies);
			}

			new nsoftware.core.ibq31ax(aboutInfo).ShowDialog();
			
			// Always returns an empty string, so the About property never keeps a value.
			return "";
		}

		// GetEditStyle - Tell the designer what kind of UI this editor will provide
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// A modal dialog is offered only when there is an instance to edit; otherwise the base
			// style applies.
			if (context != null && context.Instance != null)
				return System.Drawing.Design.UITypeEditorEditStyle.Modal;

			return base.GetEditStyle(context);
		}
	}
}
