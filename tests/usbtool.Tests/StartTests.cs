using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace usbtool.Tests
{
	public class StartTests : Ui
	{
		[Fact]
		public void MainOpensTheWindowAndClosingSavesTheSettings()
		{
			string[] tabs = null;
			int boards = 0, light = -1;
			bool onWindow = false;
			EventHandler idle = null;
			idle = (s, e) =>
			{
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
	}
}
