/*
 * Supplies a license for a component type through the .NET licensing model. In runtime mode it
 * builds a license from the key saved in the license context, or from a key fetched from the core
 * library when none is saved and there is no entry assembly. Otherwise it fetches a key, saves it
 * in the context, and returns a license built from null.
 */
namespace nsoftware.IBizQB {
using System;
using System.ComponentModel;
using System.Web;

  class CreditmemoExtraValues : System.ComponentModel.LicenseProvider {
    
    public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions) {
      int errorCode = 0;             
      nsoftware.core.ibq31b3 license = null;
      // A null context gets a null license.
      if (context == null) {
        return license;
      } else {
        if (context.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
          string savedKey = context.GetSavedLicenseKey(type, null);       
          // The fallback applies only when nothing was saved and no managed entry assembly exists.
          if (savedKey == null &&
            System.Reflection.Assembly.GetEntryAssembly() == null) { 
             savedKey = nsoftware.core.ibq31dy.a(35, type, ref errorCode);           
          }
          if (savedKey != null)
            license = new nsoftware.core.ibq31b3(nsoftware.core.ibq31b2.b(nsoftware.core.j2cs.ibq31t.a(savedKey + "\0")));
          // This call runs even when license is still null.
          nsoftware.core.ibq31dy.a(35, type, license);
          if (license != null) { 
            return license; // We have a key for Runtime
          }
        }
        // Reached in design mode, or when no runtime key was found. Exceptions from the call are
        // swallowed, so a failure leaves nothing saved.
        if (license == null) { // We do NOT have a key yet, so need to try and get it from the DLL.
            string key = null;
            try {
              key = nsoftware.core.ibq31dy.a(35, type, ref errorCode);
            } catch (Exception) {
            }
            if (key != null)  
              context.SetSavedLicenseKey(type, key); // Save general key for any context 
        }
        // Returned whether or not a key was saved.
        return new nsoftware.core.ibq31b3(null);
      }
    }
  }
}
