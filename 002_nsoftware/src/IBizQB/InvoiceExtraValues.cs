/*
 * Provides licenses at runtime from the key saved in the license context, or, when none is saved
 * and there is no entry assembly, from a looked-up key. It registers the result with
 * core.ibq31dy.a and, when no license results, saves a freshly looked-up key into the context.
 */
using System;
using System.ComponentModel;
using System.Reflection;
namespace nsoftware.IBizQB {
internal class InvoiceExtraValues : LicenseProvider {
  public override License GetLicense(LicenseContext context, Type type,
    Object instance, bool allowExceptions) {
    int rrc = 0;
    nsoftware.core.ibq31b3 lic = null;
    if (context != null){
      if (context.UsageMode == LicenseUsageMode.Runtime) {
        string tmp = context.GetSavedLicenseKey(type, null);
        // GetEntryAssembly returns null when no managed entry point started the process.
        if (tmp == null && Assembly.GetEntryAssembly() == null) {
          tmp = core.ibq31dy.a(38, type, ref rrc);
        }
        if (tmp != null) {
          lic = new core.ibq31b3(core.ibq31b2.b(core.j2cs.ibq31t.a(
            tmp+"\0")));
        }
        core.ibq31dy.a(38, type, lic);
        if (lic != null) {
          return lic;
        }
      }
      // This point is reached at design time, or at runtime when no license was built.
      if (lic == null) {
        string key = null;
        try { key = core.ibq31dy.a(38, type, ref rrc); } catch(Exception){}
        if (key != null) {
          context.SetSavedLicenseKey(type, key);
        }
      }
    }
    // This is returned for a null context and whenever no license was returned above.
    return new core.ibq31b3(null);
  }
}
}
