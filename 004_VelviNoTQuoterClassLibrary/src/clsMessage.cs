/*
 * Holds the parts of one e-mail message as a plain set of read-write properties: recipient, CC and
 * BCC names and addresses, sender, subject, body text, footer image and text, attachments, a web
 * site and two receipt flags. No property checks or changes its value, so each getter returns
 * exactly what was last set.
 */
namespace VelviNo.T_QuoterClassLibrary
{
    public class clsMessage
    {
        #region Property Data

        /// <summary>
        /// Every string starts empty rather than null, and both receipt flags start false, so a new
        /// instance can be read before anything is set.
        /// </summary>
        private string msRecipientName = "";
        private string msRecipientEMail = "";
        private string msCCEMail = "";
        private string msCCName = "";
        private string msBccEMail = "";
        private string msBccName = "";
        /// <summary>
        /// ReturnReceipt and ReadReceipt are separate flags; setting one leaves the other
        /// unchanged.
        /// </summary>
        private bool mbReturnReceipt = false;
        private bool mbReadReceipt = false;
        private string msSenderName = "";
        private string msSenderEMail = "";
        private string msSubject = "";
        private string msMailMessage = "";
        private string msFooterImagePath = "";
        private string msFooterText = "";
        private string msAttachments = "";
        private string msWebSite = "";

        #endregion
        #region Constructor

        /// <summary>
        /// The constructor does nothing; all defaults come from the field initializers.
        /// </summary>
        public clsMessage()
        { }

        #endregion
        #region Properties

        public string WebSite
        {
            get { return msWebSite; }
            set { msWebSite = value; }
        }
        public string FooterImagePath
        {
            get { return msFooterImagePath; }
            set { msFooterImagePath = value; }
        }
        public string FooterText
        {
            get { return msFooterText; }
            set { msFooterText = value; }
        }
        
        public string MailMessage
        {
            get { return msMailMessage; }
            set { msMailMessage = value; }
        }
        public string Subject
        {
            get { return msSubject; }
            set { msSubject = value; }
        }
        public bool ReadReceipt
        {
            get { return mbReadReceipt; }
            set { mbReadReceipt = value; }
        }
        public string RecipientEMail
        {
            get { return msRecipientEMail; }
            set { msRecipientEMail = value; }
        }
        public string RecipientName
        {
            get { return msRecipientName; }
            set { msRecipientName = value; }
        }
        public bool ReturnReceipt
        {
            get { return mbReturnReceipt; }
            set { mbReturnReceipt = value; }
        }
        public string SenderEMail
        {
            get { return msSenderEMail; }
            set { msSenderEMail = value; }
        }
        public string SenderName
        {
            get { return msSenderName; }
            set { msSenderName = value; }
        }
        /// <summary>
        /// Attachments is a single string, and this class puts no structure on it.
        /// </summary>
        public string Attachments
        {
            get { return msAttachments; }
            set { msAttachments = value; }
        }
        /// <summary>
        /// Name and address for CC and BCC are stored separately, and nothing here keeps a name
        /// paired with its address.
        /// </summary>
        public string BccEMail
        {
            get
            {
                return msBccEMail;
            }
            set
            {
                msBccEMail = value;
            }
        }
        public string BccName
        {
            get
            {
                return msBccName;
            }
            set
            {
                msBccName = value;
            }
        }
        public string CCName
        {
            get
            {
                return msCCName;
            }
            set
            {
                msCCName = value;
            }
        }
        public string CCEMail
        {
            get
            {
                return msCCEMail;
            }
            set
            {
                msCCEMail = value;
            }
        }

        #endregion
    }
}
