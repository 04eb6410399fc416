/*
 * Gives each test a fresh temp data folder and one simulated board through environment variables,
 * then restores the count and deletes the folder in Dispose. Helpers reach the form's private
 * fields and handlers by reflection. Run and Wait pump messages on the test thread, which lets the
 * closer timer record and dismiss every other open form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace usbtool.Tests
{
	/// <summary>
	/// Drives the real Form_main on the test thread: simulated boards and a fresh data folder
	/// for each test, private members through reflection, modal boxes closed as they open.
	/// </summary>
	public abstract class Ui : IDisposable
	{
		protected readonly string Dir = Path.Combine(Path.GetTempPath(), "dusb-" + Guid.NewGuid().ToString("N"));
		protected readonly List<string> Boxes = new List<string>();
		/// <summary>
		/// A Forms timer ticks only while messages are pumped, through Open, Close, Wait or a
		/// running Main loop.
		/// </summary>
		private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
		protected Form_main Form;

		protected Ui()
		{
			Directory.CreateDirectory(Dir);
			Environment.SetEnvironmentVariable("DUSB_DATA_PATH", Dir);
			Devices(1);
			closer.Tick += (s, e) => CloseBoxes();
			closer.Start();
		}

		protected static void Devices(int count) => Environment.SetEnvironmentVariable("DUSB_DEVICES", count.ToString());

		protected string Ini => Path.Combine(Dir, "Weldetra", "DirectUSB", "setting.ini");

		protected string NewFile(string name, int size, int seed = 1)
		{
			string path = Path.Combine(Dir, name);
			// Byte i is (i * seed + seed) cut to a byte, so seed 1 gives 1, 2, 3 and so on, and
			// byte 255 wraps to 0.
			File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * seed + seed)).ToArray());
			return path;
		}

		protected Form_main Open()
		{
			Form = new Form_main();
			Form.Show();
			Application.DoEvents();
			return Form;
		}

		protected void Close()
		{
			Form.Close();
			Application.DoEvents();
		}

		/// <summary>Message boxes from any thread: their caption and text are kept, then they close.</summary>
		private void CloseBoxes()
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form_main) && !(f is Form_Led)).ToArray())
			{
				string text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
				FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				// The lock guards Boxes, and the private msgbox_text field, when present, is used
				// instead of the joined control texts.
				lock (Boxes) Boxes.Add(box.Text + ": " + (field?.GetValue(box) ?? text));
				// Closing is queued onto the thread that owns the box.
				box.BeginInvoke(new Action(box.Close));
			}
		}

		protected T Get<T>(string name) => (T)typeof(Form_main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

		protected object Call(string name, params object[] args)
		{
			MethodInfo method = typeof(Form_main).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			// An event handler called with no arguments gets a null sender and EventArgs.Empty.
			if (method.GetParameters().Length == 2 && args.Length == 0)
			{
				args = new object[] { null, EventArgs.Empty };
			}
			return method.Invoke(Form, args);
		}

		protected string Text(string control) => Get<Control>(control).Text;

		protected void SetText(string control, string text) => Get<Control>(control).Text = text;

		protected string Status => Text("textBox_status");

		/// <summary>Pumps the UI until the job's button is enabled again and its state is final.</summary>
		protected int Run(string handler, string button)
		{
			Call(handler);
			Wait(() => Get<Button>(button).Enabled && (Form.GetState() == 1 || Form.GetState() == 2));
			// Waiting for thread_flow to end as well makes sure the job thread has finished before
			// the state is read.
			Wait(() => !Get<Thread>("thread_flow").IsAlive);
			return Form.GetState();
		}

		protected static void Wait(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// done is checked once more so that a timeout fails the test instead of returning
			// quietly.
			Assert.True(done(), "timed out");
		}

		public void Dispose()
		{
			if (Form != null && !Form.IsDisposed)
			{
				Close();
			}
			closer.Dispose();
			Devices(1);
			// A folder that is still in use is left behind rather than failing the test.
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}
	}
}
