using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace nsoftware.IBizQB
{
	/// <include file='Creditmemo.xml' path='docs/class[@name="AboutCreditmemoTypeEditor"]/*' />
  public class AboutCreditmemoTypeEditor : UITypeEditor
  {
    /// <include file='Creditmemo.xml' path='docs/method[@name="AboutCreditmemoTypeEditor.EditValue"]/*' />
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      int errorCode = 0; // If this is nonzero, an error occurred.  We'll display the error message.
      string message = null;

      try {
        // Exceptions are swallowed so the about box still opens; any failure is shown through
        // errorCode instead.
        message = nsoftware.core.ibq31dy.a(35, null, ref errorCode, ref message, false);    
      } catch (Exception) {
        
      }                             
      // A nonzero code replaces the message with the text for that code.
      if (errorCode != 0) {
        message = nsoftware.core.ibq31dy.a(errorCode);
      }           
      nsoftware.core.ibq31ax aboutDialog = new nsoftware.core.ibq31ax(message);
      aboutDialog.ShowDialog(); // We're modal, so we don't need to explicitly handle the OK button      
      // The returned value is always an empty string, whatever value was passed in.
      return "";
    }

    /// <include file='Creditmemo.xml' path='docs/method[@name="AboutCreditmemoTypeEditor.GetEditStyle"]/*' />
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {      
      // The modal about box is offered only when there is an instance being edited; otherwise the
      // default style applies.
      if ((context != null) && (context.Instance != null))
      {
        return UITypeEditorEditStyle.Modal;
      }
      else
      {
        return base.GetEditStyle(context);
      }
    }
  }
}
