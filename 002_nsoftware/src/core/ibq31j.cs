#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// Item lines of a transaction. A line names an item (ItemRef) or, when only ItemGroupRef is
  /// set, an item group; group lines are written with the group element names and carry only
  /// their line id, group and quantity. The element names are built from e() (lines, "ItemLine"
  /// unless set) and f() (groups, "ItemGroupLine" unless set) plus "Add", "Mod" or "Ret". The
  /// lines a group holds in a response are not read as lines of their own.
  /// </summary>
  internal class ibq31j : ibq31a7 {
    protected internal ibq31t lineName = ibq31t.a("ItemLine");
    protected internal ibq31t groupName = ibq31t.a("ItemGroupLine");

    /// <summary>
    /// Item lines of bills, checks, card charges and credits, and vendor credits.
    /// </summary>
    internal ibq31j(object A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5) : this(A_0, A_1, A_2, A_3, A_4, A_5, true) {
    }

    /// <summary>
    /// With false the subclass defines the columns after Quantity.
    /// </summary>
    protected internal ibq31j(object A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5, bool A_6) : base(A_0, A_1, A_2, A_3, A_4, A_5) {
      a(ibq31ds.c, ibq31t.a("LineId"), ibq31t.a("TxnLineID"), 2, 0, 0, 0);
      a(ibq31ds.a, ibq31t.a("Item"), ibq31t.a("ItemRef"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("ItemGroup"), ibq31t.a("ItemGroupRef"), 1, 1, 2, 0);
      a(ibq31ds.c, ibq31t.a("Description"), ibq31t.a("Desc"), 1, 1, 2, 4095);
      a(ibq31ds.d, ibq31t.a("Quantity"), ibq31t.a("Quantity"), 1, 1, 2, 0);
      if (!A_6) {
        return;
      }
      a(ibq31ds.e, ibq31t.a("Cost"), ibq31t.a("Cost"), 1, 1, 2, 0);
      a(ibq31ds.b, ibq31t.a("Amount"), ibq31t.a("Amount"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2, 0);
      a(ibq31ds.c, ibq31t.a("BillableStatus"), ibq31t.a("BillableStatus"), 1, 1, 2, 100);
      v().d(ibq31t.a("2.0"));
    }

    /// <summary>
    /// Sets the line element name, e.g. "InvoiceLine".
    /// </summary>
    internal void e(ibq31t A_0) {
      lineName = A_0;
    }

    /// <summary>
    /// Sets the group line element name, e.g. "InvoiceLineGroup".
    /// </summary>
    internal void f(ibq31t A_0) {
      groupName = A_0;
    }

    /// <exclude />
    protected internal override ibq31t a() {
      return ibq31t.a(ibq31t.a(ibq31t.a("<"), lineName), ibq31t.a("Add>"));
    }

    /// <exclude />
    protected internal override ibq31t c() {
      return ibq31t.a(ibq31t.a(ibq31t.a("</"), lineName), ibq31t.a("Add>"));
    }

    /// <exclude />
    protected internal override ibq31t i() {
      return ibq31t.a(ibq31t.a(ibq31t.a("<"), lineName), ibq31t.a("Mod>"));
    }

    /// <exclude />
    protected internal override ibq31t h() {
      return ibq31t.a(ibq31t.a(ibq31t.a("</"), lineName), ibq31t.a("Mod>"));
    }

    /// <summary>
    /// The line element read back: the Add form while importing an export, else the Ret form.
    /// </summary>
    internal override ibq31t g() {
      return ibq31t.a(lineName, ibq31t.a(y() ? "Add" : "Ret"));
    }

    /// <summary>
    /// Reads the lines from a whole record (its Ret element, or the record element of an export).
    /// </summary>
    internal void d(ibq31t A_0) {
      if (A_0 == null || A_0.b().c("")) {
        b(ibq31t.a(""));
        return;
      }
      ibq31af parser = new ibq31af();
      ibq31t inner;
      try {
        parser.s();
        parser.d(true);
        parser.h(A_0);
        parser.j(ibq31t.a("/"));
        inner = parser.d(ibq31t.a(ibq31t.a("/"), parser.r()));
      } catch (ibq31dt ex) {
        throw new ibq31ej(901, ibq31t.a(ibq31t.a("Error in XML Parser:"), ex.a()), A_0);
      }
      b(inner);
    }

    /// <exclude />
    protected internal override int RowKind(ibq31t name) {
      // The Ret form and the Add form of an export are both read.
      if (name.c(ibq31t.a(ibq31t.a(lineName, ibq31t.a("Ret")))) || name.c(ibq31t.a(ibq31t.a(lineName, ibq31t.a("Add"))))) {
        return 0;
      }
      if (name.c(ibq31t.a(ibq31t.a(groupName, ibq31t.a("Ret")))) || name.c(ibq31t.a(ibq31t.a(groupName, ibq31t.a("Add"))))) {
        return 1;
      }
      return -1;
    }

    /// <exclude />
    protected internal override ibq31t OpenTag(Row row, bool mod) {
      if (!IsGroup(row)) {
        return base.OpenTag(row, mod);
      }
      return ibq31t.a(ibq31t.a(ibq31t.a("<"), groupName), ibq31t.a(mod ? "Mod>" : "Add>"));
    }

    /// <exclude />
    protected internal override ibq31t CloseTag(Row row, bool mod) {
      if (!IsGroup(row)) {
        return base.CloseTag(row, mod);
      }
      return ibq31t.a(ibq31t.a(ibq31t.a("</"), groupName), ibq31t.a(mod ? "Mod>" : "Add>"));
    }

    /// <summary>
    /// An item line does not write the group; a group line writes only its line id, group and
    /// quantity.
    /// </summary>
    protected internal override bool Writes(Row row, int column) {
      ibq31t tag = columns[column].tag;
      if (!IsGroup(row)) {
        return !tag.c("ItemGroupRef");
      }
      return tag.c("TxnLineID") || tag.c("ItemGroupRef") || tag.c("Quantity");
    }

    private bool IsGroup(Row row) {
      int item = Find(ibq31t.a("ItemRef"), false);
      int group = Find(ibq31t.a("ItemGroupRef"), false);
      if (group == -1) {
        return false;
      }
      bool hasGroup = !row.values[group].c("") || !row.names[group].c("");
      bool hasItem = item != -1 && (!row.values[item].c("") || !row.names[item].c(""));
      return hasGroup && !hasItem;
    }
  }

}
