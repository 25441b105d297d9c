namespace nsoftware.core
{
    using nsoftware.core.j2cs;
    using System;
    using System.IO;
    using System.Net;

    /// <summary>
    ///   HTTP client on System.Net (plain http, or https through System.Net's own TLS): a(timeout),
    ///   u(url) fetches the URL with GET, v() gives the body that came back.
    /// </summary>
    internal class ibq31b8
    {
        private readonly IHttpEvents events;
        private int timeout;
        private byte[] body = new byte[0];

        public ibq31b8(ibq31ef events, object owner)
        {
            this.events = events;
        }

        /// <summary>
        ///   Sets the timeout in seconds; 0 waits as long as System.Net does.
        /// </summary>
        public void a(int seconds)
        {
            timeout = seconds;
        }

        public void u(ibq31t url)
        {
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(ibq31t.a(url));
            if (timeout > 0)
            {
                http.Timeout = timeout * 1000;
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)http.GetResponse())
                {
                    events.OnConnected((int)response.StatusCode, ibq31t.a(response.StatusDescription));
                    foreach (string field in response.Headers.AllKeys)
                    {
                        events.OnHeader(ibq31t.a(field), ibq31t.a(response.Headers[field]));
                    }
                    events.OnStartTransfer(1);
                    using (Stream stream = response.GetResponseStream())
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        stream.CopyTo(buffer);
                        body = buffer.ToArray();
                    }
                    events.OnTransfer(1, body.Length, body);
                    events.OnEndTransfer(1);
                }
            }
            catch (WebException e)
            {
                events.OnError(-1, ibq31t.a(e.Message));
                throw new ibq31ej(651, ibq31t.a(e.Message));
            }
        }

        public byte[] v()
        {
            return body;
        }
    }
}
