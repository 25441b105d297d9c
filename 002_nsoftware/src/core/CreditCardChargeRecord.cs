/*
 * Labels an ibq31cc record "CreditCardCharge", storing the component as kw only if it is an
 * ibq31cn.
 */
namespace nsoftware.core
{
	internal class ibq31du : ibq31cc
	{
		internal override j2cs.ibq31t a()
		{
			return j2cs.ibq31t.a("CreditCardCharge");
		}
		public ibq31du(object component, object context)
			: base(context)
		{
			if (component is ibq31cn) {
				kw = ((ibq31cn)component);
			}
		}
	}
}
