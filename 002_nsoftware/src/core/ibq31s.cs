/*
 * Builds QBXML request envelopes, keeps connection settings in a quoted name=value connection
 * string, and sends requests through an ibq31n connector on one of three routes: online, local or
 * remote. ar normalizes the string to double quotes. SetField and RemoveField edit it in place,
 * and each of these edits clears connectionParsed, so c(bool) parses it into fields again. To
 * send, a caller joins be() + message body + bl() and passes the result to c(request, type). That
 * method blocks reentry with busy, reparses the settings, picks a route from bi() and remoteUrl,
 * and turns "Error:" replies into ibq31ej errors. bo signs on to the online route and writes the
 * final session ticket back into the string for later requests.
 */
namespace nsoftware.core
{
    using nsoftware.core.j2cs;
    using System;
    using System.IO;

    internal class ibq31s : ibq31at
    {
        public static ibq31t kv = ibq31t.a("1.0.2");

        /// <summary>
        /// Fixed envelope prefixes for the versions XmlHeader recognises. 1.0 and 1.1 use a DOCTYPE
        /// line, while 2.0 and CA2.0 use a qbxml processing instruction. Each one leaves
        /// &lt;QBXML&gt; open for closingTags or a literal &lt;/QBXML&gt; to close.
        /// </summary>
        private static ibq31t qbxml10Header = ibq31t.a("<?xml version=\"1.0\" ?>\n<!DOCTYPE QBXML PUBLIC \"-//INTUIT//DTD QBXML QBD 1.0//EN\" >\n<QBXML>");
        private static ibq31t qbxml11Header = ibq31t.a("<?xml version=\"1.0\" ?>\n<!DOCTYPE QBXML PUBLIC \"-//INTUIT//DTD QBXML QBD 1.1//EN\" >\n<QBXML>");
        private static ibq31t qbxml20Header = ibq31t.a("<?xml version=\"1.0\" ?>\n<?qbxml version=\"2.0\"?>\n<QBXML>");
        private static ibq31t qbxmlCA20Header = ibq31t.a("<?xml version=\"1.0\" ?>\n<?qbxml version=\"CA2.0\"?>\n<QBXML>");
        /// <summary>
        /// Closes both the QBXMLMsgsRq element opened by OpeningTags or an() and the root element
        /// from the header, so a full request is header, optional sign-on, opening tag, body and
        /// then these tags.
        /// </summary>
        private static ibq31t closingTags = ibq31t.a("</QBXMLMsgsRq></QBXML>");
        /// <summary>
        /// Read from DelayAfterClose by c(bool), falling back to 0 when the field is missing or not
        /// an integer, and passed to the connector on the local and remote routes.
        /// </summary>
        internal int o = 0;
        /// <summary>
        /// Cleared by every edit to connectionString. bi() and be() reparse when it is false, and
        /// c(bool) sets it only after every field has been read without an exception.
        /// </summary>
        private bool connectionParsed = false;
        /// <summary>
        /// Set for the length of c(request, type) and reset in its finally block, so a second send
        /// started before the first returns fails with code 732 instead of overlapping it.
        /// </summary>
        private bool busy = false;
        /// <summary>
        /// Held in normalized form: ar rewrites single-quoted values as double-quoted ones, and
        /// SetField appends name="value" pairs after removing any earlier pair with that name.
        /// </summary>
        private ibq31t connectionString = ibq31t.a("");
        /// <summary>
        /// Certificate bytes, loaded by ap from a file or set through the sslacceptservercert
        /// setting in m, and passed to the connector only on the remote-URL route.
        /// </summary>
        protected internal byte[] x = null;
        /// <summary>
        /// Post address for online requests, which c(request, type) uses whenever bi() is true;
        /// c(field, value) replaces it under the name qboeposturl.
        /// </summary>
        protected internal ibq31t y = ibq31t.a("https://apps.quickbooks.com/j/AppGateway");
        /// <summary>
        /// Base login address. ObtainFinalSessionTicket appends the service, application and ticket
        /// query to it unless lh holds a value.
        /// </summary>
        protected internal ibq31t z = ibq31t.a("https://login.quickbooks.com/j/qbn/sdkapp/connauth");
        /// <summary>
        /// When this holds a value, ObtainFinalSessionTicket uses it as the whole login address,
        /// with no query appended.
        /// </summary>
        protected internal ibq31t lh = ibq31t.a("");
        /// <summary>
        /// Preliminary session ticket read from QBOESessionTicket. When it holds a value, bo takes
        /// the HTTP ticket exchange instead of the desktop sign-on.
        /// </summary>
        protected internal ibq31t ab = ibq31t.a("");
        /// <summary>
        /// Final session ticket read from QBOEFinalSessionTicket. When it holds a value, be() puts
        /// a SignonTicketRq carrying it in front of every request's message set.
        /// </summary>
        protected internal ibq31t ac = ibq31t.a("");
        private ibq31t qboeLogin = ibq31t.a("");
        private ibq31t qboeConnectionTicket = ibq31t.a("");
        /// <summary>
        /// Shared by all instances and incremented by each NewMessageSetId call, so the last part
        /// of the ID differs between calls made in the same tick.
        /// </summary>
        private static int messageSetCounter = 0;
        /// <summary>
        /// Created in the constructor with the same owner as the base. It carries out the send on
        /// all three routes, and its h() is called when ar receives interrupt.
        /// </summary>
        private ibq31n connector;
        private ibq31t applicationName;
        private ibq31t applicationId;
        private ibq31t companyFile;
        private ibq31t remoteUrl;
        private ibq31t remoteUser;
        private ibq31t remotePassword;
        /// <summary>
        /// Set to 1, 2 or 3 by c(bool) from QBConnectionMode (singleusermode, multiusermode,
        /// dontcare). It starts at 3 and keeps its value when the field is missing or not one of
        /// those words.
        /// </summary>
        private int connectionMode;
        protected ibq31t lg;

        /// <summary>
        /// Picks the envelope prefix from h. On the online route a version that does not pass
        /// aq("2.0") is first set to 2.0, which also changes h for every later call.
        /// </summary>
        private ibq31t XmlHeader()
        {
            // Writes h directly instead of calling aa, so an override of aa is not called for this
            // change. The bi() call here may also parse the connection string.
            if (bi() && !aq(ibq31t.a("2.0")))
            {
                h = ibq31t.a("2.0");
            }
            ibq31t header;
            if (h.c("1.0"))
            {
                header = qbxml10Header;
            }
            else if (h.c("1.1"))
            {
                header = qbxml11Header;
            }
            else if (h.c("2.0"))
            {
                header = qbxml20Header;
            }
            else if (h.c("CA2.0"))
            {
                header = qbxmlCA20Header;
            }
            else
            {
                // Labels without a fixed header get a processing instruction with h inserted as it
                // is; for example, h "3.0" gives <?qbxml version="3.0"?> followed by <QBXML>.
                header = ibq31t.a(ibq31t.a(ibq31t.a("<?xml version=\"1.0\" ?>\n<?qbxml version=\""), h), ibq31t.a("\"?>\n<QBXML>"));
            }
            return header;
        }

        /// <summary>
        ///   Returns true if the current QBXML version supports the version specified.
        /// </summary>
        public bool aq(ibq31t version)
        {
            // Example: with h "1.1", aq("2.0") is false; with h "CA2.0", aq("2.0") is true,
            // because for 2.0 only the labels 1.0 and 1.1 fail.
            return e(h, version);
        }

        /// <summary>
        /// True when any of the preliminary session ticket, the connection ticket or the final
        /// session ticket holds a value, which makes c(request, type) take the online route.
        /// </summary>
        public bool bi()
        {
            // If the parse fails, the method returns false instead of passing the exception on, so
            // XmlHeader and OpeningTags never throw from this check.
            if (!connectionParsed)
            {
                try
                {
                    c(false);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return !ab.c("") || !qboeConnectionTicket.c("") || !ac.c("");
        }

        /// <summary>
        /// Decides support from substrings of current. An empty requirement always passes; 2.0
        /// fails only for exactly 1.0 or 1.1; 2.1 fails when current contains "1." or "2.0"; 3.0
        /// fails when it contains "1." or "2."; any other requirement fails.
        /// </summary>
        public static bool e(ibq31t current, ibq31t required)
        {
            bool supported;
            if (required.c(""))
            {
                supported = true;
            }
            else if (required.c("2.0"))
            {
                supported = !current.c("1.0") && !current.c("1.1");
            }
            else if (required.c("2.1"))
            {
                // Example: "CA2.0" contains "2.0", so it supports 2.0 but not 2.1.
                supported = current.f("1.") == -1 && current.f("2.0") == -1;
            }
            else if (required.c("3.0"))
            {
                supported = current.f("1.") == -1 && current.f("2.") == -1;
            }
            else
            {
                supported = false;
            }
            return supported;
        }

        /// <summary>
        ///   Prepares the start of an XML request for processing by QuickBooks.
        /// </summary>
        protected internal ibq31t be()
        {
            ibq31t request = XmlHeader();
            // If XmlHeader's bi() call hit a parse error, that error was caught and
            // connectionParsed is still false. This second parse then lets the same error reach
            // the caller.
            if (!connectionParsed)
            {
                c(false);
            }
            // The SignonTicketRq is added only when the final session ticket ac holds a value, so
            // BuildSessionSignon's empty-ticket check never fires from here.
            if (!ac.c(""))
            {
                request = ibq31t.a(request, BuildSessionSignon());
            }
            request = ibq31t.a(request, OpeningTags());
            return request;
        }

        /// <summary>
        ///   Returns the closing tags of an XMLMsgsRq.
        /// </summary>
        protected internal ibq31t bl()
        {
            return closingTags;
        }

        /// <summary>
        /// Set through d or the DebugTrace setting in m, and read back by bf.
        /// </summary>
        private bool debugTrace = false;

        public void d(bool value)
        {
            debugTrace = value;
        }

        public bool bf()
        {
            return debugTrace;
        }

        /// <summary>
        /// Defaults to true; set through e(bool) or the EnforceMaxLength setting in m, and read
        /// back by bn.
        /// </summary>
        private bool enforceMaxLength = true;

        public void e(bool value)
        {
            enforceMaxLength = value;
        }

        public bool bn()
        {
            return enforceMaxLength;
        }

        public void at(ibq31t value)
        {
        }

        /// <summary>
        /// Version label used for headers and support checks. It starts at 1.1 and changes through
        /// aa, through QBXMLVersion on each parse, through XmlHeader on the online route, and
        /// through bo.
        /// </summary>
        public ibq31t h = ibq31t.a("1.1");

        /// <summary>
        /// Reads the whole certificate file into x, with the buffer sized from certificateFile.c()
        /// before the read.
        /// </summary>
        protected internal void ap(ibq31t path)
        {
            try
            {
                ibq31r certificateFile = new ibq31r(ibq31t.a(path));
                x = new byte[certificateFile.c()];
                certificateFile.b(x, 0, x.Length);
                certificateFile.e();
            }
            catch (IOException)
            {
                // x is reset to null so no partly loaded bytes stay in use, and the failure is
                // reported as code 181.
                x = null;
                throw new ibq31ej(181, ibq31t.a("Could not open certificate file."));
            }
        }

        /// <summary>
        ///   Gets a certain field from the connection data.
        /// </summary>
        /// <remarks>
        ///   The return string is empty if the field cannot be found.
        /// </remarks>
        private ibq31t GetField(ibq31t text, ibq31t name)
        {
            // The lookbehind rejects a match preceded by a word character, so "User" is not found
            // inside "RemoteUser". The match is case-sensitive because no regex options are
            // passed, and name is inserted into the pattern unescaped.
            System.Text.RegularExpressions.Match key = System.Text.RegularExpressions.Regex.Match(text.e(), "(?<!\\w)" + name.e() + "\\s*=");
            int index = key.Success ? key.Index : -1;
            int start, end;
            ibq31t value, result;
            if (index == -1)
            {
                result = ibq31t.a("");
            }
            else
            {
                // The value runs from the first double quote after the name to the next one.
                // Example: in ` Timeout="30" User="a"`, the name Timeout gives "30".
                start = text.a('"', index + name.d());
                end = text.a('"', start + 1);
                value = ibq31t.a(text.a(start + 1, end));
                // A trailing CRLF inside the quotes is removed, so a value that ends a line yields
                // the same text.
                if (value.b("\r\n"))
                {
                    value = ibq31t.a(value.a(0, value.d() - 2));
                }
                result = value;
            }
            return result;
        }

        /// <summary>
        ///   Given a field name and value will add the field to the connection data. If the field exists, it is replaced with the new value.
        /// </summary>
        private void SetField(ibq31t name, ibq31t value)
        {
            // Removing first keeps only one pair per name. The new pair goes at the end with a
            // leading space, and RemoveField clears connectionParsed, so the next use reparses.
            RemoveField(name);
            connectionString = ibq31t.a(connectionString, ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(" "), name), ibq31t.a("=\"")), value), ibq31t.a("\"")));
        }

        /// <summary>
        ///   Gets an integer field from the connection data.
        /// </summary>
        /// <remarks>The return integer is 0 if the field is not found or is not a number.</remarks>
        private int GetIntField(ibq31t text, ibq31t name)
        {
            // Any parse failure, including overflow, gives 0; for example Timeout="abc" and
            // Timeout="99999999999" both give 0, as does a missing field.
            int number = 0;
            ibq31t value = GetField(text, name);
            if (!value.c(""))
            {
                try
                {
                    // int.Parse follows the current culture and accepts leading and trailing
                    // whitespace.
                    number = int.Parse(ibq31t.a(value));
                }
                catch (Exception)
                {
                    number = 0;
                }
            }
            return number;
        }

        /// <summary>
        ///   Given the current connection string, fills the connection data member variables (i.e. this function parses the string into its parts).
        /// </summary>
        /// <remarks>
        ///   If the data in the connection string is invalid, an error is thrown.
        /// </remarks>
        public void c(bool flag)
        {
            try
            {
                applicationName = GetField(connectionString, ibq31t.a("ApplicationName"));
                if (applicationName.c(""))
                {
                    applicationName = ibq31t.a("Unnamed Application");
                }
                applicationId = GetField(connectionString, ibq31t.a("ApplicationId"));
                companyFile = GetField(connectionString, ibq31t.a("CompanyFile"));
                remoteUrl = GetField(connectionString, ibq31t.a("URL"));
                remoteUser = GetField(connectionString, ibq31t.a("User"));
                remotePassword = GetField(connectionString, ibq31t.a("Password"));
                // The Timeout value goes into base.c, and only the remote route passes it to the
                // connector.
                base.c = GetIntField(connectionString, ibq31t.a("Timeout"));
                o = GetIntField(connectionString, ibq31t.a("DelayAfterClose"));
                ab = GetField(connectionString, ibq31t.a("QBOESessionTicket"));
                ac = GetField(connectionString, ibq31t.a("QBOEFinalSessionTicket"));
                qboeConnectionTicket = GetField(connectionString, ibq31t.a("QBOEConnectionTicket"));
                qboeLogin = GetField(connectionString, ibq31t.a("QBOELogin"));
                ibq31t version = GetField(connectionString, ibq31t.a("QBXMLVersion"));
                if (!version.c(""))
                {
                    aa(version);
                }
                ibq31t mode = ibq31t.a(GetField(connectionString, ibq31t.a("QBConnectionMode")).e());
                if (mode.c("dontcare"))
                {
                    ah(3);
                }
                else if (mode.c("singleusermode"))
                {
                    ah(1);
                }
                else if (mode.c("multiusermode"))
                {
                    ah(2);
                }
                connectionParsed = true;
            }
            catch (Exception ex)
            {
                // ibq31dt errors pass through unchanged, leaving any fields already read in place.
                // Any other exception resets the main fields and raises code 110.
                if (ex is ibq31dt)
                {
                    throw;
                }
                // connectionParsed stays false on this path, so the next caller tries the parse
                // again.
                applicationName = ibq31t.a("Unnamed Application");
                applicationId = ibq31t.a("");
                companyFile = ibq31t.a("");
                remoteUrl = ibq31t.a("");
                o = 0;
                throw new ibq31ej(110, ibq31t.a("Invalid value for QBConnectionString."));
            }
        }

        private void RemoveConnectionTicket()
        {
            RemoveField(ibq31t.a("QBConnectionTicket"));
        }

        /// <summary>
        ///   Removes the given field (and its value!) from the connection data.
        /// </summary>
        /// <remarks>
        ///   If the field does not exist, no error is returned.
        /// </remarks>
        private void RemoveField(ibq31t name)
        {
            connectionParsed = false;
            ibq31t remaining;
            int fieldIndex = connectionString.f(ibq31t.a(name));
            if (fieldIndex != -1)
            {
                try
                {
                    int singleQuote = connectionString.a("'", fieldIndex);
                    int doubleQuote = connectionString.a("\"", fieldIndex);
                    if (singleQuote != -1 && (doubleQuote == -1 || singleQuote < doubleQuote))
                    {
                        int closingQuote = connectionString.a("'", singleQuote + 1);
                        // Example: in ` A="1" B="2"`, removing A keeps the leading space and joins
                        // it to ` B="2"`, giving two spaces before B.
                        remaining = ibq31t.a(connectionString.a(0, fieldIndex));
                        if (closingQuote < connectionString.d())
                        {
                            remaining = ibq31t.a(remaining, ibq31t.a(connectionString.a(closingQuote + 1)));
                        }
                        connectionString = remaining;
                    }
                    else if (doubleQuote != -1)
                    {
                        int closingQuote = connectionString.a("\"", doubleQuote + 1);
                        remaining = ibq31t.a(connectionString.a(0, fieldIndex));
                        if (closingQuote < connectionString.d())
                        {
                            remaining = ibq31t.a(remaining, ibq31t.a(connectionString.a(closingQuote + 1)));
                        }
                        connectionString = remaining;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        ///   Replaces the current QuickBooks connection string.
        /// </summary>
        /// <remarks>
        ///   Single-quoted values are stored double-quoted. The value "interrupt" interrupts the current communication instead.
        /// </remarks>
        public void ar(ibq31t newString)
        {
            connectionParsed = false;
            // The ticket rules apply only when the new string differs from the current one. A new
            // string with QBConnectionTicket is refused with 871, and an existing ticket first
            // goes through br.
            if (!newString.c(ibq31t.a(connectionString)))
            {
                if (newString.f("QBConnectionTicket") != -1)
                {
                    throw new ibq31ej(871, ibq31t.a("You may not set QBConnectionTicket. This value is readonly."));
                }
                if (connectionString.f("QBConnectionTicket") != -1)
                {
                    br();
                }
            }
            // The literal interrupt stops the connector and renews the message set ID without
            // changing the stored string.
            if (newString.c("interrupt"))
            {
                connector.h();
                bq();
            }
            else
            {
                ibq31a builder = new ibq31a();
                int quoteState = 0;
                for (int index = 0; index < newString.d(); index++)
                {
                    char current = newString.b(index);
                    switch (current)
                    {
                    case '\'':
                        switch (quoteState)
                        {
                        case 0:
                            builder.a('"');
                            quoteState = 1;
                            break;
                        case 1:
                            // A closing quote is accepted only at the end or right before a space.
                            // Example: Name='it's' fails at the second quote because s follows it.
                            if (index == newString.d() - 1 || newString.b(index + 1) == ' ')
                            {
                                builder.a('"');
                                quoteState = 0;
                            }
                            else
                            {
                                throw new ibq31ej(110, ibq31t.a("Invalid value for QBConnectionString (single quotes are not allowed inside single-quoted values - use double quotes instead)."));
                            }
                            break;
                        // Quote state 2 makes a single quote ordinary text inside a double-quoted
                        // value.
                        default:
                            builder.a(newString.b(index));
                            break;
                        }
                        continue;
                    case '"':
                        switch (quoteState)
                        {
                        case 0:
                            builder.a('"');
                            quoteState = 2;
                            break;
                        case 2:
                            if (index == newString.d() - 1 || newString.b(index + 1) == ' ')
                            {
                                builder.a('"');
                                quoteState = 0;
                            }
                            else
                            {
                                throw new ibq31ej(110, ibq31t.a("Invalid value for QBConnectionString (double quotes are not allowed inside double-quoted values - use single quotes instead)."));
                            }
                            break;
                        // A double quote inside a single-quoted value is copied as it is.
                        case 1:
                        default:
                            builder.a(newString.b(index));
                            break;
                        }
                        continue;
                    }
                    // All other characters, spaces included, are copied as they are. Example:
                    // User='bob' Password="x'y" becomes User="bob" Password="x'y".
                    builder.a(newString.b(index));
                }
                connectionString = builder.b();
            }
        }

        /// <summary>
        ///   Returns the current connection string.
        /// </summary>
        public ibq31t bp()
        {
            return connectionString;
        }

        public ibq31t bm()
        {
            return h;
        }

        /// <summary>
        /// Overridable. c(bool) calls it for every non-empty QBXMLVersion, and bo calls it when
        /// raising the version to 3.0.
        /// </summary>
        public virtual void aa(ibq31t version)
        {
            h = version;
        }

        public void al(ibq31t messageSetId)
        {
            lg = messageSetId;
        }

        /// <summary>
        ///   Returns the internal MessageSetID for requests.
        /// </summary>
        public ibq31t bg()
        {
            return lg;
        }

        public int bh()
        {
            return connectionMode;
        }

        public void ah(int mode)
        {
            connectionMode = mode;
        }

        /// <summary>
        ///   Checks the status of the requests sent with the given message set id.
        /// </summary>
        public ibq31t an(ibq31t messageSetId)
        {
            // Uses XmlHeader directly rather than be(), so no session sign-on is included. The old
            // and new IDs are both messageSetId.
            ibq31t request = XmlHeader();
            request = ibq31t.a(request, ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<QBXMLMsgsRq oldMessageSetID = \""), messageSetId), ibq31t.a("\" newMessageSetID = \"")), messageSetId), ibq31t.a("\" onError=\"stopOnError\">")), bl()));
            // Errors from the send itself pass out unwrapped, because this call is outside the try
            // block.
            ibq31t response = c(request, 0);
            try
            {
                ibq31ak parser = new ibq31ak(null, null);
                parser.s();
                parser.d(true);
                parser.h(response);
                parser.j(ibq31t.a(""));
                // A reply whose root element has no content reports "Request not processed."
                // rather than an error.
                if (parser.q() == 0)
                {
                    return ibq31t.a("Request not processed.");
                }
                parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/[1]"));
                ibq31t statusText = ibq31t.a("");
                int index;
                // Scans the numbered entries the parser gives for the first response element and
                // keeps the last statusCode found. Without one, the result is "Request not
                // processed."
                for (index = 0; index < parser.m(); index++)
                {
                    if (parser.c(index + 1).c("statusCode"))
                    {
                        statusText = parser.b(index + 1);
                    }
                }
                if (statusText.c(""))
                {
                    return ibq31t.a("Request not processed.");
                }
                int statusCode;
                ibq31t statusMessage = ibq31t.a("");
                int messageIndex;
                try
                {
                    statusCode = int.Parse(ibq31t.a(statusText));
                    for (messageIndex = 0; messageIndex < parser.m(); messageIndex++)
                    {
                        if (parser.c(messageIndex + 1).c("statusMessage"))
                        {
                            statusMessage = ibq31af.c(parser.b(messageIndex + 1));
                        }
                    }
                }
                catch (Exception)
                {
                    throw new ibq31ej(901, ibq31t.a("Failed to parse status in CheckRequestStatus."));
                }
                // Status 1000 or above returns the mapped code, a colon and the message; lower
                // statuses return the empty value, meaning the set was processed.
                if (statusCode >= 1000)
                {
                    return ibq31t.a(ibq31t.a(ibq31ej.b(statusCode) + ": "), statusMessage);
                }
                return ibq31t.a("");
            }
            catch (ibq31dt ex)
            {
                // ibq31dt errors raised by the parser are wrapped as 901, with their text added to
                // the message.
                throw new ibq31ej(901, ibq31t.a(ibq31t.a("Error in CheckRequestStatus: "), ex.a()));
            }
        }

        /// <summary>
        /// Handles four setting names and passes the rest to the base. For sslacceptservercert, the
        /// branch where setting.a() is false stores the converted setting.f() in x and returns
        /// ibq31cj.d. The other branch returns x converted by ibq31b2.b.
        /// </summary>
        protected internal override ibq31t m(ibq31bq setting)
        {
            ibq31t result;
            if (setting.a(ibq31t.a("sslacceptservercert")))
            {
                if (!setting.a())
                {
                    x = ibq31b2.b(setting.f());
                    result = ibq31cj.d;
                }
                else
                {
                    result = ibq31b2.b(x);
                }
            }
            else if (setting.a(ibq31t.a("sslacceptservercertfile")))
            {
                if (!setting.a())
                {
                    // The file setting loads the certificate only when setting.a() is false, and
                    // it returns the empty value in both branches.
                    ap(setting.f());
                }
                result = ibq31t.a("");
            }
            else if (setting.a(ibq31t.a("DebugTrace")))
            {
                if (setting.a())
                {
                    result = ibq31t.a(bf() ? "True" : "False");
                }
                else
                {
                    d(setting.d());
                    result = ibq31cj.d;
                }
            }
            else if (setting.a(ibq31t.a("EnforceMaxLength")))
            {
                if (setting.a())
                {
                    result = ibq31t.a(bn() ? "True" : "False");
                }
                else
                {
                    e(setting.d());
                    result = ibq31cj.d;
                }
            }
            else
            {
                result = base.m(setting);
            }
            return result;
        }

        /// <summary>
        /// field.e() is compared with case-sensitive Equals against lowercase names, and any other
        /// name raises 401.
        /// </summary>
        public virtual void c(ibq31t field, ibq31t value)
        {
            if (field.e().Equals("qboeposturl"))
            {
                y = value;
            }
            else if (field.e().Equals("qboeloginurl"))
            {
                z = value;
            }
            else if (field.e().Equals("qboeabsoluteloginurl"))
            {
                lh = value;
            }
            else if (field.e().Equals("qbconnectionmode"))
            {
                // The mode value is not range-checked here. A later parse changes it again only
                // when the connection string has a recognised QBConnectionMode.
                ah(ibq31b2.c(value));
            }
            else
            {
                throw new ibq31ej(401, ibq31t.a(field, ibq31t.a(" may not be accessed by SetSpecialField")));
            }
        }

        /// <summary>
        /// Reads the three address fields that c(field, value) writes. qbconnectionmode can be set
        /// but not read here, so reading it raises 401.
        /// </summary>
        public virtual ibq31t ao(ibq31t field)
        {
            ibq31t value;
            if (field.e().Equals("qboeposturl"))
            {
                value = y;
            }
            else if (field.e().Equals("qboeloginurl"))
            {
                value = z;
            }
            else if (field.e().Equals("qboeabsoluteloginurl"))
            {
                value = lh;
            }
            else
            {
                throw new ibq31ej(401, ibq31t.a(field, ibq31t.a(" may not be accessed by GetSpecialField")));
            }
            return value;
        }

        /// <summary>
        /// Sends the fixed body "x" as request type 1. Because ibq31ej errors are assignable to
        /// ibq31dt, any of them, including busy code 732, gives an empty result.
        /// </summary>
        public ibq31t bd()
        {
            ibq31t response = ibq31t.a("");
            try
            {
                response = c(ibq31t.a("x"), 1);
            }
            catch (ibq31dt)
            {
                response = ibq31t.a("");
            }
            return response;
        }

        /// <summary>
        /// Sends the request, then renews the message set ID. If the send throws, bq is skipped and
        /// lg keeps its old value.
        /// </summary>
        protected internal ibq31t @as(ibq31t request)
        {
            ibq31t response = c(request, 0);
            bq();
            return response;
        }

        /// <summary>
        ///   Finds the QuickBooks error number in the response and throws the translated error.
        /// </summary>
        /// <remarks>
        ///   The error string has the form "Error: #", for example "Error: 3120".
        /// </remarks>
        private void CheckError(ibq31t response, int requestType)
        {
            // An empty response, or one not starting with "Error:", passes without a check.
            if (response.c(""))
            {
            }
            else if (response.a(0, 6).Equals("Error:"))
            {
                int errorCode;
                try
                {
                    // The number starts after "Error: "; for example "Error: 3120" gives 3120 for
                    // TranslateError. Text that is not an integer raises 777.
                    errorCode = int.Parse(response.a(7));
                }
                catch (Exception)
                {
                    throw new ibq31ej(777, ibq31t.a("parsing error"));
                }
                ibq31dt error = TranslateError(errorCode);
                throw error;
            }
        }

        /// <summary>
        ///   Opens the connection to QuickBooks, or signs on to QuickBooks Online.
        /// </summary>
        public void bo()
        {
            if (!bi())
            {
                c(ibq31t.a("."), 101);
            }
            else
            {
                if (ab.c(""))
                {
                    DesktopSignon();
                }
                else
                {
                    ObtainFinalSessionTicket();
                }
                // After online sign-on, a label containing none of CA, UK or OZ that does not pass
                // aq("3.0") is raised to 3.0. For example, "2.0" becomes "3.0" while "CA2.0" stays
                // as it is.
                if (bm().f("CA") == -1 && bm().f("UK") == -1 && bm().f("OZ") == -1 && !aq(ibq31t.a("3.0")))
                {
                    aa(ibq31t.a("3.0"));
                }
            }
        }

        /// <summary>
        ///   Forces disconnect from QuickBooks.
        /// </summary>
        public void br()
        {
            // Nothing is sent on the online route.
            if (bi())
            {
                return;
            }
            c(ibq31t.a("."), 102);
            // On the local route the QBConnectionTicket pair is removed after the send. If the
            // send throws, this step is skipped and the ticket stays.
            if (remoteUrl.c(""))
            {
                RemoveConnectionTicket();
            }
        }

        /// <summary>
        ///   Sends the request to QuickBooks and returns the response.
        /// </summary>
        protected internal ibq31t c(ibq31t request, int requestType)
        {
            if (busy)
            {
                throw new ibq31ej(732, ibq31t.a("Busy interacting with QuickBooks."));
            }
            ibq31t response = ibq31t.a("");
            try
            {
                // busy is set inside the try block, so it is cleared even when the parse or
                // CheckError throws.
                busy = true;
                // Reparses on every send, even when already parsed, so edits made through SetField
                // and ar always apply.
                c(false);
                if (bi())
                {
                    response = connector.a(request, y, this);
                }
                else if (remoteUrl.c(""))
                {
                    response = connector.a(request, requestType, applicationId, applicationName, companyFile, connectionMode, o, h, this);
                }
                else
                {
                    response = connector.a(request, requestType, remoteUrl, remoteUser, remotePassword, base.c, applicationId, applicationName, companyFile, connectionMode, o, h, x, this);
                }
                CheckError(response, requestType);
            }
            finally
            {
                busy = false;
            }
            return response;
        }

        /// <summary>
        /// Private and never changed in this class, so status 530 from a(int, text, row) always
        /// yields code 211.
        /// </summary>
        private bool dialogMessagesEnabled = false;

        /// <summary>
        /// Forwards the code and message to kw when one is set. With no listener, the 510 and 520
        /// warnings from a(int, text, row) are dropped.
        /// </summary>
        public void t(int code, ibq31t message)
        {
            if (kw != null)
            {
                kw.a(code, message);
            }
        }

        public void am(ibq31t message)
        {
            if (kw != null)
            {
                kw.a(message);
            }
        }

        /// <summary>
        /// Optional listener; while it is null, t and am do nothing.
        /// </summary>
        public ibq31v kw;

        /// <summary>
        ///   Returns the current date in the appropriate form to be included in the XML request.
        /// </summary>
        private ibq31t CurrentDate()
        {
            try
            {
                System.DateTime now;
                now = System.DateTime.Now;
                // Uses local time with a four-digit year and two-digit month and day separated by
                // dashes. Any failure is reported as code 999.
                return ibq31t.a(now.ToString("yyyy-MM-dd"));
            }
            catch (Exception)
            {
                throw new ibq31ej(999, ibq31t.a("Unable to create date string."));
            }
        }

        /// <summary>
        ///   Prepares the XML sign-on request for QBOE application authentication.
        /// </summary>
        private ibq31t BuildSessionSignon()
        {
            if (ac.c(""))
            {
                throw new ibq31ej(201, ibq31t.a("You have not connected to QuickBooks Online."));
            }
            if (applicationId.c(""))
            {
                throw new ibq31ej(201, ibq31t.a("Application ID not specified."));
            }
            ibq31t signon = ibq31t.a("");
            signon = ibq31t.a(signon, ibq31t.a("<SignonMsgsRq><SignonTicketRq>"));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<ClientDateTime>"), CurrentDate()), ibq31t.a("</ClientDateTime>")));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<SessionTicket>"), ac), ibq31t.a("</SessionTicket>")));
            signon = ibq31t.a(signon, ibq31t.a("<Language>English</Language>"));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<AppID>"), applicationId), ibq31t.a("</AppID>")));
            signon = ibq31t.a(signon, ibq31t.a("<AppVer>1.0</AppVer>"));
            signon = ibq31t.a(signon, ibq31t.a("</SignonTicketRq></SignonMsgsRq>"));
            return signon;
        }

        /// <summary>
        ///   Prepares the XML sign-on request for QBOE user authentication.
        /// </summary>
        private ibq31t BuildDesktopSignon()
        {
            if (applicationId.c(""))
            {
                throw new ibq31ej(201, ibq31t.a("Application ID not specified."));
            }
            if (qboeLogin.c(""))
            {
                throw new ibq31ej(201, ibq31t.a("QBOE login not specified."));
            }
            ibq31t signon = ibq31t.a("");
            signon = ibq31t.a(signon, ibq31t.a("<SignonMsgsRq><SignonDesktopRq>"));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<ClientDateTime>"), CurrentDate()), ibq31t.a("</ClientDateTime>")));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<ApplicationLogin>"), qboeLogin), ibq31t.a("</ApplicationLogin>")));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<ConnectionTicket>"), qboeConnectionTicket), ibq31t.a("</ConnectionTicket>")));
            signon = ibq31t.a(signon, ibq31t.a("<Language>English</Language>"));
            signon = ibq31t.a(signon, ibq31t.a(ibq31t.a(ibq31t.a("<AppID>"), applicationId), ibq31t.a("</AppID>")));
            signon = ibq31t.a(signon, ibq31t.a("<AppVer>1.0</AppVer>"));
            signon = ibq31t.a(signon, ibq31t.a("</SignonDesktopRq></SignonMsgsRq>"));
            return signon;
        }

        /// <summary>
        ///   Sends the desktop sign-on request to QuickBooks Online and stores the returned session ticket.
        /// </summary>
        private void DesktopSignon()
        {
            // Since bi() is true here, XmlHeader raises h to 2.0 if needed and the send posts to
            // y. The request has no message set, only the sign-on and a bare </QBXML>.
            ac = ibq31t.a("");
            ibq31t request = ibq31t.a(ibq31t.a(XmlHeader(), BuildDesktopSignon()), ibq31t.a("</QBXML>"));
            // Goes through @as, which also renews the message set ID after a successful send.
            ibq31t response = @as(request);
            ibq31dt error = null;
            ibq31af parser = new ibq31af();
            try
            {
                parser.s();
                parser.d(true);
                parser.h(response);
                // A status error from a(...) is kept and thrown after the try block. Any exception
                // inside the block, including parse failures, becomes code 901.
                error = a(parser, 0, ibq31t.a("/QBXML/SignonMsgsRs/SignonDesktopRs"));
                if (error == null)
                {
                    parser.j(ibq31t.a("/QBXML/SignonMsgsRs/SignonDesktopRs/SessionTicket"));
                    // The returned SessionTicket becomes ac and is written back as
                    // QBOEFinalSessionTicket, so later be() calls include a SignonTicketRq and
                    // later parses keep the ticket.
                    ac = parser.p();
                    SetField(ibq31t.a("QBOEFinalSessionTicket"), ac);
                }
            }
            catch (Exception)
            {
                throw new ibq31ej(901, ibq31t.a("Internal error in XML Parser (ParseForReturnedObject)"));
            }
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>
        ///   Submits the preliminary session ticket and connection ticket to QuickBooks Online.
        /// </summary>
        /// <remarks>
        ///   Stores the final session ticket if submitted correctly, and throws an exception otherwise.
        /// </remarks>
        private void ObtainFinalSessionTicket()
        {
            // Prerequisites are checked in order and each failure raises 651.
            if (ab.c(""))
            {
                throw new ibq31ej(651, ibq31t.a("You do not have a preliminary QBOE session ticket."));
            }
            if (qboeConnectionTicket.c(""))
            {
                throw new ibq31ej(651, ibq31t.a("You do not have a QBOE connection ticket."));
            }
            if (applicationId.c(""))
            {
                throw new ibq31ej(651, ibq31t.a("You have not specified your ApplicationID."));
            }
            ibq31dy.b(base.t);
            ibq31b8 http = new ibq31b8(new ibq31ef(), new object());
            ibq31t loginUrl = z;
            // The application ID and tickets are appended to z as they are. The whole address is
            // replaced when lh holds a value.
            loginUrl = ibq31t.a(loginUrl, ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("?serviceid=2004&appid="), applicationId), ibq31t.a("&conntkt=")), qboeConnectionTicket), ibq31t.a("&sessiontkt=")), ab));
            if (!lh.c(""))
            {
                loginUrl = lh;
            }
            http.a(0);
            http.u(loginUrl);
            byte[] responseBytes = http.v();
            ibq31t response = ibq31b2.b(responseBytes);
            // The reply needs at least four characters and must begin with "000"; the trimmed
            // remainder is the final ticket. For example, "000ABC\r\n" gives ac "ABC".
            if (response.d() < 4)
            {
                throw new ibq31ej(651, ibq31t.a("Unable to connect to QuickBooks Online. (Could not obtain final session ticket.)"));
            }
            ibq31t status = ibq31t.a(response.a(0, 3));
            if (!status.c("000"))
            {
                throw new ibq31ej(651, ibq31t.a("Unable to connect to QuickBooks Online. (Could not obtain final session ticket.)"));
            }
            ac = ibq31t.a(response.a(3).Trim());
            SetField(ibq31t.a("QBOEFinalSessionTicket"), ac);
        }

        /// <summary>
        ///   Parses the error code and error message from the XML response.
        /// </summary>
        /// <remarks>
        ///   Returns null if the response reports no error.
        /// </remarks>
        protected internal ibq31ej a(ibq31af parser, int row, ibq31t path)
        {
            try
            {
                parser.j(path);
                int statusCode = int.Parse(ibq31t.a(parser.b(1)));
                ibq31ej error = a(statusCode, ibq31t.a(ibq31t.a("QuickBooks Online login failed: "), ibq31af.c(parser.b(3))), row);
                if (error.b() == 0)
                {
                    return null;
                }
                return error;
            }
            catch (Exception)
            {
                throw new ibq31ej(901, ibq31t.a("Internal error in XML Parser (ParseForReturnedObject)"));
            }
        }

        /// <summary>
        ///   Returns the opening tags of an XMLMsgsRq.
        /// </summary>
        private ibq31t OpeningTags()
        {
            ibq31t tags;
            if (lg.c("") || bi())
            {
                tags = ibq31t.a("<QBXMLMsgsRq onError = \"stopOnError\">");
            }
            else
            {
                tags = ibq31t.a(ibq31t.a(ibq31t.a("<QBXMLMsgsRq newMessageSetID = \""), lg), ibq31t.a("\" onError=\"stopOnError\">"));
            }
            return tags;
        }

        /// <summary>
        ///   Renews the internal request MessageSetID if one is set.
        /// </summary>
        protected internal void bq()
        {
            if (!lg.c(""))
            {
                lg = NewMessageSetId();
            }
        }

        /// <summary>
        ///   Creates a unique ID for the MessageSetID.
        /// </summary>
        private ibq31t NewMessageSetId()
        {
            ibq31t id;
            object[] parts = new object[5];
            parts[0] = GetHashCode();
            parts[1] = "-";
            parts[2] = System.DateTime.Now.Ticks % 100000000L;
            parts[3] = "-";
            // The assignment yields the new counter value, so the first ID made in the process
            // ends in 1.
            parts[4] = messageSetCounter = messageSetCounter + 1;
            id = ibq31t.a(string.Concat(parts));
            return id;
        }

        /// <summary>
        ///   Generates an error object for the given QuickBooks status code; warnings are passed to the listener.
        /// </summary>
        protected internal ibq31ej a(int statusCode, ibq31t text, int row)
        {
            int errorCode;
            ibq31ej error;
            if (statusCode == 2020)
            {
                errorCode = ibq31ej.b(statusCode);
                error = new ibq31ej(errorCode, ibq31t.a("Session authentication required for this connection: you must specify QBOESessionTicket before connecting."));
            }
            else if (statusCode >= 1000)
            {
                errorCode = ibq31ej.b(statusCode);
                error = new ibq31ej(errorCode, text);
            }
            else
            {
                switch (statusCode)
                {
                case 500:
                    return new ibq31ej(702, text);
                case 510:
                    t(510, text);
                    break;
                case 520:
                    t(520, text);
                    break;
                case 530:
                    // Status 530 reaches the listener only on the online route with
                    // dialogMessagesEnabled set; otherwise it returns code 211.
                    if (bi() && dialogMessagesEnabled)
                    {
                        t(530, text);
                    }
                    else
                    {
                        return new ibq31ej(211);
                    }
                    break;
                default:
                    if (statusCode >= 500)
                    {
                        return new ibq31ej(999, ibq31t.a(ibq31t.a("Unrecognized QuickBooks warning: " + statusCode + ": "), text));
                    }
                    break;
                }
                error = new ibq31ej(0);
            }
            return error;
        }

        /// <summary>
        ///   Translates the given QuickBooks error code into something useful.
        /// </summary>
        private ibq31ej TranslateError(int qbErrorCode)
        {
            int errorCode = 0;
            ibq31t message = ibq31t.a("");
            ibq31ej error;
            switch (qbErrorCode)
            {
            case 12345:
                errorCode = 880;
                message = ibq31t.a("Communication was manually interrupted.");
                break;
            case -2147220480:
                errorCode = 901;
                message = ibq31t.a("XML Generation Error.");
                break;
            case -2147220479:
                errorCode = 601;
                break;
            case -2147220477:
                errorCode = 602;
                break;
            case -2147220476:
                errorCode = 603;
                break;
            case -2147220475:
                errorCode = 604;
                message = ibq31t.a("The software to support QuickBooks interaction has not been installed on your system.");
                break;
            case -2147220474:
                errorCode = 605;
                message = ibq31t.a("Company file does not exist, or is of an incorrect version.");
                break;
            case -2147220473:
                errorCode = 604;
                message = ibq31t.a("The installation of QuickBooks is incomplete.");
                break;
            case -2147220472:
                errorCode = 606;
                break;
            case -2147220471:
                errorCode = 605;
                message = ibq31t.a("The version of QuickBooks currently running cannot work with the specified file.");
                break;
            case -2147220470:
                errorCode = 602;
                message = ibq31t.a("There is a different file open.");
                break;
            case -2147220464:
                errorCode = 607;
                break;
            case -2147220460:
                errorCode = 608;
                break;
            case -2147220459:
                errorCode = 609;
                break;
            case -2147220458:
                errorCode = 610;
                message = ibq31t.a("If QuickBooks is not running, a file must be specified.");
                break;
            case -2147220457:
                errorCode = 610;
                message = ibq31t.a("If no file is open in QuickBooks, a file must be specified.");
                break;
            case -2147220456:
                errorCode = 611;
                message = ibq31t.a("This application has not accessed this QuickBooks company data file before. The QuickBooks administrator must grant permission to access this file for the first time.");
                break;
            case -2147220455:
                errorCode = 611;
                message = ibq31t.a("The application's certificate is invalid.");
                break;
            case -2147220454:
                errorCode = 611;
                message = ibq31t.a("Access denied. This application does not have permission to access this QuickBooks company data file. The QuickBooks administrator may grant permission through the Integrated Application preferences.");
                break;
            case -2147220451:
                errorCode = 611;
                message = ibq31t.a("Automatic login access denied. If automatic login is required, the QuickBooks administrator may grant permission through the Integrated Application preferences.");
                break;
            case -2147220450:
                errorCode = 611;
                message = ibq31t.a("The application's certificate is expired. If you want to allow automatic access, log on to QuickBooks, try again, and click \"Allow Always\" when you are notified that the certificate has expired.");
                break;
            case -2147220445:
                errorCode = 751;
                message = ibq31t.a("This instance of QuickBooks does not support the requested QBXMLVersion.");
                break;
            case -2147220449:
                errorCode = 603;
                message = ibq31t.a("QuickBooks Basic does not support integrated applications.");
                break;
            case -2147220448:
                errorCode = 611;
                message = ibq31t.a("Access denied by the user.");
                break;
            case -2147220446:
                errorCode = 612;
                message = ibq31t.a("QuickBooks cannot be accessed at this time. Another application is interacting with QuickBooks and both cannot run simultaneously.");
                break;
            case -2147220452:
                errorCode = 820;
                message = ibq31t.a("A QuickBooks internal error has occurred. (Suggested workaround: Try setting DelayAfterClose in QBConnectionString.)");
                break;
            case -2147220468:
                errorCode = 821;
                message = ibq31t.a("An attempt was made to use a session that was not properly initiated.");
                break;
            case -2147220467:
                errorCode = 822;
                message = ibq31t.a("An attempt was made to use a connection that is invalid or was previously closed.");
                break;
            case -2147220465:
                errorCode = 821;
                message = ibq31t.a("An attempt was made to use a connection that was not properly initiated.");
                break;
            case -2147220466:
                errorCode = 823;
                message = ibq31t.a("Not enough memory.");
                break;
            case -2147220453:
                errorCode = 824;
                message = ibq31t.a("Unable to lock the necessary information to allow this application access to the company file. Try again later.");
                break;
            default:
                // Unlisted codes from -2147220480 to -2147220443 become 699 naming the code. -1,
                // -2, -3 and -4 get their own codes, and every other value gets 851.
                if (qbErrorCode >= -2147220480 && qbErrorCode <= -2147220443)
                {
                    errorCode = 699;
                    message = ibq31t.a("The connection to QuickBooks failed, due to an error of type " + qbErrorCode + ".");
                }
                else if (qbErrorCode == -2)
                {
                    errorCode = 850;
                    message = ibq31t.a("A required update to QuickBooks must be installed. Please download and run the latest QuickBooks update from Intuit, and try again.");
                }
                else if (qbErrorCode == -1)
                {
                    errorCode = 699;
                    message = ibq31t.a("The connection to QuickBooks failed for an unknown reason.");
                }
                else if (qbErrorCode == -4)
                {
                    errorCode = 881;
                    message = connector.zz;
                }
                else if (qbErrorCode == -3)
                {
                    errorCode = 851;
                    message = ibq31t.a("The Remote Connector was unable to communicate with QuickBooks on the remote machine. Please ensure that QuickBooks 2002 Pro or higher is installed on the remote machine, with all available updates.");
                }
                else
                {
                    errorCode = 851;
                    message = ibq31t.a("Unable to find the QuickBooks Request Processor on your system. Please make sure that QuickBooks 2002 Pro or higher is installed on your system.");
                }
                // Every default case gets the code from ibq31b2.a appended, plus connector.zz when
                // its d() is positive. Example: 7 with an empty zz gives 851 with "(Error: " +
                // ibq31b2.a(7) + ")." at the end.
                message = ibq31t.a(message, ibq31t.a(ibq31t.a(" (Error: "), ibq31b2.a(qbErrorCode)));
                if (connector.zz.d() > 0)
                {
                    message = ibq31t.a(message, ibq31t.a(ibq31t.a(" - "), connector.zz));
                }
                message = ibq31t.a(message, ibq31t.a(")."));
                break;
            }
            if (message.c(""))
            {
                error = new ibq31ej(errorCode);
            }
            else
            {
                error = new ibq31ej(errorCode, message);
            }
            return error;
        }

        /// <summary>
        /// Gives each connection field a value before any parse, with connectionMode 3 matching
        /// dontcare. The first message set ID is made here, so OpeningTags includes one until al
        /// clears it.
        /// </summary>
        public ibq31s(object owner) : base(owner)
        {
            applicationName = ibq31t.a("Unnamed Application");
            applicationId = ibq31t.a("");
            companyFile = ibq31t.a("");
            remoteUrl = ibq31t.a("");
            remoteUser = ibq31t.a("");
            remotePassword = ibq31t.a("");
            this.lg = this.NewMessageSetId();
            connectionMode = 3;
            connector = new ibq31n(owner);
        }
    }
}
