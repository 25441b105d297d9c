namespace nsoftware.core
{
	internal partial class CreditMemoRecord : ibq31dd
	{
		internal override j2cs.ibq31t a()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = j2cs.ibq31t.a("CreditMemo");
			return assemblyFieldMappedConstantExpressionValue;
		}
		internal override int b()
		{
			int assemblyFieldMappedConstantExpressionValue = 29;
			return assemblyFieldMappedConstantExpressionValue;
		}
		internal override int c()
		{
			int assemblyFieldMappedConstantExpressionValue = -1;
			return assemblyFieldMappedConstantExpressionValue;
		}
		/// <summary>
		/// Builds the 30-slot table; k must stay 30 to match. Every index 0–29 is assigned once,
		/// scattered in order.
		/// </summary>
		protected internal override void w()
		{
			base.w();
			j = new ibq31b6[30];
			k = 30;
			// TotalAmount is created before slot 24 refers to it.
			pb = new ibq31ab(this, 0, j2cs.ibq31t.a("TotalAmount"), j2cs.ibq31t.a("TotalAmount"), 2, 2, 0);
			j[0] = ((ibq31el)this).a;
			j[1] = ((ibq31el)this).c;
			j[2] = ((ibq31el)this).d;
			j[3] = ((ibq31el)this).e;
			j[4] = ob;
			j[5] = oc;
			j[7] = ox;
			j[9] = od;
			j[8] = oe;
			j[18] = of;
			j[15] = og;
			// Slot 29 holds the line collection, whose element names are set to the credit memo
			// line and line-group names.
			j[29] = ((ibq31dm)this).a;
			((ibq31df)(object)((ibq31dm)this).a).e(j2cs.ibq31t.a("CreditMemoLine"));
			((ibq31df)(object)((ibq31dm)this).a).f(j2cs.ibq31t.a("CreditMemoLineGroup"));
			j[11] = oh;
			j[10] = oi;
			j[19] = oj;
			j[20] = ok;
			j[21] = ol;
			j[23] = om;
			j[24] = pb;
			j[25] = oo;
			j[26] = op;
			j[27] = oq;
			j[16] = os;
			j[12] = pa;
			j[13] = oy;
			j[14] = oz;
			j[28] = ot;
			j[22] = ou;
			j[17] = ov;
			j[6] = ow;
		}
		/// <summary>
		/// This calls m(), not w(), so the table is built only if the base m() dispatches to w().
		/// </summary>
		public CreditMemoRecord(object component, object context)
			: base(context)
		{
			if (component is ibq31db) {
				kw = ((ibq31db)component);
			}
			m();
		}
		/// <summary>
		/// The total is returned as an int taken from the amount field.
		/// </summary>
		public int GetTotalAmount()
		{
			int assemblyFieldMappedConstantExpressionValue = pb.a();
			return assemblyFieldMappedConstantExpressionValue;
		}
	}
}
