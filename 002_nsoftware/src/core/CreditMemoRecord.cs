/*
 * Defines the "CreditMemo" record type. Its w() override runs the base w(), creates a total-amount
 * field pb and fills each slot of a 30-slot table j once, mostly with inherited fields. It also
 * names the elements of field mw "CreditMemoLine" and "CreditMemoLineGroup". The constructor keeps
 * the component as kw only when it is an ibq31db, then calls m().
 */
namespace nsoftware.core
{
	internal partial class CreditMemoRecord : ibq31dd
	{
		internal ibq31ab pb;	// TotalAmount
		internal override j2cs.ibq31t a()
		{
			return j2cs.ibq31t.a("CreditMemo");
		}
		internal override int b()
		{
			return 29;
		}
		internal override int c()
		{
			return -1;
		}
		protected internal override void w()
		{
			base.w();
			((ibq31c4)this).j = new ibq31b6[30];
			((ibq31c4)this).k = 30;
			pb = new ibq31ab(this, 0, j2cs.ibq31t.a("TotalAmount"), j2cs.ibq31t.a("TotalAmount"), 2, 2, 0);
			((ibq31c4)this).j[0] = ((ibq31el)this).nx;
			((ibq31c4)this).j[1] = ((ibq31el)this).ny;
			((ibq31c4)this).j[2] = ((ibq31el)this).nz;
			((ibq31c4)this).j[3] = ((ibq31el)this).oa;
			((ibq31c4)this).j[4] = ob;
			((ibq31c4)this).j[5] = oc;
			((ibq31c4)this).j[7] = ox;
			((ibq31c4)this).j[9] = od;
			((ibq31c4)this).j[8] = oe;
			((ibq31c4)this).j[18] = of;
			((ibq31c4)this).j[15] = og;
			((ibq31c4)this).j[29] = ((ibq31dm)this).mw;
			((ibq31df)(object)mw).e(j2cs.ibq31t.a("CreditMemoLine"));
			((ibq31df)(object)mw).f(j2cs.ibq31t.a("CreditMemoLineGroup"));
			((ibq31c4)this).j[11] = oh;
			((ibq31c4)this).j[10] = oi;
			((ibq31c4)this).j[19] = oj;
			((ibq31c4)this).j[20] = ok;
			((ibq31c4)this).j[21] = ol;
			((ibq31c4)this).j[23] = om;
			((ibq31c4)this).j[24] = pb;
			((ibq31c4)this).j[25] = oo;
			((ibq31c4)this).j[26] = op;
			((ibq31c4)this).j[27] = oq;
			((ibq31c4)this).j[16] = os;
			((ibq31c4)this).j[12] = pa;
			((ibq31c4)this).j[13] = oy;
			((ibq31c4)this).j[14] = oz;
			((ibq31c4)this).j[28] = ot;
			((ibq31c4)this).j[22] = ou;
			((ibq31c4)this).j[17] = ov;
			((ibq31c4)this).j[6] = ow;
		}
		public CreditMemoRecord(object component, object context)
			: base(context)
		{
			if (component is ibq31db) {
				kw = ((ibq31db)component);
			}
			m();
		}
		/// <summary>
		/// pb is set only in w(), so this throws NullReferenceException if w() has not run.
		/// </summary>
		public int GetTotalAmount()
		{
			return pb.a();
		}
	}
}
