/*
 * Stores a time interval as whole minutes in yu. b(ibq31t) accepts a plain integer or text like
 * "PT1H30M", and e() always writes the "PTxHyM" form.
 */
using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <exclude />
        internal class ibq31da : ibq31ay {
    internal ibq31da(ibq31c4 A_0, int A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6) : base(A_0, A_1, A_2, A_3, A_4, A_5, A_6) {
    }

    /// <exclude />
    internal override void b(ibq31t A_0) {
      bool parsed = true;
      try {
	        // A plain integer such as "90" is taken directly as minutes; the text is read as an
	        // interval only if this fails.
	        yu = int.Parse(ibq31t.a(A_0));
      } catch (Exception) {
        parsed = false;
      }
      if (!parsed) {
        try {
          A_0 = A_0.b();
          int hours = 0, minutes = 0;
          int hourIndex = A_0.f("H"), minuteIndex = A_0.f("M");
          if (hourIndex != -1) {
            // Digits start at index 2, after "PT". For "PT1H30M", hours are "1", from 2 up to the
            // H at 3, and minutes are "30", between the H and the M at 6, giving 90.
            hours = int.Parse(A_0.a(2, hourIndex));
            if (minuteIndex != -1) {
              minutes = int.Parse(A_0.a(hourIndex + 1, minuteIndex));
            }
          }
          else {
            // Without an H, "PT45M" reads minutes from index 2 up to the M, giving 45.
            minutes = int.Parse(A_0.a(2, minuteIndex));
          }
          yu = 60 * hours + minutes;
        } catch (Exception) {
          yu = 0;
					throw new ibq31ej(110,
						ibq31t.a(ibq31t.a(ibq31t.a("Invalid time interval representation "), A_0), ibq31t.a(".")));
        }
      }
    }

    /// <exclude />
    internal override ibq31t e() {
      // 90 minutes gives hours 1 and minutes 30, so "PT1H30M"; 45 gives "PT0H45M".
      int hours = yu / 60;
      int minutes = yu - (60 * hours);
      return ibq31t.a("PT" + hours + "H" + minutes + "M");
    }

    /// <exclude />
    internal override ibq31t f() {
      return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">")), e()), ibq31t.a("</")), ab()), ibq31t.a(">"));
    }
  }

}
