/*
 * A design-time editor that fetches a string by calling ibq31dy.a with 32, calls ibq31dy.a(status)
 * instead when that call leaves a nonzero status, and shows the result in a modal ibq31ax dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using nsoftware.core;
namespace nsoftware.IBizQB {
public class AboutCheckTypeEditor : UITypeEditor {
  public override Object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, Object value) {
    int status = 0;
    String licenseKey = null;
    try {
      licenseKey = ibq31dy.a(32, null, ref status, ref licenseKey, false);
    }
    catch (Exception) {}
    if (status != 0) {
      licenseKey = ibq31dy.a(status);
    }
    Form fLicInfo = new ibq31ax(licenseKey);
    fLicInfo.ShowDialog();
    // An empty string is always returned, so the property being edited receives no value from the
    // dialog.
    return "";
  }
  public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
    if ((context != null) && (context.Instance != null)) {
      return UITypeEditorEditStyle.Modal;
    }
    return base.GetEditStyle(context);
  }
}

}
