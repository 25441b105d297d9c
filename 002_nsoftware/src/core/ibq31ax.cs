using System;
using System.Drawing;
using System.Windows.Forms;

namespace nsoftware.core
{
	/// <summary>
	/// The About dialog of the components: shows the text ibq31dy gives (product, component and
	/// licence state) with an OK button.
	/// </summary>
	internal class ibq31ax : Form
	{
		internal ibq31ax(string text)
		{
			Text = "About";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(420, 200);

			TextBox message = new TextBox();
			message.Multiline = true;
			message.ReadOnly = true;
			message.BorderStyle = BorderStyle.None;
			message.BackColor = SystemColors.Control;
			message.Text = text ?? "";
			message.SetBounds(12, 12, 396, 140);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(333, 164, 75, 25);

			Controls.Add(message);
			Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = ok;
		}
	}
}
