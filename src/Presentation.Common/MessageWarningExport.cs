/*
 * The note shown before an export: the exported data count as sent to the factor afterwards. Its
 * direct child check box "checkBoxShowMessage" lets the user turn the note off; the caller reads
 * it after ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class MessageWarningExport : Form
	{
		public MessageWarningExport()
		{
			Label labelText = new Label();
			labelText.Location = new Point(12, 12);
			labelText.Size = new Size(360, 60);
			labelText.Text = "Die Daten werden jetzt exportiert. Nach dem Export gelten sie als an den Factor übertragen "
				+ "und werden beim nächsten Export nicht erneut angeboten.";

			CheckBox checkBoxShowMessage = new CheckBox();
			checkBoxShowMessage.AutoSize = true;
			checkBoxShowMessage.Location = new Point(12, 80);
			checkBoxShowMessage.Name = "checkBoxShowMessage";
			checkBoxShowMessage.Text = "Diese Meldung nicht mehr anzeigen";

			Button buttonOk = new Button();
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Location = new Point(297, 108);
			buttonOk.Size = new Size(75, 23);
			buttonOk.Text = "OK";

			AcceptButton = buttonOk;
			ClientSize = new Size(384, 143);
			Controls.Add(labelText);
			Controls.Add(checkBoxShowMessage);
			Controls.Add(buttonOk);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
