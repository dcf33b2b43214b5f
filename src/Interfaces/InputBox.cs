/*
 * A small modal prompt: the prompt text above a text box that starts with a default value, and
 * OK and Cancel buttons. Create builds it, ShowDialog shows it, and ValueAsstring is the text box
 * content as typed. canceled is set before the FormClosing event is raised, so a FormClosing
 * handler can tell an OK close (canceled false) from Cancel or the window's close box (true).
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Interfaces
{
	public class InputBox : Form
	{
		/// <summary>
		/// True unless the box is being closed with OK.
		/// </summary>
		public bool canceled = true;

		private readonly Label labelPrompt;
		private readonly TextBox textBoxValue;
		private readonly Button buttonOk;
		private readonly Button buttonCancel;

		public static InputBox Create(string prompt, string title, string defaultValue)
		{
			return new InputBox(prompt, title, defaultValue);
		}

		private InputBox(string prompt, string title, string defaultValue)
		{
			labelPrompt = new Label
			{
				AutoSize = true,
				MaximumSize = new Size(360, 0),
				Location = new Point(12, 12),
				Text = prompt
			};
			textBoxValue = new TextBox
			{
				Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom,
				Location = new Point(12, 60),
				Size = new Size(360, 20),
				Text = defaultValue
			};
			buttonOk = new Button
			{
				Anchor = AnchorStyles.Right | AnchorStyles.Bottom,
				DialogResult = DialogResult.OK,
				Location = new Point(216, 92),
				Size = new Size(75, 23),
				Text = "&OK"
			};
			buttonCancel = new Button
			{
				Anchor = AnchorStyles.Right | AnchorStyles.Bottom,
				DialogResult = DialogResult.Cancel,
				Location = new Point(297, 92),
				Size = new Size(75, 23),
				Text = "&Abbrechen"
			};

			SuspendLayout();
			AcceptButton = buttonOk;
			CancelButton = buttonCancel;
			ClientSize = new Size(384, 127);
			Controls.Add(labelPrompt);
			Controls.Add(textBoxValue);
			Controls.Add(buttonOk);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = title;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// The text box content, untrimmed.
		/// </summary>
		public string ValueAsstring
		{
			get { return textBoxValue.Text; }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			canceled = DialogResult != DialogResult.OK;
			base.OnFormClosing(e);
		}
	}
}
