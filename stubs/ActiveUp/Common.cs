// Stand-in for ActiveUp.Mail.Common (the mail library clsEMail uses): the message, address, MIME part and
// SASL mechanism types with only the members clsEMail calls. The message is turned into a MimeKit message
// and sent through MailKit (see Smtp.cs).
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace ActiveUp.Mail.Common
{
    /// <summary>SASL mechanisms a message can authenticate with when sent through an SMTP server.</summary>
    public enum SaslMechanism
    {
        CramMd5,
        Login
    }

    /// <summary>An e-mail address with an optional display name.</summary>
    public class Address
    {
        internal string Email { get; private set; }
        internal string Name { get; private set; }

        public Address(string email) : this(email, "") { }

        public Address(string email, string name)
        {
            Email = email ?? "";
            Name = name ?? "";
        }

        internal MailboxAddress ToMailbox()
        {
            return new MailboxAddress(Name, Email);
        }
    }

    /// <summary>The To, Cc or Bcc addresses of a message.</summary>
    public class AddressCollection
    {
        internal readonly List<Address> Items = new List<Address>();

        public void Add(string email, string name)
        {
            Items.Add(new Address(email, name));
        }
    }

    /// <summary>A file to send with a message, as an attachment or as an embedded (inline) object.</summary>
    public class MimePart
    {
        internal string Path { get; private set; }

        /// <summary>The part's Content-ID in angle brackets, or "" when none was generated.</summary>
        public string ContentId { get; private set; }

        public MimePart(string path, bool generateContentId)
        {
            Path = path;
            ContentId = generateContentId ? "<" + MimeKit.Utils.MimeUtils.GenerateMessageId() + ">" : "";
        }
    }

    public class MimePartCollection
    {
        internal readonly List<MimePart> Items = new List<MimePart>();

        public void Add(MimePart part)
        {
            Items.Add(part);
        }
    }

    /// <summary>A body of a message (plain text or HTML).</summary>
    public class MessageBody
    {
        public string Text { get; set; } = "";
    }

    /// <summary>An outgoing e-mail message.</summary>
    public class Message
    {
        public string Subject { get; set; } = "";
        public Address From { get; set; }
        public AddressCollection To { get; } = new AddressCollection();
        public AddressCollection Cc { get; } = new AddressCollection();
        public AddressCollection Bcc { get; } = new AddressCollection();
        /// <summary>Address that asks the receiving server for a delivery receipt.</summary>
        public Address ReturnReceipt { get; set; }
        /// <summary>Address that asks the reader's program for a read receipt.</summary>
        public Address ConfirmRead { get; set; }
        public MessageBody BodyText { get; } = new MessageBody();
        public MessageBody BodyHtml { get; } = new MessageBody();
        public MimePartCollection Attachments { get; } = new MimePartCollection();
        public MimePartCollection EmbeddedObjects { get; } = new MimePartCollection();

        /// <summary>Send through the SMTP server at host (port 25) without authentication.</summary>
        public void Send(string host)
        {
            ActiveUp.Mail.Smtp.SmtpClient.SendThrough(this, host, null, null, null);
        }

        /// <summary>Send through the SMTP server at host (port 25), authenticating as user with the mechanism.</summary>
        public void Send(string host, string user, string password, SaslMechanism mechanism)
        {
            ActiveUp.Mail.Smtp.SmtpClient.SendThrough(this, host, user, password, mechanism);
        }

        /// <summary>All recipients: To, Cc and Bcc.</summary>
        internal IEnumerable<Address> Recipients()
        {
            foreach (Address a in To.Items) yield return a;
            foreach (Address a in Cc.Items) yield return a;
            foreach (Address a in Bcc.Items) yield return a;
        }

        /// <summary>The message as MIME (Bcc addresses are not written into the headers).</summary>
        internal MimeMessage ToMime()
        {
            MimeMessage mime = new MimeMessage();
            if (From != null) { mime.From.Add(From.ToMailbox()); }
            foreach (Address a in To.Items) { mime.To.Add(a.ToMailbox()); }
            foreach (Address a in Cc.Items) { mime.Cc.Add(a.ToMailbox()); }
            mime.Subject = Subject ?? "";
            if (ReturnReceipt != null) { mime.Headers.Add("Return-Receipt-To", ReturnReceipt.ToMailbox().ToString()); }
            if (ConfirmRead != null) { mime.Headers.Add(HeaderId.DispositionNotificationTo, ConfirmRead.ToMailbox().ToString()); }

            BodyBuilder builder = new BodyBuilder();
            if (BodyText.Text.Length > 0) { builder.TextBody = BodyText.Text; }
            if (BodyHtml.Text.Length > 0) { builder.HtmlBody = BodyHtml.Text; }
            foreach (MimePart part in EmbeddedObjects.Items)
            {
                MimeEntity linked = builder.LinkedResources.Add(part.Path);
                linked.ContentId = part.ContentId.Trim('<', '>');
            }
            foreach (MimePart part in Attachments.Items)
            {
                builder.Attachments.Add(part.Path, File.ReadAllBytes(part.Path));
            }
            mime.Body = builder.ToMessageBody();
            return mime;
        }
    }
}
