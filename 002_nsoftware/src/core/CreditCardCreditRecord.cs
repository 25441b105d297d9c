/*
 * Labels an ibq31cc record "CreditCardCredit", storing the component as kw only if it is an
 * ibq31d1.
 */
namespace nsoftware.core
{
	internal class ibq31ct : ibq31cc
	{
		internal override j2cs.ibq31t a()
		{
			return j2cs.ibq31t.a("CreditCardCredit");
		}
		public ibq31ct(object component, object context)
			: base(context)
		{
			if (component is ibq31d1) {
				kw = ((ibq31d1)component);
			}
		}
	}
}
