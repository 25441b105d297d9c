// Stand-in for ActiveUp.Mail.Smtp (the mail library clsEMail uses): the SMTP client with only the members
// clsEMail calls. Sending is done by MailKit on port 25 (plain, AUTH CRAM-MD5 or LOGIN when asked); a direct
// send looks up each recipient domain's mail server (MX, else the domain's own address) with DnsClient.
// A server name that cannot be resolved fails with a message starting "No such host", which clsEMail checks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ActiveUp.Mail.Common;
using DnsClient;
using SecureSocketOptions = MailKit.Security.SecureSocketOptions;
using MimeKit;

namespace ActiveUp.Mail.Smtp
{
    public class SmtpClient
    {
        private const int SMTP_PORT = 25;

        public SmtpClient() { }

        /// <summary>Direct send: deliver to each recipient domain's own mail server.</summary>
        public static void Send(ActiveUp.Mail.Common.Message message)
        {
            MimeMessage mime = message.ToMime();
            MailboxAddress sender = message.From != null ? message.From.ToMailbox() : null;
            foreach (IGrouping<string, Address> domain in message.Recipients().GroupBy(a => DomainOf(a.Email), StringComparer.OrdinalIgnoreCase))
            {
                string host = MailServerOf(domain.Key);
                Deliver(mime, sender, domain.Select(a => a.ToMailbox()), host, null, null, null);
            }
        }

        internal static void SendThrough(ActiveUp.Mail.Common.Message message, string host, string user, string password, SaslMechanism? mechanism)
        {
            MailboxAddress sender = message.From != null ? message.From.ToMailbox() : null;
            Deliver(message.ToMime(), sender, message.Recipients().Select(a => a.ToMailbox()), host, user, password, mechanism);
        }

        private static void Deliver(MimeMessage mime, MailboxAddress sender, IEnumerable<MailboxAddress> recipients,
            string host, string user, string password, SaslMechanism? mechanism)
        {
            IPAddress[] addresses;
            try
            {
                // Resolved here only to report an unknown server the way clsEMail expects; MailKit
                // resolves it again and tries each address.
                addresses = Dns.GetHostAddresses(host);
            }
            catch (SocketException ex)
            {
                throw new Exception("No such host is known: " + host, ex);
            }
            if (addresses.Length == 0) { throw new Exception("No such host is known: " + host); }

            using (MailKit.Net.Smtp.SmtpClient client = new MailKit.Net.Smtp.SmtpClient())
            {
                client.Connect(host, SMTP_PORT, SecureSocketOptions.None);
                if (mechanism.HasValue)
                {
                    NetworkCredential credential = new NetworkCredential(user ?? "", password ?? "");
                    if (mechanism.Value == SaslMechanism.CramMd5)
                    {
                        client.Authenticate(new MailKit.Security.SaslMechanismCramMd5(credential));
                    }
                    else
                    {
                        client.Authenticate(new MailKit.Security.SaslMechanismLogin(credential));
                    }
                }
                client.Send(mime, sender, recipients);
                client.Disconnect(true);
            }
        }

        private static string DomainOf(string email)
        {
            int at = (email ?? "").LastIndexOf('@');
            return at < 0 ? "" : email.Substring(at + 1).Trim();
        }

        /// <summary>The mail server of a domain: its MX record with the lowest preference, else the domain itself.</summary>
        private static string MailServerOf(string domain)
        {
            if (domain.Length == 0) { throw new Exception("No such host is known: recipient address has no domain"); }
            try
            {
                LookupClient lookup = new LookupClient(new LookupClientOptions { Timeout = TimeSpan.FromSeconds(5), Retries = 1, UseCache = false });
                IDnsQueryResponse response = lookup.Query(domain, QueryType.MX);
                string exchange = response.Answers.MxRecords().OrderBy(mx => mx.Preference).Select(mx => mx.Exchange.Value.TrimEnd('.')).FirstOrDefault();
                if (!string.IsNullOrEmpty(exchange)) { return exchange; }
            }
            catch (Exception)
            {
                // No answer from the name servers: fall back to the domain's own address below.
            }
            return domain;
        }
    }
}
