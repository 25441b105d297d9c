/*
 * Warning event data with a code and description; handlers only read them, and unset values stay 0
 * and null.
 */
namespace nsoftware.IBizQB {
	using System;

  	public class JournalentryWarningEventArgs : EventArgs { 
    	/* event input parameters */
    	internal int _Code = 0;
    	internal string _Description = null;


    	public int Code { get { return _Code; } }
    	public string Description { get { return _Description; } }

    	/* constructor */
    	public JournalentryWarningEventArgs() {
    	}

  	}

}
