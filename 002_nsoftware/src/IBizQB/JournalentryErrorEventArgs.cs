/*
 * Error event data whose public read-only properties expose fields that only code within this
 * assembly can set.
 */
namespace nsoftware.IBizQB {
	using System;

  	public class JournalentryErrorEventArgs : EventArgs { 
    	/* event input parameters */
    	internal int _ErrorCode = 0;
    	internal string _Description = null;


    	public int ErrorCode { get { return _ErrorCode; } }
    	public string Description { get { return _Description; } }

    	/* constructor */
    	public JournalentryErrorEventArgs() {
    	}

  	}

}
