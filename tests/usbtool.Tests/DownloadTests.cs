/*
 * Runs download jobs against simulated boards and checks status text, progress, LED colors and the
 * form's final state. Run returns 1 when a job succeeds and 2 when it fails, as these asserts
 * expect. A job fails on a missing file, a verify mismatch, or a DSP file that is named but not
 * found.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace usbtool.Tests
{
	public class DownloadTests : Ui
	{
		[Fact]
		public void ConnectLightsEveryBoardAndFailsWithNone()
		{
			Devices(2);
			Open();
			Call("button_Connect_Click");
			Assert.Equal(1, Form.GetState());
			Form_Led led = Get<Form_Led>("m_dlgLed");
			Assert.True(led.Visible);
			// The LED window holds one control per connected board.
			Assert.Equal(2, led.Controls.Count);
			Devices(0);
			// Once the device count is 0, ReConnect returns -1 and leaves the state at 0.
			Assert.Equal(-1, Form.ReConnect());
			Assert.Equal(0, Form.GetState());
		}

		[Fact]
		public void FirmwareProgrammingDownloadsToEveryBoardAndMovesTheSerialOn()
		{
			Devices(2);
			Open();
			string file = NewFile("fw.elf", 200000);
			Form.SetFirmwaveProgrammingPath(file);
			Module1.serial_number = 7;
			Form.SetPreDownload(true);
			Assert.Equal(1, Run("button_DownLoad_Click", "button_DownLoad"));
			Assert.Contains("Device 1: 8 pre-download words written", Status);
			Assert.Contains("Device 1: 200000 bytes of firmware", Status);
			Assert.Equal(200000, Get<ProgressBar>("progressBar1").Value);
			// The serial number starts at 7 and ends at 9 after two boards, so it moves one step
			// per board.
			Assert.Equal("9", Text("textBox_SerialNumber"));
			// Controls[1] is the second board's LED, and LimeGreen is the color expected after its
			// download.
			Assert.Equal(System.Drawing.Color.LimeGreen, Get<Form_Led>("m_dlgLed").Controls[1].BackColor);
		}

		[Fact]
		public void VerifyShowsTheResultAndFailsWhenTheBoardDiffers()
		{
			Open();
			Form.SetFirmwaveProgrammingPath(NewFile("fw.bin", 1000));
			Form.SetCheckFW(1);
			Assert.Equal(1, Run("button_DownLoad_Click", "button_DownLoad"));
			// The verify result shows in a message box, which the closer records only on a later
			// tick, so the test waits for it.
			Wait(() => Boxes.Count == 1);
			Assert.Contains("verify ok", Boxes[0]);
			Form.SetFirmwaveProgrammingPath(NewFile("big.bin", 0x100000 + 16));
			Assert.Equal(2, Run("button_DownLoad_Click", "button_DownLoad"));
			// The file is 16 bytes longer than 0x100000, and the mismatch is reported at byte
			// 1048576, which is 0x100000.
			Assert.Contains("verify failed at byte 1048576", Status);
		}

		[Fact]
		public unsafe void KernelWithDSPImagesLoadsTheUcodeFilesAndNeedsEveryNamedFile()
		{
			Open();
			Form.SetKernelPath(NewFile("kernel.bin", 5000));
			Directory.CreateDirectory(Path.Combine(Dir, "dsp"));
			NewFile(Path.Combine("dsp", "code.bin"), 300);
			Form.SetDSPPath(Path.Combine(Dir, "dsp"));
			Form.SetRAMInfo(0x1000, 0x1000);
			SetText("textBox_Code", "code.bin");
			Assert.Equal(1, Run("button_DownLoad_Click", "button_DownLoad"));
			Assert.Contains("5000 bytes of kernel", Status);
			Assert.Contains("300 bytes of DSP", Status);
			byte[] name = new byte[16];
			fixed (byte* buffer = name)
			{
				Form.GetFileInfo((sbyte*)buffer, null, null, null, 4u);
			}
			// With a length of 4, code.bin is cut to cod plus a zero byte, and the rest of the
			// 16-byte buffer stays zero.
			Assert.Equal("cod\0", System.Text.Encoding.ASCII.GetString(name, 0, 4));
			Assert.All(name.Skip(4), b => Assert.Equal(0, b));
			SetText("textBox_TargetAddress", "0x1000");
			Call("button_Read_Click");
			// NewFile starts code.bin with bytes 1, 2, 3, 4, and the word at 0x1000 reads
			// 0x04030201: those bytes in little-endian order.
			Assert.Equal("0x04030201", Text("textBox_TargetData"));
			SetText("textBox_Data", "data.bin");
			Assert.Equal(2, Run("button_DownLoad_Click", "button_DownLoad"));
			// A data file named but absent from the DSP folder fails the whole download.
			Assert.Contains("no DSP file", Status);
			Form.SetKernelPath(Path.Combine(Dir, "none.bin"));
			Assert.Equal(2, Run("button_DownLoad_Click", "button_DownLoad"));
		}

		[Fact]
		public void AMissingFileStopsTheDownloadAndADroppedOneIsUsed()
		{
			Open();
			Form.SetBootLoaderPath(Path.Combine(Dir, "none.bin"));
			Assert.Equal(2, Run("button_DownLoad_Click", "button_DownLoad"));
			Assert.Contains("none.bin", Status);
			DataObject drop = new DataObject(DataFormats.FileDrop, new[] { NewFile("bld.bin", 100) });
			// DragDropFile gets the combo box as sender and a FileDrop payload that holds the new
			// file's path.
			Call("DragDropFile", Get<ComboBox>("comboBox_BootLoader"), new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Assert.Equal(1, Run("button_DownLoad_Click", "button_DownLoad"));
			Assert.Contains("100 bytes of boot loader", Status);
		}
	}
}
