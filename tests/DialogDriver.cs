/*
 * Test helper, the one way the tests answer the modal windows a tested path opens, so that no test
 * blocks under xvfb. A WinForms timer (it ticks inside modal loops too) looks at the open windows:
 * a MessageBox is answered Yes or OK (YesNo sets the answer to a Yes/No box) and its text kept in
 * Messages; an InputBox gets the next queued value and OK, a file dialog (Mono's) the next queued
 * value as its file name and Open (both Cancel when the queue is empty; Listed keeps the files a
 * file dialog listed when it got its last value); a window of a type given
 * to On<T> gets its action each time it shows, posted to its own message loop.
 * After 30 s every open window is cancelled, so a wrong path ends the test instead of hanging it;
 * Dispose then throws, as it does when an action threw.
 *
 *   using (var ui = new DialogDriver().Input("12500").On<SelectBox>(f => ...)) { ...click... }
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;

namespace ObleZo.Tests
{
	internal sealed class DialogDriver : IDisposable
	{
		private readonly Timer timer = new Timer { Interval = 50 };
		private readonly Queue<string> inputs = new Queue<string>();
		private readonly Dictionary<Type, Action<Form>> actions = new Dictionary<Type, Action<Form>>();
		private readonly HashSet<Form> done = new HashSet<Form>();
		private readonly DateTime started = DateTime.Now;
		private Exception error;

		public DialogDriver()
		{
			timer.Tick += Tick;
			timer.Start();
			// Under Mono, for a while after a main window was shown and closed, a message box ends at
			// once (Cancel); throwaway boxes wait until one really shows.
			for (int i = 0; i < 20 && Messages.Count == 0; i++)
			{
				MessageBox.Show(string.Empty);
			}
			Messages.Clear();
		}

		/// <summary>The texts of the MessageBoxes shown so far.</summary>
		public List<string> Messages { get; } = new List<string>();

		/// <summary>The files the last file dialog listed when it got its last value.</summary>
		public List<string> Listed { get; } = new List<string>();

		/// <summary>The answer to a Yes/No box (default Yes).</summary>
		public DialogResult YesNo { get; set; } = DialogResult.Yes;

		public int PendingInputs
		{
			get { return inputs.Count; }
		}

		/// <summary>Values for the next InputBoxes, in order.</summary>
		public DialogDriver Input(params string[] values)
		{
			foreach (string value in values)
			{
				inputs.Enqueue(value);
			}
			return this;
		}

		/// <summary>Runs the action each time a window of type T shows.</summary>
		public DialogDriver On<T>(Action<T> action) where T : Form
		{
			actions[typeof(T)] = f => action((T)f);
			return this;
		}

		private void Tick(object sender, EventArgs e)
		{
			List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
			done.RemoveWhere(f => !open.Contains(f));
			if ((DateTime.Now - started).TotalSeconds > 30)
			{
				error = error ?? new TimeoutException("Still open: " + string.Join(", ", open.Select(f => f.GetType().Name)));
				open.ForEach(f => f.DialogResult = DialogResult.Cancel);
				return;
			}
			Form box = open.FirstOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox));
			if (box != null)
			{
				Type t = box.GetType();
				Messages.Add((string)t.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
				var buttons = (MessageBoxButtons)t.GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
				box.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? YesNo : DialogResult.OK;
				return;
			}
			InputBox input = open.OfType<InputBox>().FirstOrDefault();
			if (input != null)
			{
				if (inputs.Count > 0)
				{
					input.Controls.OfType<TextBox>().Single().Text = inputs.Dequeue();
					input.DialogResult = DialogResult.OK;
				}
				else
				{
					input.DialogResult = DialogResult.Cancel;
				}
				return;
			}
			Form datei = open.FirstOrDefault(f => f.GetType().DeclaringType == typeof(CommonDialog));
			if (datei != null)
			{
				if (inputs.Count > 0)
				{
					Listed.Clear();
					Listed.AddRange(Descendants(datei).OfType<ListView>().SelectMany(v => v.Items.Cast<ListViewItem>()).Select(i => i.Text));
					datei.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = inputs.Dequeue();
					((Button)datei.AcceptButton).PerformClick();
				}
				else
				{
					datei.DialogResult = DialogResult.Cancel;
				}
				return;
			}
			foreach (Form form in open.Where(f => actions.ContainsKey(f.GetType()) && !done.Contains(f)))
			{
				done.Add(form);
				Action<Form> action = actions[form.GetType()];
				form.BeginInvoke((MethodInvoker)(() =>
				{
					try
					{
						action(form);
					}
					catch (Exception ex)
					{
						error = error ?? ex;
						form.DialogResult = DialogResult.Cancel;
					}
				}));
				return;
			}
		}

		private static IEnumerable<Control> Descendants(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
			if (error != null)
			{
				throw new InvalidOperationException("Dialog driver: " + error.Message, error);
			}
		}
	}
}
