/*
 * A LicenseProvider for selector 32. At runtime it builds an ibq31b3 from the key saved in the
 * LicenseContext, or from ibq31dy.a when nothing is saved and there is no entry assembly. It
 * passes the result to ibq31dy.a.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
internal class CheckExtraValues : LicenseProvider {
  public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
    int status = 0;
    ibq31b3 license = null;
    if (context == null) {
      return license;
    }
    if (context.UsageMode == LicenseUsageMode.Runtime) {
      String licenseKey = context.GetSavedLicenseKey(type, null);
      if ((licenseKey == null) && (Assembly.GetEntryAssembly() == null)) {
        licenseKey = ibq31dy.a(32, type, ref status);
      }
      if (licenseKey != null) {
        // A NUL character is appended to the key before it is converted and handed to ibq31b2.b.
        license = new ibq31b3(ibq31b2.b(ibq31t.a(licenseKey + "\0")));
      }
      ibq31dy.a(32, type, license);
      if (license != null) {
        return license;
      }
    }
    // This is reached at design time, or at runtime when no key was found. A key fetched here is
    // stored in the context under this type.
    if (license == null) {
      String licenseKey = null;
      try {
        licenseKey = ibq31dy.a(32, type, ref status);
      }
      catch (Exception) {
      }
      if (licenseKey != null) {
        context.SetSavedLicenseKey(type, licenseKey);
      }
    }
    // Every path that gets here returns an ibq31b3 wrapping null. Only a null context makes the
    // method return null.
    return new ibq31b3(null);
  }
}

}
