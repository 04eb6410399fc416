/*
 * Checks that Form_main keeps its settings across a close and reopen, and starts with defaults
 * when no setting.ini exists. It also checks that each board keeps its own value set, that the
 * path lists reload when the file changes on disk, and that the About command answers. Each test
 * opens the form through Ui and reads private controls back by reflection.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace usbtool.Tests
{
	public class ConfigTests : Ui
	{
		[Fact]
		public void SettingsSurviveARestart()
		{
			Open();
			string kernel = NewFile("kernel.bin", 10);
			Form.SetKernelPath(kernel);
			Form.SetLoadHAL(1);
			Get<ComboBox>("comboBox_Board").SelectedIndex = 1;
			Get<ComboBox>("comboBox_Freq").SelectedIndex = 1;
			SetText("textBox_StartAddress", "0x100");
			SetText("textBox_TestCounts", "5");
			Form.SetIncrement(1);
			Form.SetPreDownload(true);
			SetText("textBox_3", "0x33");
			SetText("textBox_Memd", "memd.bin");
			Form.SetWriteWithUSBEthernet(1);
			Get<TabControl>("tabControl").SelectedIndex = 2;
			// Closing writes the settings, and the next Open reads them into a new form instance.
			Close();
			Open();
			Assert.Equal(2, Form.GetBootType());
			Assert.Equal(kernel, Text("comboBox_Kernel"));
			Assert.Equal(1, Form.GetLoadHAL());
			Assert.Equal(1, Get<ComboBox>("comboBox_Board").SelectedIndex);
			Assert.Equal(1, Get<ComboBox>("comboBox_Freq").SelectedIndex);
			Assert.Equal("0x100", Text("textBox_StartAddress"));
			Assert.Equal(5u, Form.GetCount());
			Assert.Equal(1, Get<int>("m_iIncrement"));
			Assert.True(Form.GetPreDownload());
			// The value typed as 0x33 comes back as 0x00000033, so it is stored as a number and
			// shown again as eight hex digits.
			Assert.Equal("0x00000033", Text("textBox_3"));
			Assert.Equal("memd.bin", Text("textBox_Memd"));
			Assert.Equal(1, Form.GetWriteWithUSBEthernet());
			Assert.Equal(2, Get<TabControl>("tabControl").SelectedIndex);
			Close();
			// A third open with no edits in between still finds tab 2, so the second close saved
			// the reloaded values as well.
			Open();
			Assert.Equal(2, Get<TabControl>("tabControl").SelectedIndex);
		}

		[Fact]
		public void AFirstStartHasTheDefaults()
		{
			Open();
			// Opening alone does not create setting.ini, so only the defaults below are in effect.
			Assert.False(File.Exists(Ini));
			Assert.Equal(0, Form.GetBootType());
			Assert.Equal(0, Get<ComboBox>("comboBox_Board").SelectedIndex);
			Assert.Empty(Get<ComboBox>("comboBox_BootLoader").Items);
			Assert.Equal(0u, Form.GetStartAddress());
			Assert.False(Form.GetPreDownload());
			Assert.Equal("0", Text("textBox_SerialNumber"));
		}

		[Fact]
		public void EachBoardHasItsOwnSetsAndAppliedValuesReachTheDevice()
		{
			Open();
			ComboBox board = Get<ComboBox>("comboBox_Board");
			board.SelectedIndex = 0;
			string[] first = { Text("textBox_ARCH"), Get<ComboBox>("comboBox_Freq").Items.Count.ToString(), Text("comboBox_Core") };
			board.SelectedIndex = 1;
			// At least one of the ARCH value, the frequency count or the core text must differ
			// between board 0 and board 1.
			Assert.NotEqual(first, new[] { Text("textBox_ARCH"), Get<ComboBox>("comboBox_Freq").Items.Count.ToString(), Text("comboBox_Core") });
			Call("button_edit_Click");
			Assert.True(Get<TextBox>("textBox_ARCH").Enabled);
			SetText("textBox_ARCH", "0x0000BEEF");
			Call("button_Apply_Click");
			Assert.False(Get<TextBox>("textBox_ARCH").Enabled);
			Call("button_Device_Click");
			Assert.Contains("ARCH: 0x0000BEEF", Status);
			SetText("textBox_ARCH", "1");
			// The File button brings back 0x0000BEEF over the unapplied 1, which shows that Apply
			// kept the edited value.
			Call("button_File_Click");
			Assert.Equal("0x0000BEEF", Text("textBox_ARCH"));
		}

		[Fact]
		public void EditingSettingIniReloadsThePathLists()
		{
			Open();
			File.WriteAllText(Ini, "[FWSAVE]\r\nCount=2\r\n0=/a.bin\r\n1=/b.bin\r\n");
			// Wait pumps messages until the two FWSAVE paths from the rewritten file are listed.
			Wait(() => Get<ComboBox>("comboBox_FWSAVE").Items.Count == 2);
			Assert.Equal("/a.bin", Text("comboBox_FWSAVE"));
		}

		[Fact]
		public void SystemMenuAboutShowsTheVersion()
		{
			Open();
			Message about = Message.Create(Form.Handle, 0x0112, (System.IntPtr)101, System.IntPtr.Zero);
			// WndProc is protected, so the hand-built message is passed to it by reflection, and
			// the closer records the box it opens in Boxes.
			typeof(Form_main).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Form, new object[] { about });
			Assert.Contains("About Direct USB: DirectUSB 1.0.0", Boxes[0]);
		}
	}
}
