/*
 * Unit tests that load QBXML records and set fields on engine objects, then check either the
 * request text those objects build or the values their getters return. They cover which invoice
 * lines a Mod request carries, the "Items[i].Field" names and their errors, journal lines with and
 * without an account, and a full name split into name parts. Every engine object here is built
 * with two null arguments. Strings go in and out through S and T, so each assertion compares plain
 * text or an integer.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Rules of the 002 engine's field types (line lists, list references, the name composite)
    /// that the record-level request/response tests do not reach: Mod lines, the "List[i].Field"
    /// special fields, required line columns and name splitting.
    /// </summary>
    public class EngineFieldTests
    {
        /// <summary>
        /// Passes the text through the static ibq31t.a overload that takes a string; T applies the
        /// overload that takes an ibq31t, giving plain strings for Assert.
        /// </summary>
        private static ibq31t S(string text)
        {
            return ibq31t.a(text);
        }

        private static string T(ibq31t text)
        {
            return ibq31t.a(text);
        }

        /// <summary>
        /// Holds one plain line (L1) and one group line (L2) that contains its own inner line (L3),
        /// so the Mod test can check which of the three ids reach the request.
        /// </summary>
        private const string InvoiceRet =
            "<InvoiceRet><TxnID>T1</TxnID><EditSequence>7</EditSequence>" +
            "<CustomerRef><ListID>C1</ListID><FullName>ACME</FullName></CustomerRef>" +
            "<InvoiceLineRet><TxnLineID>L1</TxnLineID><ItemRef><ListID>I1</ListID><FullName>Widget</FullName></ItemRef><Quantity>3</Quantity><Rate>12.50</Rate></InvoiceLineRet>" +
            "<InvoiceLineGroupRet><TxnLineID>L2</TxnLineID><ItemGroupRef><FullName>Kit</FullName></ItemGroupRef><Desc>Kit</Desc><Quantity>2</Quantity>" +
            "<InvoiceLineRet><TxnLineID>L3</TxnLineID><ItemRef><FullName>Part</FullName></ItemRef></InvoiceLineRet></InvoiceLineGroupRet>" +
            "</InvoiceRet>";

        [Fact]
        public void InvoiceModSendsLinesWithTheirIdsAndNewLinesAsMinusOne()
        {
            var invoice = new ibq31dg(null, null);
            invoice.aa(S("3.0"));
            invoice.ai(S(InvoiceRet));
            // Raising the count from the two loaded lines to three leaves index 2 with no
            // TxnLineID; it is the line expected below with TxnLineID -1 and the name set on the
            // next line.
            invoice.o(3);
            invoice.r(2, S("Gadget"));

            // The untouched case below makes the same a(1, a7(), ba()) call, so the two results
            // differ only in the ForceLineItemUpdate setting.
            string mod = T(invoice.a(1, invoice.a7(), invoice.ba()));

            Assert.Contains("<InvoiceLineMod><TxnLineID>L1</TxnLineID><ItemRef><ListID>I1</ListID><FullName>Widget</FullName></ItemRef><Quantity>3</Quantity><Rate>12.50</Rate></InvoiceLineMod>", mod);
            // A group line keeps its group form and only its id, group and quantity; its inner lines are not lines of the invoice.
            Assert.Contains("<InvoiceLineGroupMod><TxnLineID>L2</TxnLineID><ItemGroupRef><FullName>Kit</FullName></ItemGroupRef><Quantity>2</Quantity></InvoiceLineGroupMod>", mod);
            Assert.Contains("<InvoiceLineMod><TxnLineID>-1</TxnLineID><ItemRef><FullName>Gadget</FullName></ItemRef></InvoiceLineMod>", mod);
            // L3 appears only inside the group, so its absence shows inner group lines are left
            // out of the request.
            Assert.DoesNotContain("L3", mod);

            // With ForceLineItemUpdate off, lines nobody changed stay out of the Mod.
            var untouched = new ibq31dg(null, null);
            untouched.aa(S("3.0"));
            untouched.ai(S(InvoiceRet));
            untouched.c(S("ForceLineItemUpdate"), S("false"));
            Assert.DoesNotContain("InvoiceLine", T(untouched.a(1, untouched.a7(), untouched.ba())));
        }

        [Fact]
        public void ItemSpecialFieldsAddressLineColumnsAndOutOfRangeIsAnEngineError()
        {
            var invoice = new ibq31dg(null, null);
            // Only one line exists, so index 0 is valid and index 1 is out of range for the throw
            // checked below.
            invoice.o(1);

            invoice.c(S("Items[0].ItemName"), S("Widget"));
            invoice.c(S("Items[0].Quantity"), S("4"));
            Assert.Equal("Widget", T(invoice.w(0)));
            // af(0) returns an int, so the text "4" set through the special field must be parsed
            // to 4.
            Assert.Equal(4, invoice.af(0));

            // An id replaces the name it was set beside, so a stale name is never sent with it.
            invoice.c(S("Items[0].ItemId"), S("I9"));
            Assert.Equal("I9", T(invoice.ao(S("Items[0].ItemId"))));
            Assert.Equal("", T(invoice.ao(S("Items[0].ItemName"))));

            // An index past the line count and a quantity that is not a number both raise ibq31ej.
            Assert.Throws<ibq31ej>(() => invoice.w(1));
            Assert.Throws<ibq31ej>(() => invoice.c(S("Items[0].Quantity"), S("many")));
        }

        [Fact]
        public void JournalLinesNeedAnAccountAndAreReadPerSide()
        {
            var entry = new ibq31al(null, null);
            entry.b(S("2024-01-02"));
            entry.p(1);
            entry.b(0, 500);
            // The single line has an amount of 500 but no account, so building the request fails
            // with code 201 and a message naming Account.
            var error = Assert.Throws<ibq31ej>(() => entry.ao(S("qbrequestaggregate")));
            Assert.Equal(201, error.b());
            Assert.Contains("Account", error.Message);

            entry.ai(S("<JournalEntryRet><TxnID>J1</TxnID>" +
                "<JournalDebitLine><TxnLineID>D1</TxnLineID><AccountRef><FullName>Checking</FullName></AccountRef><Amount>5.00</Amount></JournalDebitLine>" +
                "<JournalDebitLine><TxnLineID>D2</TxnLineID><AccountRef><ListID>A2</ListID><FullName>Petty &amp; Cash</FullName></AccountRef><Amount>1.25</Amount></JournalDebitLine>" +
                "<JournalCreditLine><TxnLineID>C1</TxnLineID><AccountRef><FullName>Savings</FullName></AccountRef><Amount>6.25</Amount></JournalCreditLine>" +
                "</JournalEntryRet>"));

            // Debit and credit lines are counted apart: f() gives 2 debit lines and k() gives 1
            // credit line. Amounts come back in hundredths, so 1.25 reads as 125 and 6.25 as 625.
            Assert.Equal(2, entry.f());
            // The &amp; entity in the response comes back as a plain ampersand.
            Assert.Equal("Petty & Cash", T(entry.u(1)));
            Assert.Equal("A2", T(entry.r(1)));
            Assert.Equal(125, entry.i(1));
            Assert.Equal(1, entry.k());
            Assert.Equal(625, entry.o(0));
        }

        [Fact]
        public void EmployeeNameIsSplitIntoTheNamePartsThatAreSent()
        {
            var employee = new ibq31bz(null, null);
            employee.a(S("Dr. John Q Public"));

            string add = T(employee.ao(S("qbrequestaggregate")));

            // The four words map in order: "Dr." to Salutation, "John" to FirstName, "Q" to
            // MiddleName and "Public" to LastName.
            Assert.Contains("<Salutation>Dr.</Salutation><FirstName>John</FirstName><MiddleName>Q</MiddleName><LastName>Public</LastName>", add);
            // Splitting the name for the request leaves the stored full name unchanged.
            Assert.Equal("Dr. John Q Public", T(employee.b()));
        }
    }
}
