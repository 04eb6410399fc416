/*
 * Checks MAC writing to simulated boards from a file of addresses and from typed input. Set and
 * get report each board's address in the status box. The file gives one line per board until it
 * runs out, and an address that doesn't parse fails the job.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace usbtool.Tests
{
	public class MacTests : Ui
	{
		[Fact]
		public void SetFromFileGivesEachBoardTheNextLineUntilTheFileRunsOut()
		{
			Devices(2);
			Open();
			string file = Path.Combine(Dir, "mac.txt");
			File.WriteAllLines(file, new[] { "00:11:22:33:44:01", "00:11:22:33:44:02", "00:11:22:33:44:03" });
			Form.SetWriteWithUSBEthernet(1);
			SetText("textBox_USBEthernet_File", file);
			Get<RadioButton>("radioButton_USBEthernet_File").Checked = true;
			Call("button_USBEthernet_Click");
			// Choosing file mode loads the file's first line into the input box.
			Assert.Equal("00:11:22:33:44:01", Text("textBox_USBEthernet_Input"));
			Assert.Equal(1, Run("button_Set_Click", "button_Set"));
			Assert.Equal(3, Form.GetNumericUpDown(Get<NumericUpDown>("numericUpDown_USBEthernet")));
			SetText("textBox_WIFI_Input", "00:11:22:33:44:55");
			Assert.Equal(1, Run("button_Get_Click", "button_Get"));
			Assert.Contains("Device 1: USB Ethernet MAC 00:11:22:33:44:02", Status);
			Assert.Equal("00:11:22:33:44:03", Text("textBox_USBEthernet_Input"));
			Assert.Equal("00:11:22:33:44:55", Text("textBox_WIFI_Input"));
			Assert.Equal(2, Run("button_Set_Click", "button_Set"));
			Assert.Contains("Device 0: USB Ethernet MAC 00:11:22:33:44:03 written", Status);
			// Only one line was left for two boards, so Device 1 gets an empty string and the job
			// ends in state 2.
			Assert.Contains("Device 1: \"\" is not a USB Ethernet MAC address", Status);
			File.WriteAllText(file, "");
			Call("button_USBEthernet_Click");
			Assert.Equal(0, Form.GetNumericUpDown(Get<NumericUpDown>("numericUpDown_USBEthernet")));
			SetText("textBox_USBEthernet_File", "");
			Call("button_USBEthernet_Click");
		}

		[Fact]
		public void AMalformedMACFails()
		{
			Open();
			Form.SetWriteWithWIFI(1);
			SetText("textBox_WIFI_Input", "00:11:22:33:44");
			Assert.Equal(2, Run("button_Set_Click", "button_Set"));
			Assert.Contains("\"00:11:22:33:44\" is not a WIFI MAC address", Status);
		}
	}
}
