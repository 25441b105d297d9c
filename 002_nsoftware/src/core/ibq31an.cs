using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// A true/false field, written and read as "true" or "false".
  /// </summary>
  internal class ibq31an : ibq31b6 {
    /// <summary>
    /// Current value.
    /// </summary>
    protected internal bool fieldValue;
    /// <summary>
    /// Initial value; b() compares against it to report a change.
    /// </summary>
    protected internal bool defaultValue;

    internal ibq31an(object A_0, bool A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6) : base(A_0, A_2, A_3, A_4, A_5, A_6) {
      fieldValue = A_1;
      defaultValue = A_1;
    }

    internal bool a() {
      return fieldValue;
    }

    /// <summary>
    /// Marks the field as set, then stores.
    /// </summary>
    internal void a(bool A_0) {
      d(true);
      b(A_0);
    }

    /// <summary>
    /// Stores a value without marking the field as set.
    /// </summary>
    internal void b(bool A_0) {
      fieldValue = A_0;
    }

    /// <exclude />
    internal override void b(ibq31t A_0) {
      // Empty input leaves the value unchanged; "true", "yes" and "1" read as true, anything else as false.
      if (A_0 == null || A_0.c("")) {
        return;
      }
      ibq31t text = A_0.b();
      fieldValue = text.e("true") || text.e("yes") || text.c("1");
    }

    /// <exclude />
    internal override ibq31t e() {
      return ibq31t.a(ibq31t.a(fieldValue));
    }

    /// <exclude />
    internal override bool b() {
      // True only when the value differs from its default.
      return fieldValue != defaultValue;
    }

    /// <exclude />
    internal override ibq31t f() {
      return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">")), e()), ibq31t.a("</")), ab()), ibq31t.a(">"));
    }
  }

}
