/*
 * IBizQBException subtype; every constructor forwards its arguments unchanged to the base
 * constructor.
 */
namespace nsoftware.IBizQB {
	using System;

  	public class IBizQBJournalentryException : IBizQBException {

    	/*  Constructors  */

    	public IBizQBJournalentryException() : base() {}

    	public IBizQBJournalentryException(string msg) : base(msg) {}

    	public IBizQBJournalentryException(string msg, System.Exception e) : base(msg, e) {}

    	/// <summary>
    	/// Internal, so code outside this assembly cannot call this overload.
    	/// </summary>
    	internal IBizQBJournalentryException(nsoftware.core.ibq31dt e) : base(e) {}

  	}

}
