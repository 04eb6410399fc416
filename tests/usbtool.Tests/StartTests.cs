/*
 * Starts the form the way the program does: through Module1.Main with its own message loop, or
 * hidden with its messages sent to standard output. An Idle handler or a timer on that loop
 * inspects the open form and closes it. Closing ends Main, so the test can then check what was
 * saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace usbtool.Tests
{
	public class StartTests : Ui
	{
		[DllImport("libc")]
		private static extern int dup(int fd);

		[DllImport("libc")]
		private static extern int dup2(int fd, int to);

		[DllImport("libc")]
		private static extern int fflush(IntPtr stream);

		[Fact]
		public void AHiddenWindowPrintsMessagesAsTheyAre()
		{
			Form = new Form_main();
			string file = Path.Combine(Dir, "out.txt");
			using (FileStream stream = File.Create(file))
			{
				int saved = dup(1);
				fflush(IntPtr.Zero);
				// Descriptor 1 is pointed at the file after C stdio is flushed, then restored from
				// the saved duplicate, so only this message is captured.
				dup2((int)stream.SafeFileHandle.DangerousGetHandle(), 1);
				Form.AddMsgMethod("Device 0: /tmp/100%done/fw.elf\n");
				fflush(IntPtr.Zero);
				dup2(saved, 1);
			}
			// The percent sign and slashes must come out exactly as they were passed in.
			Assert.Equal("Device 0: /tmp/100%done/fw.elf\n", File.ReadAllText(file));
		}

		[Fact]
		public void MainOpensTheWindowAndClosingSavesTheSettings()
		{
			string[] tabs = null;
			int boards = 0, light = -1;
			bool onWindow = false;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				// The handler removes itself so it runs once, on the first idle of Main's loop.
				Application.Idle -= idle;
				Form = Application.OpenForms.OfType<Form_main>().Single();
				tabs = Get<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
				onWindow = Get<TabControl>("tabControl").Parent == Form && Get<GroupBox>("groupBox_Config").Parent == Form;
				boards = Get<ComboBox>("comboBox_Board").Items.Count;
				light = Get<Label>("label_LED").ImageIndex;
				Form.Close();
			};
			Application.Idle += idle;
			Module1.Main(new string[0]);
			Assert.Equal(new[] { "DRAM", "Download", "Memory", "Upload", "Option", "Ucode", "MAC" }, tabs);
			Assert.True(onWindow);
			Assert.True(boards > 0);
			Assert.Equal(0, light);
			Assert.True(File.Exists(Ini));
		}

		[Fact]
		public void MainWithAnElfPathDownloadsItByFirmwareProgramming()
		{
			string file = NewFile("auto.elf", 5000);
			int state = 0;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form = Application.OpenForms.OfType<Form_main>().Single();
				if (Get<Button>("button_DownLoad").Enabled && (Form.GetState() == 1 || Form.GetState() == 2))
				{
					timer.Stop();
					state = Form.GetState();
					Form.Close();
				}
			};
			timer.Start();
			Module1.Main(new[] { file });
			// The flag is static and outlives this test, so it is cleared for the tests that
			// follow.
			Module1.auto_download_flag = false;
			Assert.Equal(1, state);
			Assert.Contains("BootType=1", File.ReadAllText(Ini));
			Assert.Contains("0=" + file, File.ReadAllText(Ini));
		}
	}
}
