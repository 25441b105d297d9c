namespace nsoftware.core {
	/// <summary>
	/// Account: the fields that the other half of the class builds in m() and reads in its
	/// accessors. j (the account type) and s (the opening balance) hide the base's field table
	/// and ibq31q.s(S); m() reaches the table through base.j.
	/// </summary>
	internal partial class ibq31b1
	{
		internal nsoftware.core.ibq31ay i;
		internal new nsoftware.core.ibq31o j;
		internal nsoftware.core.ibq31ab mb;
		internal nsoftware.core.ibq31ab mc;
		internal new nsoftware.core.ibq31ab s;
	}
}
