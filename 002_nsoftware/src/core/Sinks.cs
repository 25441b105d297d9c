using nsoftware.core.j2cs;

namespace nsoftware.core {
  // The callback interfaces of the components: each record engine keeps its owner as kw (an
  // ibq31v) when the owner implements the interface named here, and reports status and warnings
  // through it.

  /// <summary>Bill (BillRecord).</summary>
  internal interface ibq31c8 : ibq31v {}

  /// <summary>Check (CheckRecord).</summary>
  internal interface ibq31aw : ibq31v {}

  /// <summary>Cccharge; also receives errors.</summary>
  internal interface ibq31cn : ibq31v {
    new void a(int code, ibq31t description);
  }

  /// <summary>Cccredit.</summary>
  internal interface ibq31d1 : ibq31v {}

  /// <summary>Company (CompanyInfo's connection).</summary>
  internal interface ibq31cm : ibq31v {}

  /// <summary>Customer.</summary>
  internal interface ibq31b5 : ibq31v {}

  /// <summary>Employee (ibq31bz).</summary>
  internal interface ibq31ad : ibq31v {}

  /// <summary>Estimate (ibq31dz).</summary>
  internal interface ibq31bp : ibq31v {}

  /// <summary>Journalentry (ibq31al).</summary>
  internal interface ibq31cg : ibq31v {}

  /// <summary>Objsearch (ibq31dp).</summary>
  internal interface ibq31bt : ibq31v {}

  /// <summary>Salesorder (ibq31cf).</summary>
  internal interface ibq31z : ibq31v {}

  /// <summary>Salesreceipt (ibq31bf).</summary>
  internal interface ibq31c1 : ibq31v {}

  /// <summary>Vendorcredit (ibq31au).</summary>
  internal interface ibq31co : ibq31v {}

  /// <summary>Purchaseorder (ibq31cb).</summary>
  internal interface ibq31cv : ibq31v {}

  /// <summary>Timetracking.</summary>
  internal interface ibq31y : ibq31v {}

  /// <summary>Invoice (ibq31dg); also receives errors.</summary>
  internal interface ibq31dr : ibq31v {
    new void a(int code, ibq31t description);
  }

  /// <summary>Vendor (ibq31ar).</summary>
  internal interface ibq31bs : ibq31v {}

  /// <summary>The context of ibq31b1.</summary>
  internal interface ibq31bw : ibq31v {}

  /// <summary>Credit memo (CreditMemoRecord).</summary>
  internal interface ibq31db : ibq31v {}

  /// <summary>Owner of ibq31a5.</summary>
  internal interface ibq31cu : ibq31v {}

  /// <summary>
  /// Address: the address engine ignores its owner and reports nothing, so this has no members.
  /// </summary>
  internal interface ibq31f {}
}
