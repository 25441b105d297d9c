/*
 * Sends one request to the accounting host and returns the response text. It uses HTTP POST for
 * the online gateway and the remote connector, or the COM request processor on the local machine.
 * Both HTTP routes share Post, which builds the HttpWebRequest and records it in current so that
 * h() can abort it from another thread. Post turns network and URL failures into an "Error: n"
 * text instead of throwing. zz is cleared at the start of each call, so it stays empty after a
 * success.
 */
namespace nsoftware.core
{
    using nsoftware.core.j2cs;
    using System;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Text;

    /// <summary>
    ///   Carries a request to the accounting host and returns its response text, over one of three
    ///   routes: the online edition (HTTP POST to the gateway URL), the remote connector (HTTP POST to
    ///   the URL of the connection string) or the local request processor (COM).
    /// </summary>
    /// <remarks>
    ///   Failures come back as "Error: n", which ibq31s translates; zz keeps the text of the last one.
    /// </remarks>
    internal class ibq31n
    {
        private const string requestProcessor = "QBXMLRP2.RequestProcessor";
        private readonly object owner;
        private volatile bool interrupted;
        private HttpWebRequest current;
        public ibq31t zz = ibq31t.a("");

        public ibq31n(object owner)
        {
            this.owner = owner;
        }

        /// <summary>
        ///   Interrupts the request that is running.
        /// </summary>
        public void h()
        {
            interrupted = true;
            // current is copied first because Post's finally sets it to null, so the null check
            // and Abort act on the same object. Abort makes the pending GetRequestStream or
            // GetResponse throw a WebException, which Post maps to "Error: 12345".
            HttpWebRequest running = current;
            if (running != null)
            {
                running.Abort();
            }
        }

        /// <summary>
        ///   Online edition: posts the request to the gateway URL.
        /// </summary>
        public ibq31t a(ibq31t request, ibq31t url, ibq31s session)
        {
            return Post(request, url, null, null, 0, null, session, null);
        }

        /// <summary>
        ///   Local request processor, reached through COM.
        /// </summary>
        public ibq31t a(ibq31t request, int requestType, ibq31t applicationId, ibq31t applicationName, ibq31t companyFile, int mode, int delayAfterClose, ibq31t version, ibq31s session)
        {
            ibq31dy.b(owner);
            zz = ibq31t.a("");
            Type processorType = null;
            try
            {
                processorType = Type.GetTypeFromProgID(requestProcessor);
            }
            catch (NotImplementedException)
            {
                // Mono has no COM registry: the processor counts as not registered
            }
            if (processorType == null)
            {
                zz = ibq31t.a("The request processor is not registered on this machine.");
                return ibq31t.a("Error: -2147221005");
            }
            try
            {
                session.am(ibq31t.a("Connecting to the local request processor."));
                object processor = Activator.CreateInstance(processorType);
                Call(processor, "OpenConnection2", ibq31t.a(applicationId), ibq31t.a(applicationName), 1);
                // BeginSession receives the connection mode lowered by one: 1 becomes 0, 2 becomes
                // 1, and 3 becomes 2.
                object ticket = Call(processor, "BeginSession", ibq31t.a(companyFile), mode == 3 ? 2 : mode - 1);
                try
                {
                    switch (requestType)
                    {
                        case 0:
                            return ibq31t.a((string)Call(processor, "ProcessRequest", ticket, ibq31t.a(request)));
                        case 1:
                            return ibq31t.a((string)Call(processor, "GetCurrentCompanyFileName", ticket));
                        default:
                            return ibq31t.a("");
                    }
                }
                finally
                {
                    // This runs after the return value is computed, so the session and connection
                    // close on every path out of the switch. Any other request type still opens
                    // and closes a session. Thread.Sleep treats delayAfterClose as milliseconds.
                    Call(processor, "EndSession", ticket);
                    Call(processor, "CloseConnection");
                    if (delayAfterClose > 0)
                    {
                        System.Threading.Thread.Sleep(delayAfterClose);
                    }
                }
            }
            catch (TargetInvocationException e)
            {
                // InvokeMember wraps what the COM method throws in a TargetInvocationException;
                // the inner exception supplies the message, and its HRESULT supplies the error
                // number. Exceptions of other types are not caught here.
                zz = ibq31t.a(e.InnerException.Message);
                return ibq31t.a("Error: " + System.Runtime.InteropServices.Marshal.GetHRForException(e.InnerException));
            }
        }

        private static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, target, arguments);
        }

        /// <summary>
        ///   Remote connector: posts the request and what describes it to the URL of the connection string.
        /// </summary>
        public ibq31t a(ibq31t request, int requestType, ibq31t url, ibq31t user, ibq31t password, int timeout, ibq31t applicationId, ibq31t applicationName, ibq31t companyFile, int mode, int delayAfterClose, ibq31t version, byte[] serverCertificate, ibq31s session)
        {
            WebHeaderCollection headers = new WebHeaderCollection();
            headers["X-Request-Type"] = requestType.ToString();
            headers["X-Application-Id"] = ibq31t.a(applicationId);
            headers["X-Application-Name"] = ibq31t.a(applicationName);
            headers["X-Company-File"] = ibq31t.a(companyFile);
            headers["X-Connection-Mode"] = mode.ToString();
            headers["X-Delay-After-Close"] = delayAfterClose.ToString();
            headers["X-QBXML-Version"] = ibq31t.a(version);
            return Post(request, url, user, password, timeout, headers, session, serverCertificate);
        }

        private ibq31t Post(ibq31t request, ibq31t url, ibq31t user, ibq31t password, int timeout, WebHeaderCollection headers, ibq31s session, byte[] serverCertificate)
        {
            ibq31dy.b(owner);
            zz = ibq31t.a("");
            interrupted = false;
            try
            {
                HttpWebRequest http = (HttpWebRequest)WebRequest.Create(ibq31t.a(url));
                http.Method = "POST";
                http.ContentType = "text/xml; charset=utf-8";
                if (headers != null)
                {
                    http.Headers.Add(headers);
                }
                // Basic authentication is added only for a non-empty user: "user:password" is
                // encoded as UTF-8, then as Base64.
                if (user != null && user.d() > 0)
                {
                    http.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ibq31t.a(user) + ":" + ibq31t.a(password)));
                }
                if (timeout > 0)
                {
                    // timeout is given in seconds and covers both the response wait and stream
                    // reads and writes, so 30 becomes 30000 ms. Zero or less keeps the
                    // HttpWebRequest defaults.
                    http.Timeout = timeout * 1000;
                    http.ReadWriteTimeout = timeout * 1000;
                }
                if (serverCertificate != null)
                {
                    // With a certificate given, the server is accepted only when its raw
                    // certificate bytes equal serverCertificate, and the chain errors are not
                    // consulted. Without one, the default System.Net validation applies.
                    http.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => Convert.ToBase64String(certificate.GetRawCertData()) == Convert.ToBase64String(serverCertificate);
                }
                current = http;
                // Catches an h() that ran before current was set, when there was not yet a request
                // to abort.
                if (interrupted)
                {
                    return ibq31t.a("Error: 12345");
                }
                session.am(ibq31t.a("Sending request to " + http.RequestUri.Host + "."));
                byte[] body = Encoding.UTF8.GetBytes(ibq31t.a(request));
                // ContentLength counts UTF-8 bytes, not characters; for example, "é" adds two.
                http.ContentLength = body.Length;
                using (Stream stream = http.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                // GetResponse throws a WebException for HTTP error statuses too, so those also end
                // in "Error: -4". The body is always decoded as UTF-8, whatever charset the
                // response declares.
                using (HttpWebResponse response = (HttpWebResponse)http.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    ibq31t text = ibq31t.a(reader.ReadToEnd());
                    session.am(ibq31t.a("Response received."));
                    return text;
                }
            }
            catch (WebException e)
            {
                // An abort from h() also surfaces as a WebException; only the interrupted flag
                // tells it apart from a network failure.
                if (interrupted)
                {
                    return ibq31t.a("Error: 12345");
                }
                zz = ibq31t.a(e.Message);
                return ibq31t.a("Error: -4");
            }
            catch (UriFormatException e)
            {
                zz = ibq31t.a(e.Message);
                return ibq31t.a("Error: -4");
            }
            finally
            {
                // Cleared on every exit, so a later h() finds no finished request to abort.
                current = null;
            }
        }
    }
}
