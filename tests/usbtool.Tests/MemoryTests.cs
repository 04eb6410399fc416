/*
 * Drives the memory and upload tabs against the simulated board store. Single words are written
 * and read back by address. A memory test fills a range with a fixed or random pattern. Uploads
 * read the partition table or save each board's firmware image, and addresses at or past 0x100000
 * are expected to fail as outside memory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace usbtool.Tests
{
	public class MemoryTests : Ui
	{
		[Fact]
		public void WrittenWordReadsBack()
		{
			Open();
			SetText("textBox_TargetAddress", "0x00001000");
			SetText("textBox_TargetData", "0x1234ABCD");
			Call("button_Write_Click");
			SetText("textBox_TargetData", "");
			Call("button_Read_Click");
			Assert.Equal("0x1234ABCD", Text("textBox_TargetData"));
			Assert.Contains("[0x00001000] = 0x1234ABCD", Status);
			// A decimal address is accepted too; 1048576 is 0x100000, which the board rejects, so
			// the data box keeps its last value.
			SetText("textBox_TargetAddress", "1048576");
			Call("button_Read_Click");
			Assert.Equal("0x1234ABCD", Text("textBox_TargetData"));
			Assert.Contains("outside memory", Status);
		}

		[Fact]
		public void MemoryTestWritesThePatternAndFailsOutsideTheStore()
		{
			Open();
			SetText("textBox_StartAddress", "0x0");
			SetText("textBox_EndAddress", "0x1000");
			SetText("textBox_TestCounts", "3");
			SetText("textBox_Random", "0xA5A5A5A5");
			Assert.Equal(1, Run("button_MemoryTest_Click", "button_MemoryTest"));
			Assert.Contains("passed 3 time(s), pattern 0xA5A5A5A5", Status);
			Form.SetRandom(1);
			Form.SetIncrement(1);
			SetText("textBox_Increment", "4");
			Assert.Equal(1, Run("button_MemoryTest_Click", "button_MemoryTest"));
			// With Random set, the pattern box gets a new value, and the status reports that same
			// value.
			Assert.NotEqual("0xA5A5A5A5", Text("textBox_Random"));
			Assert.Contains("pattern " + Text("textBox_Random"), Status);
			uint pattern = System.Convert.ToUInt32(Text("textBox_Random"), 16);
			SetText("textBox_TargetAddress", "0xFFC");
			Call("button_Read_Click");
			// With an increment of 4, the word at 0xFFC (index 0x3FF) holds pattern + 0x3FF * 4,
			// so a pattern of 0x10 would read 0x0000100C.
			Assert.Equal("0x" + (pattern + 0x3FF * 4).ToString("X8"), Text("textBox_TargetData"));
			SetText("textBox_EndAddress", "0x100004");
			Assert.Equal(2, Run("button_MemoryTest_Click", "button_MemoryTest"));
			Assert.Contains("outside memory", Status);
		}
	}

	public class UploadTests : Ui
	{
		[Fact]
		public void PartitionTableIsReadFromEveryBoard()
		{
			Devices(2);
			Open();
			Form.SetFirmwaveProgrammingPath(NewFile("fw.bin", 4096));
			Assert.Equal(1, Run("button_DownLoad_Click", "button_DownLoad"));
			Form.SetUploadType(0);
			Assert.Equal(1, Run("button_Upload_Click", "button_Upload"));
			// Each board's partition table opens its own box, so the test waits for two boxes.
			Wait(() => Boxes.Count == 2);
			Assert.StartsWith("Partition Table: Firmware: 4096 bytes", Boxes[1]);
			Assert.Contains("Device 0: partition table", Status);
			Assert.Contains("Device 1: partition table", Status);
		}

		[Fact]
		public void FirmwareSavingWritesEveryBoardsImageToItsOwnPath()
		{
			Devices(2);
			Open();
			string file = NewFile("fw.bin", 70000);
			byte[] downloaded = File.ReadAllBytes(file);
			Form.SetFirmwaveProgrammingPath(file);
			Assert.Equal(1, Run("button_DownLoad_Click", "button_DownLoad"));
			// Shrinking the source file to 10 bytes shows that the saved image comes from the
			// boards, not from the local file.
			File.WriteAllBytes(file, new byte[10]);
			string saved = Path.Combine(Dir, "saved.bin");
			SetText("comboBox_FWSAVE", saved);
			Form.SetUploadType(1);
			Assert.Equal(1, Run("button_Upload_Click", "button_Upload"));
			Assert.True(downloaded.SequenceEqual(File.ReadAllBytes(saved)));
			Assert.Equal(10, File.ReadAllBytes(file).Length);
			Assert.Contains("Device 0: 70000 bytes of firmware saved to " + saved, Status);
			Assert.Contains("Device 1: 70000 bytes of firmware saved to " + saved, Status);
			// The saved path goes first in the FWSAVE list.
			Assert.Equal(saved, Get<ComboBox>("comboBox_FWSAVE").Items[0]);
			SetText("comboBox_FWSAVE", "");
			Assert.Equal(2, Run("button_Upload_Click", "button_Upload"));
			Assert.Contains("Cannot find \"\"", Status);
			string missing = Path.Combine(Dir, "nosuchdir", "saved.bin");
			SetText("comboBox_FWSAVE", missing);
			Assert.Equal(2, Run("button_Upload_Click", "button_Upload"));
			// Both boards target a folder that does not exist, and the test checks the report for
			// Device 1.
			Assert.Contains("Device 1: cannot write " + missing, Status);
		}
	}
}
