/*
 * A design-time editor, attached to Company.About, that fetches a string by calling ibq31dy.a with
 * 91. If that call leaves a nonzero status, it calls ibq31dy.a(status) instead and shows the
 * result in a modal ibq31ax dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
public class AboutCompanyTypeEditor : UITypeEditor {
  public override Object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, Object value) {
    int status = 0;
    String licenseKey = null;
    try {
      licenseKey = ibq31dy.a(91, null, ref status, ref licenseKey, false);
    }
    catch (Exception) {}
    if (status != 0) {
      licenseKey = ibq31dy.a(status);
    }
    Form fLicInfo = new ibq31ax(licenseKey);
    fLicInfo.ShowDialog();
    return "";
  }
  public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
    // The editor is modal only when the grid supplies an instance. Otherwise the base style is
    // used.
    if ((context != null) && (context.Instance != null)) {
      return UITypeEditorEditStyle.Modal;
    }
    return base.GetEditStyle(context);
  }
}

}
