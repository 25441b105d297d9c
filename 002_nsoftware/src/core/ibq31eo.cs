using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// A reference to a list entry (an XRef aggregate): the entry's ListID and its FullName. Either
  /// one identifies the entry; both are written when both are known.
  /// </summary>
  internal class ibq31eo : ibq31b6 {
    protected internal ibq31t listId;
    protected internal ibq31t fullName;
    /// <summary>
    /// Initial value of both parts; b() compares against it to report a change.
    /// </summary>
    protected internal ibq31t defaultValue;

    /// <summary>
    /// The owner may be null, for a reference used only to read an aggregate apart.
    /// </summary>
    internal ibq31eo(object A_0, ibq31t A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6) : base(A_0, A_2, A_3, A_4, A_5, A_6) {
      defaultValue = A_1 == null ? ibq31t.a("") : A_1;
      listId = defaultValue;
      fullName = defaultValue;
    }

    /// <summary>
    /// The FullName.
    /// </summary>
    internal ibq31t a() {
      return fullName;
    }

    /// <summary>
    /// The ListID.
    /// </summary>
    internal ibq31t c() {
      return listId;
    }

    /// <summary>
    /// Sets the ListID; a new non-empty ListID drops the FullName, which may name another entry.
    /// </summary>
    internal void a(ibq31t A_0) {
      listId = A_0 == null ? ibq31t.a("") : A_0;
      if (!listId.c("")) {
        fullName = ibq31t.a("");
      }
    }

    /// <summary>
    /// Sets the FullName; a new non-empty FullName drops the ListID, which may name another entry.
    /// </summary>
    internal void d(ibq31t A_0) {
      fullName = A_0 == null ? ibq31t.a("") : A_0;
      if (!fullName.c("")) {
        listId = ibq31t.a("");
      }
    }

    /// <summary>
    /// Reads the inner XML of the aggregate (ListID and FullName elements). Text with no markup is
    /// taken as a FullName.
    /// </summary>
    internal override void b(ibq31t A_0) {
      ibq31t id = ibq31t.a("");
      ibq31t name = ibq31t.a("");
      if (A_0 != null && A_0.a('<') == -1) {
        name = A_0.b();
      }
      else if (A_0 != null) {
        ibq31af parser = new ibq31af();
        try {
          parser.s();
          parser.d(true);
          parser.h(ibq31t.a(ibq31t.a(ibq31t.a("<Dummy>"), A_0), ibq31t.a("</Dummy>")));
          parser.j(ibq31t.a("/Dummy"));
          for (int count = parser.q(), index = 0; index < count; index++) {
            parser.j(ibq31t.a("/Dummy/[" + (index + 1) + "]"));
            ibq31t element = parser.r();
            // The special-field syntax writes <ListId>, so the names are matched in any case.
            if (element.e("ListID")) {
              id = parser.p();
            }
            else if (element.e("FullName")) {
              name = parser.p();
            }
          }
        } catch (ibq31dt ex) {
          throw new ibq31ej(901, ibq31t.a(ibq31t.a("Error parsing XML in reference: "), ex.a()), A_0);
        }
      }
      listId = id;
      fullName = name;
    }

    /// <summary>
    /// The inner XML: ListID and FullName, each only when not empty.
    /// </summary>
    internal override ibq31t e() {
      ibq31t xml = ibq31t.a("");
      if (!listId.c("")) {
        xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<ListID>"), ibq31af.b(listId)), ibq31t.a("</ListID>")));
      }
      if (!fullName.c("")) {
        xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<FullName>"), ibq31af.b(fullName)), ibq31t.a("</FullName>")));
      }
      return xml;
    }

    /// <exclude />
    internal override bool b() {
      return !listId.c(ibq31t.a(defaultValue)) || !fullName.c(ibq31t.a(defaultValue));
    }

    /// <exclude />
    internal override ibq31t f() {
      return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">")), e()), ibq31t.a("</")), ab()), ibq31t.a(">"));
    }
  }

}
