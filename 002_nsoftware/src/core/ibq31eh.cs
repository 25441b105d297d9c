using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// A person's name seen as one text over five fields: the whole name and its parts (salutation,
  /// first name, middle initial, last name).
  /// </summary>
  internal class ibq31eh {
    private ibq31dn whole;
    private ibq31dn salutation;
    private ibq31dn first;
    private ibq31dn middle;
    private ibq31dn last;

    internal ibq31eh(ibq31dn A_0, ibq31dn A_1, ibq31dn A_2, ibq31dn A_3, ibq31dn A_4) {
      whole = A_0;
      salutation = A_1;
      first = A_2;
      middle = A_3;
      last = A_4;
    }

    /// <summary>
    /// The whole name when it is known, else the parts that are set, joined with single spaces.
    /// </summary>
    internal ibq31t a() {
      if (!whole.a().c("")) {
        return whole.a();
      }
      ibq31eb words = new ibq31eb();
      ibq31dn[] parts = new ibq31dn[] { salutation, first, middle, last };
      for (int index = 0; index < parts.Length; index++) {
        if (!parts[index].a().b().c("")) {
          words.a(parts[index].a().b());
        }
      }
      return words.count == 0 ? ibq31t.a("") : words.a(0, words.count - 1);
    }

    /// <summary>
    /// Sets the whole name and splits it into the parts: a leading word ending in "." is the
    /// salutation; of the rest, one word is the first name, two are first and last, and with more
    /// the second is the middle initial and the others after it form the last name.
    /// </summary>
    internal void a(ibq31t A_0) {
      ibq31t text = A_0 == null ? ibq31t.a("") : A_0.b();
      ibq31eb words = new ibq31eb();
      foreach (string word in ibq31t.a(text).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
        words.a(ibq31t.a(word));
      }
      int start = 0;
      int end = words.count - 1;
      ibq31t salutationPart = ibq31t.a("");
      ibq31t firstPart = ibq31t.a("");
      ibq31t middlePart = ibq31t.a("");
      ibq31t lastPart = ibq31t.a("");
      if (end >= 1 && words.words[0].b(".")) {
        salutationPart = words.words[0];
        start = 1;
      }
      int remaining = end - start + 1;
      if (remaining >= 1) {
        firstPart = words.words[start];
      }
      if (remaining == 2) {
        lastPart = words.words[start + 1];
      }
      else if (remaining > 2) {
        middlePart = words.words[start + 1];
        lastPart = words.a(start + 2, end);
      }
      whole.e(text);
      salutation.e(salutationPart);
      first.e(firstPart);
      last.e(lastPart);
      // Last, as a middle initial longer than its field allows is stored cut and raises error 101.
      middle.e(middlePart);
    }
  }

}
