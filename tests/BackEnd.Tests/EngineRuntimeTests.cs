/*
 * Exercises the engine runtime's string type, its XML parser and escape helpers, its search result
 * parser and its status-code mapping, each in its own test. The parser and search tests read
 * CustomerResponse, a shared sample with one status element holding two records, the second of
 * which nests a copy of the first record's ID. The status test routes warnings into Sink, which
 * keeps them as text so they can be compared after the calls. Each test creates its own objects,
 * so the constant is the only thing the tests share.
 */
using System;
using System.Collections;
using nsoftware.core;
using nsoftware.core.j2cs;
using Xunit;

namespace BackEnd.Tests
{
    public class EngineRuntimeTests
    {
        /// <summary>
        /// The status message carries an escaped ampersand, and only the first record has
        /// EditSequence and BillAddress. The second record's ParentRef repeats the first record's
        /// ListID and name. A lookup that took the first ListID found anywhere inside a record
        /// would therefore return the wrong ID for the second record.
        /// </summary>
        private const string CustomerResponse =
            "<?xml version=\"1.0\" ?>\n<QBXML>\n<QBXMLMsgsRs>\n" +
            "<CustomerQueryRs statusCode=\"0\" statusSeverity=\"Info\" statusMessage=\"Status &amp; OK\">\n" +
            "<CustomerRet><ListID>80000001-1</ListID><EditSequence>17</EditSequence><Name>Smith &amp; Sons</Name>" +
            "<BillAddress><Addr1>1 Main St</Addr1><City>Springfield</City></BillAddress></CustomerRet>\n" +
            "<CustomerRet><ListID>80000002-1</ListID><Name>Jones</Name>" +
            "<ParentRef><ListID>80000001-1</ListID><FullName>Smith &amp; Sons</FullName></ParentRef></CustomerRet>\n" +
            "</CustomerQueryRs>\n</QBXMLMsgsRs>\n</QBXML>";

        /// <summary>
        /// Test double for the session's callback interface: plain messages are dropped, and only
        /// warnings are kept, in arrival order.
        /// </summary>
        private class Sink : ibq31v
        {
            public readonly ArrayList Warnings = new ArrayList();
            public void a(ibq31t message) { }
            /// <summary>
            /// Stores each warning as "code:text", the exact form the status test compares against.
            /// </summary>
            public void a(int code, ibq31t description) { Warnings.Add(code + ":" + ibq31t.a(description)); }
        }

        [Fact]
        public void StringFollowsTheJavaRulesTheEngineIsWrittenFor()
        {
            // The input has two leading spaces and one trailing space; the expected value has
            // neither.
            ibq31t text = ibq31t.a("  CustomerName ");
            ibq31t name = text.b();
            Assert.Equal("CustomerName", ibq31t.a(name));
            Assert.True(name.b("Name"));
            Assert.Equal("Customer", name.a(0, name.d() - 4));           // substring(begin, end), end exclusive
            // 'Name' starts at index 8 of the 12-character 'CustomerName', the 8 expected in the
            // next assertion; 12 - 4 gives the same index as the end of 'Customer'.
            Assert.Equal("Name", name.a(8));
            Assert.Equal(8, name.f("Name"));
            // The only 'Name' starts at 8, so a search beginning at 9 can find nothing.
            Assert.Equal(-1, name.a("Name", 9));                          // indexOf from a position
            Assert.Equal(-1, name.a('e', 100));                           // from beyond the end: not found, no throw
            Assert.True(name.e("customername"));
            Assert.False(name.c("customername"));                         // equals is case-sensitive
            Assert.Equal("<a>b</a>", ibq31t.a(ibq31t.a(ibq31t.a("<a>b"), ibq31t.a("</a>"))));
            Assert.Null(ibq31t.a((string)null));
            // Value equality: ElementNode and the vector look strings up by Equals/GetHashCode.
            var table = new Hashtable { [ibq31t.a("ListID")] = 1 };
            // A second instance built from the same text must find the key, so equal text has to
            // give equal hash codes as well as equal Equals results.
            Assert.True(table.ContainsKey(ibq31t.a("ListID")));
            // The expected 1 is the position of the second entry, looked up with a fresh instance,
            // so the search has to compare by value rather than by reference.
            var list = new ibq31b();
            list.d(ibq31t.a("A"));
            list.d(ibq31t.a("B"));
            Assert.Equal(1, list.b((object)ibq31t.a("B")));
        }

        [Fact]
        public void ParserNavigatesAQbXmlResponseWithAttributesInOrder()
        {
            var parser = new ibq31af();
            parser.s();
            parser.d(true);
            parser.h(ibq31t.a(CustomerResponse));

            // Positions in a path are 1-based: [1] under QBXMLMsgsRs is CustomerQueryRs. Its three
            // attributes are expected by position in document order, statusCode first and
            // statusMessage third, and the 2 is its two CustomerRet children.
            parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/[1]"));
            Assert.Equal("CustomerQueryRs", ibq31t.a(parser.r()));
            Assert.Equal(3, parser.m());
            Assert.Equal("statusCode", ibq31t.a(parser.c(1)));
            Assert.Equal("0", ibq31t.a(parser.b(1)));
            Assert.Equal("statusMessage", ibq31t.a(parser.c(3)));
            // The raw attribute text still holds '&amp;' as written in CustomerResponse, while the
            // expected value has a plain ampersand.
            Assert.Equal("Status & OK", ibq31t.a(ibq31af.c(parser.b(3))));
            Assert.Equal(2, parser.q());

            // Named steps and positions mix in one path: [2] reaches the Jones record and [1] the
            // first record, whose Name is expected with its entity resolved.
            parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/CustomerQueryRs/[2]/Name"));
            Assert.Equal("Jones", ibq31t.a(parser.p()));
            parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/CustomerQueryRs/[1]/Name"));
            Assert.Equal("Smith & Sons", ibq31t.a(parser.p()));

            // Expected here is the inner markup of CustomerQueryRs: it starts at the first
            // record's tag, leaves out the status element's own tag, and keeps entities escaped.
            string inner = ibq31t.a(parser.d(ibq31t.a("/QBXML/QBXMLMsgsRs/[1]")));
            Assert.StartsWith("<CustomerRet><ListID>80000001-1</ListID>", inner);
            Assert.Contains("<Name>Smith &amp; Sons</Name>", inner);
            Assert.Equal("Smith & Sons", ibq31t.a(parser.p()));           // d(path) leaves the current node
            // BillAddress has no whitespace between its children in the sample, so its expected
            // inner markup is the two child elements exactly as written.
            parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/CustomerQueryRs/[1]/BillAddress"));
            Assert.Equal("<Addr1>1 Main St</Addr1><City>Springfield</City>", ibq31t.a(parser.a()));

            // QBXMLMsgsRs has a single child, so position 2 has to throw; loading a document whose
            // Open element is never closed has to throw too.
            Assert.ThrowsAny<ibq31dt>(() => parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/[2]")));
            Assert.ThrowsAny<ibq31dt>(() => parser.h(ibq31t.a("<QBXML><Open></QBXML>")));

            // An empty response (a query that matched nothing) parses to nothing rather than failing.
            parser.h(ibq31t.a(""));
            // After the empty load, the root path is expected to report no children and an empty
            // name.
            parser.j(ibq31t.a("/"));
            Assert.Equal(0, parser.q());
            Assert.Equal("", ibq31t.a(parser.r()));
        }

        [Fact]
        public void EscapeAndUnescapeRoundTrip()
        {
            // The input holds all five characters that XML escapes with predefined entities:
            // ampersand, less-than, greater-than, double quote and single quote.
            ibq31t plain = ibq31t.a("A&B <x> \"q\" 'r'");
            ibq31t escaped = ibq31af.b(plain);
            Assert.Equal("A&amp;B &lt;x&gt; &quot;q&quot; &apos;r&apos;", ibq31t.a(escaped));
            Assert.Equal(ibq31t.a(plain), ibq31t.a(ibq31af.c(escaped)));
            // Decimal 233 and hexadecimal E9 name the same character, so both numeric references
            // are expected to become é, alongside the named entity.
            Assert.Equal("é & é", ibq31t.a(ibq31af.c(ibq31t.a("&#233; &amp; &#xE9;"))));
            Assert.Equal("a & b;", ibq31t.a(ibq31af.c(ibq31t.a("a & b;"))));     // a bare ampersand stays
        }

        [Fact]
        public void SearchParserCollectsEachRecordAndItsId()
        {
            var parser = new ibq31dp.ResultParser();
            // The status 0 matches the statusCode attribute of the sample, and the 2 matches its
            // two CustomerRet elements; IDs are expected in document order.
            int status = parser.b(ibq31t.a(CustomerResponse), ibq31t.a("CustomerRet"));
            Assert.Equal(0, status);
            Assert.Equal(2, parser.us.c());
            Assert.Equal("80000001-1", ibq31t.a((ibq31t)parser.ut.b(0)));
            Assert.Equal("80000002-1", ibq31t.a((ibq31t)parser.ut.b(1)));   // not the nested ParentRef ListID
            string second = ibq31t.a((ibq31t)parser.us.b(1));
            // Each record's expected text begins at its own opening tag.
            Assert.StartsWith("<CustomerRet><ListID>80000002-1</ListID>", second);
            Assert.Contains("<FullName>Smith &amp; Sons</FullName>", second);  // text stays escaped
        }

        [Fact]
        public void QuickBooksStatusCodesMapToEngineErrors()
        {
            var sink = new Sink();
            // The same Sink goes to the constructor and to kw, so the warning list read at the end
            // holds whatever this session reported.
            var session = new ibq31s(sink) { kw = sink };

            // The expected mapping: 0 and 1 give 0, 500 gives 702, 530 gives 211 and 599 gives
            // 999, while 3100 keeps both its code and its text.
            Assert.Equal(0, session.a(0, ibq31t.a("Status OK"), 0).b());
            Assert.Equal(0, session.a(1, ibq31t.a("No match"), 0).b());
            Assert.Equal(702, session.a(500, ibq31t.a("Not found"), 0).b());
            ibq31ej notAllowed = session.a(530, ibq31t.a("ignored"), 0);
            Assert.Equal(211, notAllowed.b());
            Assert.NotEqual("", ibq31t.a(notAllowed.a()));                // code-only errors carry a standard text
            Assert.Equal(999, session.a(599, ibq31t.a("odd"), 0).b());

            ibq31ej error = session.a(3100, ibq31t.a("The name is already in use."), 0);
            Assert.Equal(3100, error.b());
            Assert.Equal("The name is already in use.", ibq31t.a(error.a()));
            Assert.Equal("The name is already in use.", error.Message);

            // 510 is expected to give 0 while its text goes to the sink as a single warning, so
            // the call counts as success yet the text is kept.
            Assert.Equal(0, session.a(510, ibq31t.a("Data was truncated"), 0).b());
            Assert.Equal(new[] { "510:Data was truncated" }, sink.Warnings.ToArray());
        }
    }
}
