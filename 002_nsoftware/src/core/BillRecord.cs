namespace nsoftware.core
{
	internal partial class BillRecord : ibq31l
	{
		/// <summary>
		/// Record type name used when this record is exchanged.
		/// </summary>
		internal override j2cs.ibq31t a()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = j2cs.ibq31t.a("Bill");
			return assemblyFieldMappedConstantExpressionValue;
		}
		internal override int c()
		{
			int assemblyFieldMappedConstantExpressionValue = 13;
			return assemblyFieldMappedConstantExpressionValue;
		}
		internal override int b()
		{
			int assemblyFieldMappedConstantExpressionValue = 14;
			return assemblyFieldMappedConstantExpressionValue;
		}
		/// <summary>
		/// Builds the 15-slot field table; k must match the array length. Every slot 0–14 is
		/// filled, but not in index order.
		/// </summary>
		protected internal override void m()
		{
			// The base fields must exist first, because slots 0–7 and 12–14 reuse them.
			base.m();
			j = new ibq31b6[15];
			k = 15;
			j[0] = my;
			j[1] = na;
			j[2] = nb;
			j[3] = nc;
			j[4] = mz;
			j[5] = base.a;
			j[7] = nd;
			j[6] = base.b;
			// DueDate is read and written through ni, so it must be created before the accessors
			// below are used.
			ni = new ibq31a2(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("DueDate"), j2cs.ibq31t.a("DueDate"), 1, 1, 2);
			j[8] = ni;
			// Here the Amount property maps to the AmountDue element.
			nf = new ibq31ab(this, 0, j2cs.ibq31t.a("Amount"), j2cs.ibq31t.a("AmountDue"), 2, 2, 0);
			j[9] = nf;
			j[10] = ng;
			nj = new ibq31eo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Terms"), j2cs.ibq31t.a("TermsRef"), 1, 1, 2);
			j[11] = nj;
			j[12] = ne;
			j[14] = ((ibq31dm)this).a;
			j[13] = nh;
		}
		/// <summary>
		/// kw is set only when the component has the expected type; otherwise it keeps its prior
		/// value. m() runs last, so the base constructor finishes first.
		/// </summary>
		public BillRecord(object component, object context)
			: base(context)
		{
			if (component is ibq31c8) {
				kw = ((ibq31c8)component);
			}
			m();
		}
		protected internal override void ad()
		{
			// This check passes version "3.0", while the message text states 2.1.
			if (!aq(j2cs.ibq31t.a("3.0"))) {
				throw new ibq31ej(752, j2cs.ibq31t.a("QBXMLVersion must be 2.1 or higher to modify invoices."));
			}
		}
		public j2cs.ibq31t GetDueDate()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = ni.a();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetDueDate(j2cs.ibq31t value)
		{
			ni.e(value);
		}
		public j2cs.ibq31t GetTermsId()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = nj.c();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetTermsId(j2cs.ibq31t value)
		{
			nj.a(value);
		}
		public j2cs.ibq31t GetTermsName()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = nj.a();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetTermsName(j2cs.ibq31t value)
		{
			nj.d(value);
		}
	}
}
