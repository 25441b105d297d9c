namespace nsoftware.core
{
	internal partial class CheckRecord : ibq31d3
	{
		internal override j2cs.ibq31t a()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = j2cs.ibq31t.a("Check");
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
		/// Builds the 15-slot field table for a check. The fields are created before slots are
		/// assigned, because several slots hold the new objects.
		/// </summary>
		protected internal override void m()
		{
			base.m();
			j = new ibq31b6[15];
			k = 15;
			nm = new ibq31eo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Payee"), j2cs.ibq31t.a("PayeeEntityRef"), 1, 2, 2);
			// Account uses 0 where Payee uses 1 in the fourth argument, so the two references are
			// configured differently.
			nn = new ibq31eo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Account"), j2cs.ibq31t.a("AccountRef"), 0, 2, 2);
			// nf and nd are replaced here, so the check gets its own Amount and TxnDate mappings
			// instead of the base ones.
			nf = new ibq31ab(this, 0, j2cs.ibq31t.a("Amount"), j2cs.ibq31t.a("Amount"), 2, 2, 0);
			no = new ibq31bo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Address"), j2cs.ibq31t.a("Address"), 1, 2, 2);
			// This extra setup runs on the address field before it is placed in slot 11.
			no.ac();
			np = new ibq31an(this, false, j2cs.ibq31t.a("IsToBePrinted"), j2cs.ibq31t.a("IsToBePrinted"), 1, 2, 2);
			nd = new ibq31a2(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("TransactionDate"), j2cs.ibq31t.a("TxnDate"), 0, 2, 2);
			// Slots are assigned out of order; each index 0–14 is filled exactly once.
			j[0] = my;
			j[1] = na;
			j[2] = nb;
			j[3] = nc;
			j[4] = mz;
			j[6] = nm;
			j[8] = nd;
			j[5] = nn;
			j[9] = nf;
			j[13] = nh;
			j[14] = ((ibq31dm)this).a;
			j[11] = no;
			j[10] = ne;
			j[7] = ng;
			j[12] = np;
		}
		/// <summary>
		/// kw is taken only from an ibq31aw component; m() then builds the fields.
		/// </summary>
		public CheckRecord(object component, object context)
			: base(context)
		{
			if (component is ibq31aw) {
				kw = ((ibq31aw)component);
			}
			m();
		}
		public j2cs.ibq31t GetPayeeName()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = nm.a();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetPayeeName(j2cs.ibq31t value)
		{
			nm.d(value);
		}
		public j2cs.ibq31t GetPayeeId()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = nm.c();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetPayeeId(j2cs.ibq31t value)
		{
			nm.a(value);
		}
		public j2cs.ibq31t GetAccountName()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = nn.a();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetAccountName(j2cs.ibq31t value)
		{
			nn.d(value);
		}
		public j2cs.ibq31t GetAccountId()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = nn.c();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetAccountId(j2cs.ibq31t value)
		{
			nn.a(value);
		}
		/// <summary>
		/// The address is read and written as a single ibq31t value.
		/// </summary>
		public j2cs.ibq31t GetAddress()
		{
			j2cs.ibq31t assemblyFieldMappedConstantExpressionValue = no.g();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetAddress(j2cs.ibq31t value)
		{
			no.d(value);
		}
		public bool IsToBePrinted()
		{
			bool assemblyFieldMappedConstantExpressionValue = np.a();
			return assemblyFieldMappedConstantExpressionValue;
		}
		public void SetToBePrinted(bool value)
		{
			np.b(value);
		}
	}
}
