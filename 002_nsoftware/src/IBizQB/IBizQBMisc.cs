/*
 * Declares the exception raised for runtime errors, three event-argument classes whose read-only
 * properties return internal fields filled in elsewhere in the assembly, and a design-time editor.
 * When the editor is invoked, it fetches a text through core.ibq31dy.a and shows it in a modal
 * core.ibq31ax dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
namespace nsoftware.IBizQB{
/// <summary>
/// The IBizQBItemException type that is raised when a runtime error occurs.
/// </summary>
public class IBizQBItemException : IBizQBException {
  public IBizQBItemException() : base() { }
  public IBizQBItemException(String msg) : base(msg) { }
  public IBizQBItemException(String msg, Exception e) : base(msg,e) { }
  /// <summary>
  /// This constructor is internal, so only code in this assembly can wrap a core.ibq31dt in this
  /// exception.
  /// </summary>
  internal IBizQBItemException(nsoftware.core.ibq31dt e) : base(e) { }
}
public class ItemErrorEventArgs : EventArgs {
  public int ErrorCode {
    get {
      int value = _ErrorCode; 
      return value;
    }
  }
  
  public String Description {
    get {
      String value = _Description; 
      return value;
    }
  }
  
  /// <summary>
  /// The getters return these fields unchanged, so an unset field reads as 0 or null.
  /// </summary>
  internal int _ErrorCode = 0;
  internal String _Description = null;
}
public class ItemStatusEventArgs : EventArgs {
  public String Message {
    get {
      String value = _Message; 
      return value;
    }
  }
  
  internal String _Message = null;
}
public class ItemWarningEventArgs : EventArgs {
  public int Code {
    get {
      int value = _Code; 
      return value;
    }
  }
  
  public String Description {
    get {
      String value = _Description; 
      return value;
    }
  }
  
  internal int _Code = 0;
  internal String _Description = null;
}
public class AboutInvoiceTypeEditor : UITypeEditor
{
  public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) {
    int rrc = 0;
    String _r = null;
    try {
      _r = core.ibq31dy.a(38, null, ref rrc, ref _r, false);
    } catch(Exception){}
    if (rrc != 0) {
      _r = core.ibq31dy.a(rrc);
    }
    new core.ibq31ax(_r).ShowDialog();
    // After the dialog closes, the edited property is given an empty string.
    return "";
  }
  
  public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
    // Modal editing is offered only when a context with an instance exists; otherwise the base
    // style applies.
    if (context != null && context.Instance != null) {
      return UITypeEditorEditStyle.Modal;
    }
    return base.GetEditStyle(context);
  }
}
}
