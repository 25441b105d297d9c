/*
 * Shows and edits the outgoing mail settings. The constructor copies each registry value under the
 * company and program key into the controls, and OK writes every field back before closing with
 * DialogResult.OK. The password is kept only in the form CommonUtilities.Encrypt gives, and is
 * decrypted for display. Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelviNo.T_QuoterClassLibrary
{
    /// <summary>
    /// Lets the user set the outgoing mail server and its login, kept in the registry values
    /// that clsEMail reads: SMTPServer, SecureEmail, SecurePassword (encrypted) and
    /// UseSecureAuthentication ("true"/"false"). OK saves them; Cancel leaves them.
    /// </summary>
    public class frmSMTPServer : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblSMTPServer;
        private System.Windows.Forms.TextBox txtSMTPServer;
        private System.Windows.Forms.CheckBox chkUseSecureAuthentication;
        private System.Windows.Forms.Label lblSecureEmail;
        private System.Windows.Forms.TextBox txtSecureEmail;
        private System.Windows.Forms.Label lblSecurePassword;
        private System.Windows.Forms.TextBox txtSecurePassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public frmSMTPServer(string sTitleCaption)
        {
            InitializeComponent();
            this.Text = CommonUtilities.ProgramName + " - Outgoing Mail Server";
            this.lblCaption.Text = sTitleCaption;
            txtSMTPServer.Text = GetSetting("SMTPServer");
            txtSecureEmail.Text = GetSetting("SecureEmail");
            txtSecurePassword.Text = CommonUtilities.Decrypt(GetSetting("SecurePassword"));
            chkUseSecureAuthentication.Checked = CommonUtilities.cBool(GetSetting("UseSecureAuthentication"));
            // This call is needed because assigning Checked above raises CheckedChanged only when
            // the value changes; when it stays false, the login boxes would otherwise remain
            // enabled.
            EnableLogin();
        }

        private string GetSetting(string sName)
        {
            return CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, sName);
        }

        private void SaveSetting(string sName, string sValue)
        {
            CommonUtilities.SaveReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, sName, sValue);
        }

        private void EnableLogin()
        {
            txtSecureEmail.Enabled = chkUseSecureAuthentication.Checked;
            txtSecurePassword.Enabled = chkUseSecureAuthentication.Checked;
        }

        private void chkUseSecureAuthentication_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableLogin();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The user name and password are saved even when authentication is off and their boxes
            // are disabled, so turning it back on later brings them back.
            SaveSetting("SMTPServer", txtSMTPServer.Text.Trim());
            SaveSetting("SecureEmail", txtSecureEmail.Text.Trim());
            // The password is encrypted exactly as typed, without the Trim applied to the two text
            // values.
            SaveSetting("SecurePassword", CommonUtilities.Encrypt(txtSecurePassword.Text));
            SaveSetting("UseSecureAuthentication", chkUseSecureAuthentication.Checked ? "true" : "false");
            // Setting DialogResult lets a caller of ShowDialog tell a save from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblSMTPServer = new System.Windows.Forms.Label();
            this.txtSMTPServer = new System.Windows.Forms.TextBox();
            this.chkUseSecureAuthentication = new System.Windows.Forms.CheckBox();
            this.lblSecureEmail = new System.Windows.Forms.Label();
            this.txtSecureEmail = new System.Windows.Forms.TextBox();
            this.lblSecurePassword = new System.Windows.Forms.Label();
            this.txtSecurePassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(336, 32);
            this.lblSMTPServer.Location = new System.Drawing.Point(12, 52);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(120, 20);
            this.lblSMTPServer.Text = "SMTP Server:";
            this.txtSMTPServer.Location = new System.Drawing.Point(136, 50);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new System.Drawing.Size(212, 20);
            this.txtSMTPServer.TabIndex = 0;
            this.chkUseSecureAuthentication.Location = new System.Drawing.Point(12, 80);
            this.chkUseSecureAuthentication.Name = "chkUseSecureAuthentication";
            this.chkUseSecureAuthentication.Size = new System.Drawing.Size(336, 20);
            this.chkUseSecureAuthentication.TabIndex = 1;
            this.chkUseSecureAuthentication.Text = "My server requires authentication";
            this.chkUseSecureAuthentication.CheckedChanged += new System.EventHandler(this.chkUseSecureAuthentication_CheckedChanged);
            this.lblSecureEmail.Location = new System.Drawing.Point(12, 110);
            this.lblSecureEmail.Name = "lblSecureEmail";
            this.lblSecureEmail.Size = new System.Drawing.Size(120, 20);
            this.lblSecureEmail.Text = "User Name:";
            this.txtSecureEmail.Location = new System.Drawing.Point(136, 108);
            this.txtSecureEmail.Name = "txtSecureEmail";
            this.txtSecureEmail.Size = new System.Drawing.Size(212, 20);
            this.txtSecureEmail.TabIndex = 2;
            this.lblSecurePassword.Location = new System.Drawing.Point(12, 138);
            this.lblSecurePassword.Name = "lblSecurePassword";
            this.lblSecurePassword.Size = new System.Drawing.Size(120, 20);
            this.lblSecurePassword.Text = "Password:";
            this.txtSecurePassword.Location = new System.Drawing.Point(136, 136);
            this.txtSecurePassword.Name = "txtSecurePassword";
            this.txtSecurePassword.PasswordChar = '*';
            this.txtSecurePassword.Size = new System.Drawing.Size(212, 20);
            this.txtSecurePassword.TabIndex = 3;
            this.btnOK.Location = new System.Drawing.Point(192, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(273, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 208);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblCaption, this.lblSMTPServer, this.txtSMTPServer, this.chkUseSecureAuthentication,
                this.lblSecureEmail, this.txtSecureEmail, this.lblSecurePassword, this.txtSecurePassword,
                this.btnOK, this.btnCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmSMTPServer";
            this.ResumeLayout(false);
        }
    }
}
