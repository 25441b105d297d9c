#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// Item lines of purchase orders (PurchaseOrderLine).
  /// </summary>
  internal class ibq31d6 : ibq31j {
    internal ibq31d6(object A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5) : base(A_0, A_1, A_2, A_3, A_4, A_5, false) {
      // Rate and RatePercent exclude each other; the record's setters clear the other one.
      a(ibq31ds.e, ibq31t.a("Rate"), ibq31t.a("Rate"), 1, 1, 2, 0);
      a(ibq31ds.d, ibq31t.a("RatePercent"), ibq31t.a("RatePercent"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2, 0);
      a(ibq31ds.b, ibq31t.a("Amount"), ibq31t.a("Amount"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 1, 1, 2, 0);
      a(ibq31ds.f, ibq31t.a("ServiceDate"), ibq31t.a("ServiceDate"), 1, 1, 2, 0);
    }
  }

}
