namespace nsoftware.core
{
	/// <summary>
	/// Only the record type name differs from the card charge record; all fields come from ibq31cc.
	/// </summary>
	internal class CreditCardCreditRecord : ibq31cc
	{
		internal override j2cs.ibq31t a()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = j2cs.ibq31t.a("CreditCardCredit");
			return assemblyFieldMappedConstantExpressionValue;
		}
		public CreditCardCreditRecord(object component, object context)
			: base(context)
		{
		}
	}
}
