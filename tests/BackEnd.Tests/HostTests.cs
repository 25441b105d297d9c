/*
 * Runs end-to-end tests of the engine classes against a host process. The fixture starts that
 * process under mono on a free loopback port and gives it a company XML file written to the temp
 * directory. xUnit builds one fixture for the test class and passes it to the HostTests
 * constructor. The Engine helper then points each new engine at the fixture's URL through a quoted
 * key=value connection string. Most tests add a record with one engine, read it back with a
 * second, then update, void or delete it and read again to see the change. Two tests run their own
 * HttpListener on a worker thread, one to script responses and one to interrupt a request in
 * flight.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using nsoftware.core;
using nsoftware.core.j2cs;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>Starts the AccountingHost stand-in on a free port for the tests, and stops it after them.</summary>
    public sealed class AccountingHostFixture : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can kill the host and release the handle.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// The port in the file name keeps the files of fixtures running side by side apart;
        /// Dispose deletes the file.
        /// </summary>
        private readonly string companyXml;
        public readonly string Url;

        public AccountingHostFixture()
        {
            // FreePort releases the port before returning, so the host must bind it before another
            // process does.
            int port = HostTests.FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            companyXml = Path.Combine(Path.GetTempPath(), "host-company-" + port + ".xml");
            // Company_GetFillsTheReadOnlyFields expects exactly these values, so a change here
            // must be made there too.
            File.WriteAllText(companyXml, "<CompanyRet><CompanyName>Velvet Books</CompanyName><LegalCompanyName>Velvet Books Ltd</LegalCompanyName>"
                + "<Address><Addr1>1 Mill Lane</Addr1><City>Leeds</City><PostalCode>LS1 4AP</PostalCode></Address>"
                + "<LegalAddress><Addr1>2 Court Road</Addr1><City>York</City></LegalAddress><Phone>0113 496 0000</Phone>"
                + "<Email>office@velvet.test</Email><FirstMonthFiscalYear>April</FirstMonthFiscalYear><EIN>12-3456789</EIN><TaxForm>Form1120</TaxForm></CompanyRet>");
            // The host executable must sit beside the test assembly; mono gets its path, the port
            // and the quoted XML path as arguments.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccountingHost.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + companyXml + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Polls until the host accepts a TCP connection, sleeping 100 ms after each refusal.
            // The filter catches failures while tries is 0 to 99, so the 101st failure, after
            // about ten seconds, escapes the constructor. A failure after the host has exited also
            // escapes, so a crashed host fails the test class instead of hanging it.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    // A completed connect shows the host is listening; the client is disposed at
                    // once and the loop ends.
                    using (new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException) when (tries < 100 && !process.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // Process.Kill on a process that has already exited throws InvalidOperationException,
            // so the kill is guarded; the wait is capped at five seconds.
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            process.Dispose();
            // File.Delete does not throw when the file is already gone.
            File.Delete(companyXml);
        }
    }

    /// <summary>The test's own event sink: the owner of every engine these tests create.</summary>
    internal class HostSink : ibq31b5, ibq31ad, ibq31c8, ibq31aw, ibq31cn, ibq31d1, ibq31cm, ibq31bp, ibq31cg, ibq31bt, ibq31z, ibq31c1, ibq31co, ibq31cv, ibq31y, ibq31dr
    {
        /// <summary>
        /// Collects, in call order, every message passed to the one-argument a; the Events test
        /// looks here for the send notice.
        /// </summary>
        public readonly List<string> Status = new List<string>();
        public readonly List<string> Warnings = new List<string>();

        public void a(ibq31t message)
        {
            Status.Add(ibq31t.a(message));
        }

        /// <summary>
        /// Being public, this takes the (int, ibq31t) callback of each implemented interface with
        /// that signature, except the two implemented explicitly below. Each call is recorded as
        /// "code: description", and the Events test compares the list in order.
        /// </summary>
        public void a(int code, ibq31t description)
        {
            Warnings.Add(code + ": " + ibq31t.a(description));
        }

        /// <summary>
        /// An explicit implementation takes these interfaces' calls, so their codes never reach
        /// Warnings.
        /// </summary>
        void ibq31cn.a(int code, ibq31t description)
        {
        }

        void ibq31dr.a(int code, ibq31t description)
        {
        }
    }

    public class HostTests : IClassFixture<AccountingHostFixture>
    {
        private readonly AccountingHostFixture host;

        public HostTests(AccountingHostFixture host)
        {
            this.host = host;
        }

        internal static int FreePort()
        {
            // Binding to port 0 lets the operating system pick an unused port, which is read back
            // from LocalEndpoint. The listener is stopped at once, so nothing holds the port
            // afterwards.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// S and T convert between string and ibq31t through the static ibq31t.a overloads, each
        /// chosen by its argument type.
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
        /// Gives every engine its own fresh HostSink and a connection string naming the fixture
        /// URL. An optional version string goes through aa before the engine is returned; the
        /// transaction tests pass "3.0".
        /// </summary>
        private T Engine<T>(Func<HostSink, T> create, string version = null) where T : ibq31s
        {
            T engine = create(new HostSink());
            engine.ar(S("URL=\"" + host.Url + "\" ApplicationName=\"Host tests\""));
            if (version != null)
            {
                engine.aa(S(version));
            }
            return engine;
        }

        [Fact]
        public void Connect_OpensTheCompanyFileParsesTheConnectionStringAndTakesConfig()
        {
            var customer = new ibq31bd(new HostSink(), new HostSink());
            customer.ar(S("ApplicationName='Curl Books' URL='" + host.Url + "' CompanyFile='C:\\Books\\Velvet.qbw' Timeout=\"20\" QBConnectionMode='multiusermode'"));
            // Expects the single-quoted values to come back double-quoted, in the order they were
            // given.
            Assert.Equal("ApplicationName=\"Curl Books\" URL=\"" + host.Url + "\" CompanyFile=\"C:\\Books\\Velvet.qbw\" Timeout=\"20\" QBConnectionMode=\"multiusermode\"", T(customer.bp()));
            customer.bo();
            Assert.Equal("C:\\Books\\Velvet.qbw", T(customer.bd()));
            customer.br();

            // The quote inside the single-quoted value leaves the string unbalanced; the expected
            // code is 110.
            Assert.Equal(110, Assert.Throws<ibq31ej>(() => customer.ar(S("ApplicationName='Ada's books'"))).b());
            customer.ar(S("URL=\"http://127.0.0.1:1/\""));
            // Nothing listens on loopback port 1, so connecting is expected to fail with 881.
            Assert.Equal(881, Assert.Throws<ibq31ej>(() => customer.bo()).b());

            var local = new ibq31bd(new HostSink(), new HostSink());
            // An engine with no connection string set is expected to fail with 851.
            Assert.Equal(851, Assert.Throws<ibq31ej>(() => local.bo()).b());

            var online = new ibq31bd(new HostSink(), new HostSink());
            online.ar(S("ApplicationId=\"app-1\" QBOESessionTicket=\"pre-1\" QBOEConnectionTicket=\"conn-1\" QBOEFinalSessionTicket=\"old\" ApplicationName=\"Ada's books\""));
            online.aa(S("2.0"));
            online.c(S("qboeposturl"), S(host.Url));
            online.c(S("qboeloginurl"), S(host.Url + "login"));
            online.bo();
            // The pattern expects the old QBOEFinalSessionTicket to be removed from its place,
            // which leaves two spaces, and a new value starting with T to be appended at the end.
            Assert.Matches("^ApplicationId=\"app-1\" QBOESessionTicket=\"pre-1\" QBOEConnectionTicket=\"conn-1\"  ApplicationName=\"Ada's books\" QBOEFinalSessionTicket=\"T[^\"]+\"$", T(online.bp()));
            // Expects 3.0 to be read back after connecting, although 2.0 was set with aa before.
            Assert.Equal("3.0", T(online.bm()));
            online.y(S("Online " + Guid.NewGuid().ToString("N").Substring(0, 6)));
            online.an();
            Assert.NotEqual("", T(online.f()));

            // A bare name passed to av reads a setting and name=value sets it; an unknown name is
            // expected to give 401.
            Assert.Equal("True", T(customer.av(S("EnforceMaxLength"))));
            customer.av(S("DebugTrace=true"));
            Assert.Equal("True", T(customer.av(S("DebugTrace"))));
            Assert.Equal(401, Assert.Throws<ibq31ej>(() => customer.av(S("NoSuchSetting"))).b());
        }

        [Fact]
        public void Customer_AddGetGetByNameUpdateDelete()
        {
            var added = Engine(s => new ibq31bd(s, s));
            added.y(S("Ada Works"));
            added.d(S("555-0101"));
            added.an();
            string id = T(added.f());
            Assert.NotEqual("", id);

            var read = Engine(s => new ibq31bd(s, s));
            read.ae(S(id));
            Assert.Equal("Ada Works", T(read.ar()));
            Assert.Equal("555-0101", T(read.e()));
            // The lower-case lookup is expected to find the same id, so the name match ignores
            // case.
            read.ad(S("ada works"));
            Assert.Equal(id, T(read.f()));

            read.d(S("555-0199"));
            read.ao();
            added.d(S("555-0000"));
            // added still carries its state from before read's update, so its own update is
            // expected to be refused with 3200 and an "out-of-date" message.
            ibq31ej stale = Assert.Throws<ibq31ej>(() => added.ao());
            Assert.Equal(3200, stale.b());
            Assert.Contains("out-of-date", T(stale.a()));
            added.ae(S(id));
            // Reloading by id brings in the value written by the other engine.
            Assert.Equal("555-0199", T(added.e()));

            read.a9();
            added.ae(S(id));
            // Loading a deleted id is expected to leave the id empty instead of throwing.
            Assert.Equal("", T(added.f()));
        }

        [Fact]
        public void Employee_AddGetGetByNameUpdateDelete()
        {
            var added = Engine(s => new ibq31bz(s, s));
            added.a(S("Grace Hopper"));
            added.h(S("555-0102"));
            added.an();
            string id = T(added.d());
            Assert.NotEqual("", id);

            var read = Engine(s => new ibq31bz(s, s));
            // This lookup uses the exact stored name, and the loaded record is expected to carry
            // the id and phone written by added.
            read.ad(S("Grace Hopper"));
            Assert.Equal(id, T(read.d()));
            Assert.Equal("555-0102", T(read.r()));
            read.h(S("555-0202"));
            read.ao();
            added.ae(S(id));
            Assert.Equal("555-0202", T(added.r()));
            Assert.Equal("Grace Hopper", T(added.b()));
            added.a9();
            read.ae(S(id));
            Assert.Equal("", T(read.d()));
        }
        /// <summary>A transaction engine with the component members a test needs.</summary>
        private class Txn
        {
            /// <summary>
            /// E is the shared engine. Id, Total and Party wrap each engine class's differently
            /// named members so that RoundTrip can treat them alike. Update and Cancel choose which
            /// of RoundTrip's stages run.
            /// </summary>
            public ibq31dm E;
            public Func<string> Id;
            public Func<int> Total;
            public Action<string> Party;
            public bool Update, Cancel;
        }

        /// <summary>
        /// Each call builds a new engine at version 3.0. Total is bound as a method group to that
        /// instance. The default branch serves "PurchaseOrder" and any other string.
        /// </summary>
        private Txn SalesTxn(string kind)
        {
            switch (kind)
            {
                case "Invoice":
                    var invoice = Engine(s => new ibq31dg(s, s), "3.0");
                    return new Txn { E = invoice, Id = () => T(invoice.t()), Total = invoice.d, Party = n => invoice.g(S(n)), Update = true, Cancel = true };
                case "Estimate":
                    var estimate = Engine(s => new ibq31dz(s, s), "3.0");
                    return new Txn { E = estimate, Id = () => T(estimate.g()), Total = estimate.x, Party = n => estimate.o(S(n)), Update = true };
                case "SalesOrder":
                    var order = Engine(s => new ibq31cf(s, s), "3.0");
                    return new Txn { E = order, Id = () => T(order.t()), Total = order.e, Party = n => order.g(S(n)), Update = true };
                case "SalesReceipt":
                    var receipt = Engine(s => new ibq31bf(s, s), "3.0");
                    return new Txn { E = receipt, Id = () => T(receipt.t()), Total = receipt.k, Party = n => receipt.g(S(n)), Cancel = true };
                default:
                    var purchase = Engine(s => new ibq31cb(s, s), "3.0");
                    return new Txn { E = purchase, Id = () => T(purchase.z()), Total = purchase.q, Party = n => purchase.a(S(n)), Update = true };
            }
        }

        /// <summary>
        /// For Check and CreditCardCharge, Party sets an account name before the payee. The default
        /// branch serves "VendorCredit" and any other string.
        /// </summary>
        private Txn ExpenseTxn(string kind)
        {
            switch (kind)
            {
                case "Bill":
                    var bill = Engine(s => new ibq31c7(s, s), "3.0");
                    return new Txn { E = bill, Id = () => T(bill.s()), Total = bill.q, Party = n => bill.d(S(n)), Update = true, Cancel = true };
                case "Check":
                    var check = Engine(s => new ibq31az(s, s), "3.0");
                    return new Txn { E = check, Id = () => T(check.s()), Total = check.q, Party = n => { check.a(S("Checking")); check.c(S(n)); }, Cancel = true };
                case "CreditCardCharge":
                    var charge = Engine(s => new ibq31du(s, s), "3.0");
                    return new Txn { E = charge, Id = () => T(charge.s()), Total = charge.q, Party = n => { charge.b(S("Visa")); charge.d(S(n)); }, Cancel = true };
                default:
                    var vendorCredit = Engine(s => new ibq31au(s, s), "3.0");
                    return new Txn { E = vendorCredit, Id = () => T(vendorCredit.s()), Total = vendorCredit.q, Party = n => vendorCredit.d(S(n)), Cancel = true };
            }
        }

        // Add, then Get in a second engine: the lines and the host's total come back; then Update,
        // Cancel (void) and Delete where the component has them.
        private void RoundTrip(Txn added, Txn read, int total, Action<Txn> checkLines)
        {
            added.E.an();
            string id = added.Id();
            Assert.NotEqual("", id);
            read.E.ae(S(id));
            Assert.Equal(id, read.Id());
            checkLines(read);
            Assert.Equal(total, read.Total());
            if (added.Update)
            {
                // Example from the item test: total 15050 with a first line of 12500, so setting
                // that line to 20000 should give 15050 - 12500 + 20000 = 22550. In the expense
                // test the first item line is 6000, so 10000 - 6000 + 20000 = 24000.
                int before = read.E.ae(0);
                read.E.f(0, 20000);
                read.E.ao();
                added.E.ae(S(id));
                Assert.Equal(20000, added.E.ae(0));
                Assert.Equal(total - before + 20000, added.Total());
            }
            if (added.Cancel)
            {
                // The void runs on added after a reload so that it carries the current state.
                // Afterwards the record is expected to keep its id with a total of 0.
                added.E.ae(S(id));
                added.E.ay();
                read.E.ae(S(id));
                Assert.Equal(id, read.Id());
                Assert.Equal(0, read.Total());
            }
            // Deleting through the other engine and then reloading in added checks that the delete
            // reached the host.
            read.E.a9();
            added.E.ae(S(id));
            Assert.Equal("", added.Id());
        }

        [Theory]
        [InlineData("Invoice")]
        [InlineData("Estimate")]
        [InlineData("SalesOrder")]
        [InlineData("SalesReceipt")]
        [InlineData("PurchaseOrder")]
        public void ItemTransaction_AddGetGivesBackLinesAndTotals(string kind)
        {
            Txn added = SalesTxn(kind);
            added.Party(kind == "PurchaseOrder" ? "Paper Mill" : "Ada Works");
            // Two item lines of 12500 and 2550 make the 15050 that is passed to RoundTrip as the
            // expected total.
            added.E.o(2);
            added.E.r(0, S("Consulting"));
            added.E.f(0, 12500);
            added.E.r(1, S("Travel"));
            added.E.f(1, 2550);
            if (kind == "SalesOrder")
            {
                // For a sales order, setting version 2.0 after the lines are filled is expected to
                // fail with 999.
                Assert.Equal(999, Assert.Throws<ibq31ej>(() => added.E.aa(S("2.0"))).b());
            }
            RoundTrip(added, SalesTxn(kind), 15050, read =>
            {
                Assert.Equal(2, read.E.ax());
                Assert.Equal("Travel", T(read.E.w(1)));
                Assert.Equal(2550, read.E.ae(1));
            });
        }

        [Theory]
        [InlineData("Bill")]
        [InlineData("Check")]
        [InlineData("CreditCardCharge")]
        [InlineData("VendorCredit")]
        public void ExpenseTransaction_AddGetGivesBackExpenseAndItemLines(string kind)
        {
            Txn added = ExpenseTxn(kind);
            added.Party("Paper Mill");
            // Every engine that ExpenseTxn builds is cast to ibq31d3 to reach its expense-line
            // members.
            var expenses = (ibq31d3)added.E;
            expenses.h(S("2026-12-01"));
            // One expense line of 4000 and one item line of 6000 make the expected total of 10000.
            expenses.l(1);
            expenses.d(0, S("Office Supplies"));
            expenses.b(0, 4000);
            added.E.o(1);
            added.E.r(0, S("Toner"));
            added.E.f(0, 6000);
            RoundTrip(added, ExpenseTxn(kind), 10000, read =>
            {
                var lines = (ibq31d3)read.E;
                Assert.Equal(1, lines.r());
                Assert.Equal("Office Supplies", T(lines.c(0)));
                Assert.Equal(4000, lines.j(0));
                Assert.Equal(1, read.E.ax());
                Assert.Equal("Toner", T(read.E.w(0)));
            });
        }

        [Fact]
        public void JournalEntry_AddGetGivesBackDebitAndCreditLines_CancelAndDelete()
        {
            var entry = Engine(s => new ibq31al(s, s));
            entry.b(S("2026-12-01"));
            // One debit line of 7500 against two credit lines of 5000 and 2500, so both sides come
            // to 7500.
            entry.p(1);
            entry.l(0, S("Office Supplies"));
            entry.b(0, 7500);
            entry.d(2);
            entry.b(0, S("Checking"));
            entry.c(0, 5000);
            entry.b(1, S("Petty Cash"));
            entry.c(1, 2500);
            entry.an();
            string id = T(entry.d());

            var read = Engine(s => new ibq31al(s, s));
            read.ae(S(id));
            Assert.Equal(1, read.f());
            Assert.Equal("Office Supplies", T(read.u(0)));
            Assert.Equal(7500, read.i(0));
            Assert.Equal(2, read.k());
            Assert.Equal("Petty Cash", T(read.h(1)));
            Assert.Equal(2500, read.o(1));
            // Voiding through read and reloading in entry is expected to zero the first debit
            // amount while the id remains.
            read.ay();
            entry.ae(S(id));
            Assert.Equal(0, entry.i(0));
            entry.a9();
            read.ae(S(id));
            Assert.Equal("", T(read.d()));
        }

        [Fact]
        public void TimeTracking_AddGetGivesBackTheDuration_Delete()
        {
            var time = Engine(s => new ibq31eq(s, s));
            time.g(S("2026-12-01"));
            time.a(S("Grace Hopper"));
            time.j(S("Ada Works"));
            // The duration is an int, and the test expects the same 150 back from the host.
            time.a(150);
            time.an();
            string id = T(time.f());

            var read = Engine(s => new ibq31eq(s, s));
            read.ae(S(id));
            Assert.Equal(150, read.s());
            Assert.Equal("Grace Hopper", T(read.d()));
            Assert.Equal("Ada Works", T(read.t()));
            read.a9();
            time.ae(S(id));
            Assert.Equal("", T(time.f()));
        }
        [Fact]
        public void Objsearch_FindsCustomersByNameAndInvoicesByRefNumber_UpToMaxResults()
        {
            // A random six-character tag keeps records left on the host by earlier runs out of the
            // search results.
            string tag = "Q" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var customers = new List<string>();
            // Two names start with the tag and one holds it later; the search below expects two
            // hits, so the third name is not matched.
            foreach (string name in new[] { tag + " Alpha", tag + " Beta", "Other " + tag })
            {
                var customer = Engine(s => new ibq31bd(s, s));
                customer.y(S(name));
                customer.an();
                customers.Add(T(customer.f()));
            }
            var invoices = new List<string>();
            for (int n = 1; n <= 3; n++)
            {
                var invoice = Engine(s => new ibq31dg(s, s), "3.0");
                // Invoice 3 goes to the Beta customer; the invoices carry 1000, 2000 and 3000,
                // with reference numbers tag-1 to tag-3.
                invoice.g(S(tag + (n == 3 ? " Beta" : " Alpha")));
                invoice.m(S(tag + "-" + n));
                invoice.o(1);
                invoice.r(0, S("Consulting"));
                invoice.f(0, 1000 * n);
                invoice.an();
                invoices.Add(T(invoice.t()));
            }

            var search = Engine(s => new ibq31dp(s, s), "3.0");
            search.i(12);
            search.d(S(tag));
            search.ad();
            Assert.Equal(2, search.t());
            // The second hit is expected to be the Beta customer, with its record text holding the
            // full name.
            Assert.Equal(customers[1], T(search.c(1)));
            Assert.Contains("<Name>" + tag + " Beta</Name>", T(search.d(1)));
            // After f(1) the same search is expected to return one result.
            search.f(1);
            search.ad();
            Assert.Equal(1, search.t());

            // With f(2), the reference-number prefix is expected to give two of the three
            // invoices: the first invoice, then the one numbered tag-2.
            search.aq();
            search.i(4);
            search.n(S(tag + "-"));
            search.f(2);
            search.ad();
            Assert.Equal(2, search.t());
            Assert.Equal(invoices[0], T(search.c(0)));
            Assert.Contains("<RefNumber>" + tag + "-2</RefNumber>", T(search.d(1)));
            // Adding the Beta name is expected to narrow the results so that invoice 3 comes
            // first.
            search.g(S(tag + " Beta"));
            search.ad();
            Assert.Equal(invoices[2], T(search.c(0)));
        }

        [Fact]
        public void Company_GetFillsTheReadOnlyFields()
        {
            var company = Engine(s => new ibq31c3(s, s));
            // Every expected value below comes from the XML written by the fixture; c is expected
            // to hold the legal address's city.
            company.t();
            Assert.Equal("Velvet Books", T(company.q()));
            Assert.Equal("Velvet Books Ltd", T(company.u()));
            Assert.Contains("1 Mill Lane", T(company.o()));
            Assert.Contains("York", T(company.c()));
            Assert.Equal("0113 496 0000", T(company.k()));
            Assert.Equal("office@velvet.test", T(company.l()));
            Assert.Equal("April", T(company.f()));
            Assert.Equal("12-3456789", T(company.d()));
            Assert.Equal("Form1120", T(company.p()));
        }

        [Fact]
        public void CustomField_SetOnAnAddedRecordReadsBack_AndRequestStatusOfSentMessageSets()
        {
            var customer = Engine(s => new ibq31bd(s, s), "3.0");
            customer.y(S("Custom " + Guid.NewGuid().ToString("N").Substring(0, 6)));
            // The value from bg is captured before the add and later passed to the string overload
            // of an, which is expected to return an empty string for it.
            string added = T(customer.bg());
            customer.an();
            customer.b(S("Loyalty"), S("Gold"));

            var read = Engine(s => new ibq31bd(s, s), "3.0");
            read.ae(customer.f());
            Assert.Equal("Gold", T(read.af(S("Loyalty"))));
            read.b(S("Loyalty"), S("Silver"));
            customer.ae(customer.f());
            Assert.Equal("Silver", T(customer.af(S("Loyalty"))));
            var byId = Engine(s => new ibq31bd(s, s), "3.0");
            // byId loads nothing: setting ro-Id to the record's id is enough for its custom field
            // to reach that record.
            byId.c(S("ro-Id"), customer.f());
            byId.b(S("Tier"), S("Gold"));
            read.ae(customer.f());
            Assert.Equal("Gold", T(read.af(S("Tier"))));

            Assert.Equal("", T(customer.an(S(added))));
            customer.d(S("555-0303"));
            read.d(S("555-0404"));
            read.ao();
            // After read's update, customer's own update is expected to be refused. The value
            // captured just before then maps to text starting with the 3200 message, and an
            // unknown value maps to "Request not processed.".
            string stale = T(customer.bg());
            Assert.Throws<ibq31ej>(() => customer.ao());
            Assert.StartsWith("3200: The provided edit sequence \"", T(customer.an(S(stale))));
            Assert.Equal("Request not processed.", T(customer.an(S("no-such-set"))));
        }

        [Fact]
        public void Events_StatusDuringARequestAndHostWarnings510And520ReachTheSink()
        {
            var sink = new HostSink();
            var customer = new ibq31bd(sink, sink);
            customer.ar(S("URL=\"" + host.Url + "\""));
            customer.y(S("Events " + Guid.NewGuid().ToString("N").Substring(0, 6)));
            customer.an();
            // Expects the sink to receive a send notice during the add; the loop below expects the
            // same notice from two other engine classes when bo runs.
            Assert.Contains("Sending request to 127.0.0.1.", sink.Status);
            HostSink chargeSink = new HostSink(), creditSink = new HostSink();
            foreach (ibq31s card in new ibq31s[] { new ibq31du(chargeSink, chargeSink), new ibq31ct(creditSink, creditSink) })
            {
                card.ar(S("URL=\"" + host.Url + "\""));
                card.bo();
            }
            Assert.Contains("Sending request to 127.0.0.1.", chargeSink.Status);
            Assert.Contains("Sending request to 127.0.0.1.", creditSink.Status);

            int port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The worker answers exactly two requests, with Warn statuses 510 and 520 in turn. Its
            // catch lets the thread end quietly when the listener is closed early.
            var server = new Thread(() =>
            {
                try
                {
                    foreach (int status in new[] { 510, 520 })
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" ?><QBXML><QBXMLMsgsRs><CustomerAddRs statusCode=\"" + status
                            + "\" statusSeverity=\"Warn\" statusMessage=\"Host warning " + status + "\"><CustomerRet><ListID>80000001-1</ListID>"
                            + "<Name>Warned</Name></CustomerRet></CustomerAddRs></QBXMLMsgsRs></QBXML>");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was closed after a failed assertion
                }
            });
            server.Start();
            try
            {
                customer.ar(S("URL=\"http://127.0.0.1:" + port + "/\""));
                customer.y(S("Warned"));
                customer.an();
                // The ListID is expected to be read from the scripted warning response, not from
                // the host.
                Assert.Equal("80000001-1", T(customer.f()));
                customer.y(S("Warned"));
                customer.an();
                // Both warnings are expected in Warnings, in order, each formatted as "code:
                // description".
                Assert.Equal(new[] { "510: Host warning 510", "520: Host warning 520" }, sink.Warnings);
            }
            finally
            {
                // The join is capped at five seconds so a stuck worker cannot hang the run;
                // closing the listener ends any GetContext still waiting.
                server.Join(5000);
                listener.Close();
            }
        }

        /// <summary>
        /// An empty subclass checks that the refusal also holds for a derived type.
        /// </summary>
        private class SubclassedCustomer : nsoftware.IBizQB.Customer
        {
        }

        [Fact]
        public void Licence_APublicComponentRefusesAddAndItsAboutEditorSaysSo()
        {
            var customer = new nsoftware.IBizQB.Customer();
            customer.QBConnectionString = "URL=\"" + host.Url + "\"";
            customer.CustomerName = "Unlicensed Ltd";
            var refused = Assert.Throws<nsoftware.IBizQB.IBizQBCustomerException>(() => customer.Add());
            // Without a licence the add is expected to fail with NotLicensed, and the message is
            // expected to match the one ibq31dy.a gives for that code.
            Assert.Equal(ibq31dy.NotLicensed, refused.Code);
            Assert.Equal(ibq31dy.a(ibq31dy.NotLicensed), refused.Message);

            var subclass = new SubclassedCustomer();
            subclass.QBConnectionString = "URL=\"" + host.Url + "\"";
            subclass.CustomerName = "Subclass Ltd";
            Assert.Equal(ibq31dy.NotLicensed, Assert.Throws<nsoftware.IBizQB.IBizQBCustomerException>(() => subclass.Add()).Code);

            customer.QBConnectionString = "ApplicationId=\"app\" QBOESessionTicket=\"session\" QBOEConnectionTicket=\"connection\"";
            customer.SetSpecialField("QBOEAbsoluteLoginURL", host.Url);
            Assert.Equal(ibq31dy.NotLicensed, Assert.Throws<nsoftware.IBizQB.IBizQBCustomerException>(() => customer.OpenQBConnection()).Code);
            // A refused connection is expected to leave no final session ticket in the connection
            // string.
            Assert.DoesNotContain("QBOEFinalSessionTicket", customer.QBConnectionString);

            string shown = null;
            using (var driver = new FormDriver())
            {
                // The handler records the first control's text and closes the form, so the test
                // can go on to the assertions.
                driver.On<Form>(form =>
                {
                    shown = form.Controls[0].Text;
                    form.Close();
                });
                new nsoftware.IBizQB.AboutCustomerTypeEditor().EditValue(null, null, null);
                driver.Check();
            }
            Assert.Contains("Customer", shown);
            Assert.Contains("not licensed", shown);
        }
        [Fact]
        public void Interrupt_StopsARunningRequest()
        {
            int port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var customer = Engine(s => new ibq31bd(s, s));
            customer.ar(S("URL=\"http://127.0.0.1:" + port + "/\""));
            // The worker waits until the request arrives, then calls ar("interrupt") on the same
            // engine from its own thread and aborts the response. The add running on the test
            // thread is then expected to fail with 880.
            var interrupter = new Thread(() =>
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    customer.ar(S("interrupt"));
                    context.Response.Abort();
                }
                catch (Exception)
                {
                    // the listener was closed after a failed assertion
                }
            });
            interrupter.Start();
            try
            {
                customer.y(S("Never sent"));
                Assert.Equal(880, Assert.Throws<ibq31ej>(() => customer.an()).b());
            }
            finally
            {
                // Joining with a five-second limit and closing the listener in finally ends the
                // worker even when the assertion fails.
                interrupter.Join(5000);
                listener.Close();
            }
        }
    }
}
