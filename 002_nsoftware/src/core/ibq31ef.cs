namespace nsoftware.core
{
    using nsoftware.core.j2cs;

    /// <summary>
    ///   Default events of the HTTP client ibq31b8: a caller that wants none of them passes this.
    ///   Redirects are followed; the server certificate is judged by System.Net.
    /// </summary>
    internal class ibq31ef : IHttpEvents
    {
        public void OnConnected(int statusCode, ibq31t description) { }

        public void OnLog(ibq31t source, int level, ibq31t message) { }

        public void OnDisconnected(int statusCode, ibq31t description) { }

        public void OnStartTransfer(int direction) { }

        public void OnError(int errorCode, ibq31t description) { }

        public void OnHeader(ibq31t field, ibq31t value) { }

        public void OnRedirect(ibq31t location, bool[] accept)
        {
            accept[0] = true;
        }

        public void OnServerAuthentication(ibq31t certificate, ibq31t subject, ibq31t issuer, ibq31t status, ibq31t details, bool[] accepted) { }

        public void OnEndTransfer(int direction) { }

        public void OnTrace(ibq31t source, int level, ibq31t message) { }

        public void OnTransfer(int direction, long bytesTransferred, byte[] text) { }
    }
}
