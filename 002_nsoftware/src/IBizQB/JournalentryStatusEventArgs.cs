/*
 * Status event data; Message is read-only outside the assembly and stays null until set
 * internally.
 */
namespace nsoftware.IBizQB {
	using System;

  	public class JournalentryStatusEventArgs : EventArgs { 
    	/* event input parameters */
    	internal string _Message = null;


    	public string Message { get { return _Message; } }

    	/* constructor */
    	public JournalentryStatusEventArgs() {
    	}

  	}

}
