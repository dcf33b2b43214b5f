/*
 * Test helper: answers the modal windows a tested path opens, so the test does not block under xvfb.
 * A WinForms timer looks at the open windows: a MessageBox is closed (Yes or OK) and its text kept in
 * Messages; an InputBox gets the next queued value and OK (Cancel when the queue is empty); a window
 * of a type given to On<T> gets its action once, posted to its own message loop. After 30 s every
 * open window is cancelled, so a wrong path ends the test instead of hanging it; Dispose then
 * throws, as it does when an action threw.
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

		public DialogDriver()
		{
			timer.Tick += Tick;
			timer.Start();
		}

		/// <summary>The texts of the MessageBoxes shown so far.</summary>
		public List<string> Messages { get; } = new List<string>();

		private Exception error;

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

		/// <summary>Runs the action once on each window of type T that opens.</summary>
		public DialogDriver On<T>(Action<T> action) where T : Form
		{
			actions[typeof(T)] = f => action((T)f);
			return this;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		private void Tick(object sender, EventArgs e)
		{
			List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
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
				box.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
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
