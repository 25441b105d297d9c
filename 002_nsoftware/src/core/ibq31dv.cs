using System;
using System.Globalization;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// A percentage field held in hundredths of a percent ("7.25" is 725), written back with two
  /// decimals like an amount. Input with more decimals is rounded to the hundredth.
  /// </summary>
  internal class ibq31dv : ibq31ab {
    internal ibq31dv(object A_0, int A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6) : base(A_0, A_1, A_2, A_3, A_4, A_5, A_6) {
    }

    /// <exclude />
    internal override void b(ibq31t A_0) {
      // Empty input leaves the value unchanged.
      if (A_0 == null || A_0.c("")) {
        return;
      }
      decimal percent;
      if (!decimal.TryParse(ibq31t.a(A_0.b()), NumberStyles.Number, CultureInfo.InvariantCulture, out percent)) {
        throw new ibq31ej(106, ibq31t.a(ibq31t.a(ibq31t.a("Failure to parse "), A_0), ibq31t.a(" as percentage.")));
      }
      yu = (int)Math.Round(percent * 100m, MidpointRounding.AwayFromZero);
    }
  }

}
