/*
 * Supplies the Journalentry component's license and a modal About editor, each ibq31dy call
 * passing 73. At runtime GetLicense reads the key saved in the context, falls back to ibq31dy.a
 * when none is saved and Assembly.GetEntryAssembly is null, wraps a key in ibq31b3 and passes the
 * result to ibq31dy.a before returning it. Otherwise it saves any key ibq31dy.a yields into the
 * context and returns an ibq31b3 built from null.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
/// <summary>
/// License provider for the Journalentry component: restores a saved key at runtime and records a key at
/// design time.
/// </summary>
internal class JournalentryExtraValues : LicenseProvider {
  public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
    int status = 0;
    ibq31b3 license = null;
    // A null context gives a null result; no other path does.
    if (context == null) {
      return license;
    }
    if (context.UsageMode == LicenseUsageMode.Runtime) {
      String licenseKey = context.GetSavedLicenseKey(type, null);
      if ((licenseKey == null) && (Assembly.GetEntryAssembly() == null)) {
        licenseKey = ibq31dy.a(73, type, ref status);
      }
      if (licenseKey != null) {
        license = new ibq31b3(ibq31b2.b(ibq31t.a(licenseKey + "\0")));
      }
      ibq31dy.a(73, type, license);
      if (license != null) {
        return license;
      }
    }
    // At design time this always runs; a non-null key is stored so a later GetSavedLicenseKey on
    // the context can return it.
    if (license == null) {
      String licenseKey = null;
      try {
        licenseKey = ibq31dy.a(73, type, ref status);
      }
      catch (Exception) {
      }
      if (licenseKey != null) {
        context.SetSavedLicenseKey(type, licenseKey);
      }
    }
    return new ibq31b3(null);
  }
}

public class AboutJournalentryTypeEditor : UITypeEditor {
  public override Object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, Object value) {
    int status = 0;
    String licenseKey = null;
    try {
      licenseKey = ibq31dy.a(73, null, ref status, ref licenseKey, false);
    }
    catch (Exception) {}
    if (status != 0) {
      licenseKey = ibq31dy.a(status);
    }
    Form fLicInfo = new ibq31ax(licenseKey);
    fLicInfo.ShowDialog();
    // The empty string is returned whether or not the dialog showed a key.
    return "";
  }
  public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
    // Only an actual component instance gets the modal button.
    if ((context != null) && (context.Instance != null)) {
      return UITypeEditorEditStyle.Modal;
    }
    return base.GetEditStyle(context);
  }
}

}
