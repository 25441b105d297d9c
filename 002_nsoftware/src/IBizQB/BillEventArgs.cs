using System;
using System.ComponentModel;
using nsoftware.core;



namespace nsoftware.IBizQB{
  /// <summary>
  /// Bill-specific error type. The internal constructor wraps a native core error, matching how
  /// Address converts and rethrows its errors.
  /// </summary>
  public class IBizQBBillException : IBizQBException {
    public IBizQBBillException() : base() {}
    public IBizQBBillException(string msg) : base(msg) {}
    public IBizQBBillException(string msg, Exception e) : base(msg, e) {}
    internal IBizQBBillException(nsoftware.core.ibq31dt e) : base(e){}
  }

  /**
    * Fires information about the status of the request when the component makes progress.
    *  
    */
  public class BillStatusEventArgs : EventArgs{
    /// <summary>
    /// Stays null until the component fills it in before raising the status event.
    /// </summary>
    internal string _Message = null;

    /**
      * Status message from IBiz/QBServer.
      * 
      * 
      * This value contains the current status message from the IBiz/QBServer.
      *  
      */
    public string Message{get{return _Message;}}

  }

  /**
    *   Fires when IBiz/QBServer returns an error.
    *  
    */
  public class BillErrorEventArgs : EventArgs{
    /// <summary>
    /// These keep their defaults of 0 and null until set internally before the error event is
    /// raised. Handlers only read them.
    /// </summary>
    internal int _ErrorCode = 0;
    internal string _Description = null;

    /**
      * General error type marker.
      * 
      * 
      * This value is set by the IBiz/QBServer and indicates the category of error that
      * occurred. Please refer to the IBiz/QBServer documentation for limitations and a
      * full list of codes and descriptions.
      *  
      */
    public int ErrorCode{get{return _ErrorCode;}}

    /**
      * Detailed description of the error code.
      * 
      * 
      * This value is set by the IBiz/QBServer and contains a detailed description of the error
      * that occurred. Please refer to the IBiz/QBServer documentation for limitations and a
      * full list of codes and descriptions.
      *  
      */
    public string Description{get{return _Description;}}

  }

  /**
    * Fires when the IBiz/QBServer encounters a non-fatal problem.
    *  
    */
  public class BillWarningEventArgs : EventArgs{
    /// <summary>
    /// These stay 0 and null until set internally. A warning is non-fatal, so processing continues
    /// after the event.
    /// </summary>
    internal int _Code = 0;
    internal string _Description = null;

    /**
      * General warning type marker.
      * 
      * 
      * This value is set by the IBiz/QBServer and indicates the category of warning that
      * occurred. Please refer to the IBiz/QBServer documentation for limitations and a full
      * list of codes and descriptions.
      *  
      */
    public int Code{get{return _Code;}}

    /**
      * Detailed description of the warning code.
      * 
      * 
      * This value is set by the  IBiz/QBServer and contains a description of the warning that
      * occurred. Please refer to the IBiz/QBServer documentation for limitations and a full
      * list of codes and descriptions.
      *  
      */
    public string Description{get{return _Description;}}

  }
}
