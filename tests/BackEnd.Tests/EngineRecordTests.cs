/*
 * Tests the public Address, Customer and Invoice components: their aggregate properties, AXM
 * export and import, and web export. They also drive ibq31bd and ibq31dg directly to check the
 * QBXML Add requests those objects build and how they read QBXML responses. Requests are parsed
 * with System.Xml so assertions compare element contents rather than raw markup. Feed replays a
 * host response through three engine calls in a fixed order. Sink lets the engine objects be built
 * with real arguments without reporting anywhere.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IBizQB;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the 002 record engine: address aggregates, AXM export/import, building
    /// Add requests and reading responses. Engine jobs drive the engine objects with a test sink.
    /// </summary>
    public class EngineRecordTests
    {
        /// <summary>
        /// Implements both interfaces the engine constructors take. Its two methods have empty
        /// bodies, so every message or coded description passed to it is dropped.
        /// </summary>
        private class Sink : ibq31b5, ibq31dr
        {
            public void a(ibq31t message) { }
            public void a(int code, ibq31t description) { }
        }

        private static ibq31t J(string s) { return ibq31t.a(s); }
        private static string S(ibq31t s) { return ibq31t.a(s); }

        /// <summary>
        /// LoadXml throws on text that is not well formed, so a malformed request or aggregate
        /// fails the test at this point.
        /// </summary>
        private static XmlDocument Xml(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        /// <summary>
        /// Asserting with the path first makes a missing element fail with that path, not with a
        /// null reference on InnerText.
        /// </summary>
        private static string Text(XmlNode root, string path)
        {
            XmlNode node = root.SelectSingleNode(path);
            Assert.True(node != null, "missing " + path);
            return node.InnerText;
        }

        // What the engine does with the host's answer to a request of the given operation.
        private static void Feed(ibq31c4 engine, string response, int operation)
        {
            // Calls b with the response and operation, then bc, then a with b's result and false.
            // The tests pass 0 with a CustomerAddRs response and 3 with an InvoiceQueryRs
            // response.
            ibq31t returned = engine.b(J(response), operation);
            engine.bc();
            engine.a(returned, false);
        }

        private static string Response(string rs, string ret)
        {
            // Wraps the record in an envelope with status code 0; rs names the response element,
            // whose open and close tags surround ret.
            return "<?xml version=\"1.0\" ?><QBXML><QBXMLMsgsRs><" + rs + " statusCode=\"0\" statusSeverity=\"Info\" statusMessage=\"Status OK\">"
                + ret + "</" + rs + "></QBXMLMsgsRs></QBXML>";
        }

        [Fact]
        public void AddressAggregateFillsLinesAndLinesComposeAggregate()
        {
            var read = new Address();
            // Setting Aggregate fills all eight separate properties checked below.
            read.Aggregate = "<Addr1>1 Main St</Addr1><Addr2>Suite 5</Addr2><Addr3>Floor 2</Addr3><Addr4>Door B</Addr4><City>Springfield</City><State>IL</State><PostalCode>62701</PostalCode><Country>US</Country>";
            Assert.Equal("1 Main St", read.Line1);
            Assert.Equal("Suite 5", read.Line2);
            Assert.Equal("Floor 2", read.Line3);
            Assert.Equal("Door B", read.Line4);
            Assert.Equal("Springfield", read.City);
            Assert.Equal("IL", read.State);
            Assert.Equal("62701", read.PostalCode);
            Assert.Equal("US", read.Country);

            var write = new Address();
            // The ampersand in Line1 must be escaped in Aggregate, or parsing the built aggregate
            // below would throw.
            write.Line1 = "9 Elm & Oak";
            write.City = "Dover";
            write.State = "DE";
            write.PostalCode = "19901";
            // The aggregate is a run of sibling elements with no single root, so it is wrapped in
            // <A> before parsing.
            XmlDocument doc = Xml("<A>" + write.Aggregate + "</A>");
            Assert.Equal("9 Elm & Oak", Text(doc, "/A/Addr1"));
            Assert.Equal("Dover", Text(doc, "/A/City"));
            Assert.Equal("DE", Text(doc, "/A/State"));
            Assert.Equal("19901", Text(doc, "/A/PostalCode"));
        }

        [Fact]
        public void AxmExportImportsIntoNewComponentAndTamperingIsRefused()
        {
            var customer = new Customer();
            customer.CustomerName = "Acme Corp";
            customer.Phone = "555-0100";
            customer.TermsName = "Net 30";
            customer.BillingAddress = "<Addr1>1 Main St</Addr1><City>Springfield</City>";
            // Customer values are exported to AXM text and imported into a new Customer that has
            // never been set.
            string export = customer.AXMExport();
            var copy = new Customer();
            copy.AXMImport(export);
            Assert.Equal("Acme Corp", copy.CustomerName);
            Assert.Equal("555-0100", copy.Phone);
            Assert.Equal("Net 30", copy.TermsName);
            Assert.Equal("1 Main St", Text(Xml("<A>" + copy.BillingAddress + "</A>"), "/A/Addr1"));

            var invoice = new Invoice();
            invoice.CustomerName = "Acme Corp";
            invoice.RefNumber = "INV-1";
            // Each invoice line is set by index into the item arrays, once ItemCount has been set
            // to 2.
            invoice.ItemCount = 2;
            invoice.ItemName[0] = "Widget";
            invoice.ItemQuantity[0] = 3;
            invoice.ItemName[1] = "Gadget";
            invoice.ItemAmount[1] = 1250;
            var invoiceCopy = new Invoice();
            invoiceCopy.AXMImport(invoice.AXMExport());
            Assert.Equal("Acme Corp", invoiceCopy.CustomerName);
            Assert.Equal("INV-1", invoiceCopy.RefNumber);
            Assert.Equal(2, invoiceCopy.ItemCount);
            Assert.Equal("Widget", invoiceCopy.ItemName[0]);
            Assert.Equal(3, invoiceCopy.ItemQuantity[0]);
            Assert.Equal("Gadget", invoiceCopy.ItemName[1]);
            Assert.Equal(1250, invoiceCopy.ItemAmount[1]);
            // Splitting on the tag gives one more piece than it has matches, so two InvoiceLineAdd
            // elements give 3 pieces and 3 - 1 = 2.
            Assert.Equal(2, invoiceCopy.AXMExport().Split(new[] { "<InvoiceLineAdd>" }, StringSplitOptions.None).Length - 1);

            // A single changed digit in the exported text is enough for AXMImport to refuse it.
            // ThrowsAny also accepts any type derived from IBizQBException.
            string tampered = export.Replace("555-0100", "555-0199");
            Assert.ThrowsAny<IBizQBException>(() => new Customer().AXMImport(tampered));
        }

        [Fact]
        public void WebExportWritesTheExportToTheCurrentResponse()
        {
            var customer = new Customer();
            customer.CustomerName = "Acme Corp";
            var body = new StringWriter();
            // The fake context writes its response into body. The finally block clears
            // HttpContext.Current again, even if WebExport throws.
            HttpContext.Current = new HttpContext(new HttpRequest("QBImport.axm", "http://localhost/", ""), new HttpResponse(body));
            try
            {
                customer.WebExport();
            }
            finally
            {
                HttpContext.Current = null;
            }
            // The text written to the response must match AXMExport exactly, with nothing added
            // around it.
            Assert.Equal(customer.AXMExport(), body.ToString());
        }

        [Fact]
        public void AddRequestsAreQbxmlWithFieldsInTheirElements()
        {
            var sink = new Sink();
            var customer = new ibq31bd(sink, sink);
            // Every field is set before ao is called with "QBRequestAggregate" to build the Add
            // request.
            customer.aa(J("3.0"));
            customer.y(J("Acme Corp"));
            customer.p(J("<Addr1>1 Main St</Addr1><City>Springfield</City>"));
            customer.r(J("Net 30"));
            XmlDocument doc = Xml(S(customer.ao(J("QBRequestAggregate"))));
            XmlNode add = doc.SelectSingleNode("/QBXML/QBXMLMsgsRq/CustomerAddRq/CustomerAdd");
            Assert.NotNull(add);
            Assert.Equal("Acme Corp", Text(add, "Name"));
            Assert.Equal("1 Main St", Text(add, "BillAddress/Addr1"));
            Assert.Equal("Springfield", Text(add, "BillAddress/City"));
            Assert.Equal("Net 30", Text(add, "TermsRef/FullName"));

            var invoice = new ibq31dg(sink, sink);
            invoice.aa(J("3.0"));
            invoice.g(J("Acme Corp"));
            invoice.m(J("INV-1"));
            invoice.o(2);
            invoice.r(0, J("Widget"));
            invoice.c(0, 3);
            invoice.r(1, J("Gadget"));
            // The amount is given in hundredths: 1250 is sent as 12.50, as the Amount check below
            // expects.
            invoice.f(1, 1250);
            doc = Xml(S(invoice.ao(J("QBRequestAggregate"))));
            add = doc.SelectSingleNode("/QBXML/QBXMLMsgsRq/InvoiceAddRq/InvoiceAdd");
            Assert.NotNull(add);
            Assert.Equal("Acme Corp", Text(add, "CustomerRef/FullName"));
            Assert.Equal("INV-1", Text(add, "RefNumber"));
            XmlNodeList lines = add.SelectNodes("InvoiceLineAdd");
            Assert.Equal(2, lines.Count);
            Assert.Equal("Widget", Text(lines[0], "ItemRef/FullName"));
            Assert.Equal("3", Text(lines[0], "Quantity"));
            Assert.Equal("Gadget", Text(lines[1], "ItemRef/FullName"));
            Assert.Equal("12.50", Text(lines[1], "Amount"));
        }

        [Fact]
        public void ResponsesFillTheRecordAndErrorStatusesRaise()
        {
            var sink = new Sink();
            var customer = new ibq31bd(sink, sink);
            // This is an Add response, fed with operation 0. Every field of the returned record is
            // read back through the getters below.
            Feed(customer, Response("CustomerAddRs",
                "<CustomerRet><ListID>80000001-1</ListID><TimeCreated>2026-01-02T10:00:00</TimeCreated><TimeModified>2026-01-02T10:00:00</TimeModified>"
                + "<EditSequence>1234</EditSequence><Name>Acme Corp</Name><FullName>Acme Corp</FullName><IsActive>true</IsActive>"
                + "<BillAddress><Addr1>1 Main St</Addr1><City>Springfield</City></BillAddress><Phone>555-0100</Phone>"
                + "<TermsRef><ListID>20000-1</ListID><FullName>Net 30</FullName></TermsRef><Balance>100.25</Balance></CustomerRet>"), 0);
            Assert.Equal("80000001-1", S(customer.f()));
            Assert.Equal("1234", S(customer.ao(J("EditSequence"))));
            Assert.Equal("Acme Corp", S(customer.ar()));
            Assert.Equal("555-0100", S(customer.e()));
            Assert.Equal("Net 30", S(customer.v()));
            Assert.Equal("20000-1", S(customer.o()));
            // Balance 100.25 is read in hundredths, giving 10025.
            Assert.Equal(10025, customer.t());
            Assert.Equal("Springfield", Text(Xml("<A>" + S(customer.q()) + "</A>"), "/A/City"));

            // Built with a Sink as the first argument and null as the second; the query response
            // below still fills the record.
            var invoice = new ibq31dg(new Sink(), null);
            Feed(invoice, Response("InvoiceQueryRs",
                "<InvoiceRet><TxnID>123-456</TxnID><EditSequence>77</EditSequence><CustomerRef><ListID>80000001-1</ListID><FullName>Acme Corp</FullName></CustomerRef>"
                + "<TxnDate>2026-01-05</TxnDate><RefNumber>INV-1</RefNumber><Subtotal>48.50</Subtotal>"
                + "<InvoiceLineRet><TxnLineID>L1</TxnLineID><ItemRef><FullName>Widget</FullName></ItemRef><Quantity>3</Quantity><Amount>36.00</Amount></InvoiceLineRet>"
                + "<InvoiceLineRet><TxnLineID>L2</TxnLineID><ItemRef><FullName>Gadget</FullName></ItemRef><Amount>12.50</Amount></InvoiceLineRet></InvoiceRet>"), 3);
            Assert.Equal("123-456", S(invoice.t()));
            Assert.Equal("77", S(invoice.ao(J("EditSequence"))));
            Assert.Equal("Acme Corp", S(invoice.ar()));
            Assert.Equal("INV-1", S(invoice.r()));
            // Subtotal 48.50 reads as 4850, and the line amounts 36.00 and 12.50 read as 3600 and
            // 1250.
            Assert.Equal(4850, invoice.s());
            Assert.Equal(2, invoice.ax());
            Assert.Equal("Widget", S(invoice.w(0)));
            Assert.Equal(3600, invoice.ae(0));
            Assert.Equal("Gadget", S(invoice.w(1)));
            Assert.Equal(1250, invoice.ae(1));

            // b is called directly, not through Feed. A response whose statusSeverity is Error
            // makes b throw ibq31ej, which carries statusCode 3100 and the status message text.
            var error = Assert.Throws<ibq31ej>(() => customer.b(J("<?xml version=\"1.0\" ?><QBXML><QBXMLMsgsRs><CustomerAddRs statusCode=\"3100\" statusSeverity=\"Error\""
                + " statusMessage=\"The name &quot;Acme Corp&quot; of the list element is already in use.\" /></QBXMLMsgsRs></QBXML>"), 0));
            Assert.Equal(3100, error.b());
            Assert.Contains("already in use", error.Message);
        }
    }
}
