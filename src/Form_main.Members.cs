/*
 * Holds most of the main window's behaviour around a native USB library reached through Module1.
 * The constructor widens the window, allocates unmanaged buffers, registers window callbacks with
 * the library, fills the board list, loads setting.ini and then starts a background thread that
 * watches the settings folder. Settings go through UpdateRegistry, which saves or loads each key
 * through UpdateProfile and feeds the value back through the form's setters. DownloadProcess runs
 * one thread per valid device and combines their results into a final state. Methods called from
 * worker threads, such as ShowTime, SetupFile and UpdateConfigd, hand themselves to the window
 * thread with Invoke.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace usbtool
{
	public partial class Form_main
	{
               public unsafe Form_main()
               {
                      this.InitializeComponent();
                      // The designer leaves the Config group, the tabs and the MemoryTest and Upload
                      // buttons off the window; they stand to the right of the ELF programming part,
                      // scaled as InitializeComponent scaled the rest (its client size was 499x365).
                      SizeF autoScaleFactor = new SizeF(base.ClientSize.Width / 499f, base.ClientSize.Height / 365f);
                      // Each control is shifted 487 units right before Scale, so the offset is
                      // scaled along with its size; at a factor of 1.25 a control at Left 12 ends
                      // near 499 × 1.25 ≈ 624.
                      foreach (Control control in new Control[]{ this.groupBox_Config, this.tabControl, this.button_MemoryTest, this.button_Upload })
                      {
                             control.Left += 487;
                             control.Scale(autoScaleFactor);
                             base.Controls.Add(control);
                      }
                      // The final window is 1088 × 378 design units times the factor, e.g. 1360 ×
                      // 472 at 1.25.
                      base.ClientSize = new Size((int)(1088f * autoScaleFactor.Width), (int)(378f * autoScaleFactor.Height));
                      // Eight values, one per PreData1..PreData8 key that UpdateRegistry saves and
                      // loads.
                      this.m_iPreData = (uint*)Marshal.AllocHGlobal(8 * sizeof(uint));
                      // One state per device index 0..31; SetDevState writes into it without a
                      // bounds check, so indices must stay below 32.
                      this.m_iDevState = (int*)Marshal.AllocHGlobal(32 * sizeof(int));
                      // AllocHGlobal does not clear memory, so every slot is set to 0, the idle
                      // (grey) state of Form_Led.
                      for (int i = 0; i < 32; i++)
                      {
                             this.m_iDevState[i] = 0;
                      }
                      // One slot per device index 0..31, the same range DownloadProcess probes.
                      this.usb_thread = new Thread[32];
                      this.m_dlgLed = new Form_Led();
                      this.InitProgramPath();
                      // Kept as an unmanaged string for the About box that WndProc shows.
                      this.m_szProgramVersion = (char*)Marshal.StringToHGlobalUni(Application.ProductVersion);
                      // Reading Handle creates the window handle if it does not exist yet, so the
                      // library gets a real handle along with the three callbacks.
                      IntPtr handle = base.Handle;
                      usbtool.Module1.BRALANIA_Set_Callback(handle.ToPointer(), new Form_main.AddMsgDelegate(this.AddMsgMethod), new Form_main.SetProgRangeDelegate(this.SetProgRangeMethod), new Form_main.SetProgPosDelegate(this.SetProgPosMethod));
                      // The library is asked for board names by index until it returns null; each
                      // name is fetched twice, once for the test and once to copy it.
                      for (uint j = 0; usbtool.Module1.BRALANIA_Get_Board_Name(j) != null; j++)
                      {
                             this.comboBox_Board.Items.Add(new string(usbtool.Module1.BRALANIA_Get_Board_Name(j)));
                      }
                      // Loading settings comes after the board list is filled, because the saved
                      // board name is looked up among these items.
                      this.UpdateRegistry(0);
                      this.SetUseUUID(this.m_iUseUUID);
                      // This is the folder UpdateRegistry has just created, so it exists when
                      // CreateFileW opens it for change watching.
                      IntPtr intPtr = Marshal.StringToHGlobalUni(new string(usbtool.Module1.BRALANIA_Get_Data_Path()) + "\\Weldetra\\DirectUSB");
                      // FILE_LIST_DIRECTORY, shared, OPEN_EXISTING, FILE_FLAG_BACKUP_SEMANTICS
                      this.hDirectory = usbtool.Module1.CreateFileW((char*)intPtr, 1u, 7u, null, 3u, 0x02000000u, null);
                      // The path copy is freed at once; the open handle in hDirectory does not
                      // depend on it.
                      Marshal.FreeHGlobal(intPtr);
                      this.thread_monitor = new Thread(new ThreadStart(this.MonitorProcess));
                      // As a background thread the watcher does not keep the process alive after
                      // the window closes.
                      this.thread_monitor.IsBackground = true;
                      this.thread_monitor.Start();
               }

               /// <summary>
               /// The program's folder and file name; the current directory goes back to the folder,
               /// which the file dialogs move.
               /// </summary>
               public unsafe void InitProgramPath()
               {
                      string executablePath = Application.ExecutablePath;
                      // Frees the strings a previous call left, so calling this again does not
                      // keep the old copies.
                      Marshal.FreeHGlobal((IntPtr)this.m_szProgramPath);
                      Marshal.FreeHGlobal((IntPtr)this.m_szProgramName);
                      this.m_szProgramPath = (sbyte*)Marshal.StringToHGlobalAnsi(Path.GetDirectoryName(executablePath));
                      this.m_szProgramName = (sbyte*)Marshal.StringToHGlobalAnsi(Path.GetFileName(executablePath));
                      // Resets the working directory to the program's folder, so relative paths
                      // resolve there again.
                      Directory.SetCurrentDirectory(Path.GetDirectoryName(executablePath));
               }

               /// <summary>
               /// WM_SYSCOMMAND with the About item (101) that Form_main_Load adds.
               /// </summary>
               protected override unsafe void WndProc(ref Message m)
               {
                      // Only the About command is handled here, and it returns without the base
                      // call; every other message goes on to the default handling.
                      if (m.Msg == 0x0112 && (int)m.WParam == 101)
                      {
                             MessageBox.Show(this, "DirectUSB " + new string(this.m_szProgramVersion), "About Direct USB", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                             return;
                      }
                      base.WndProc(ref m);
               }

               /// <summary>
               /// 0x-prefixed text is hex, other text decimal; an empty box is 0.
               /// </summary>
               public uint GetEditValue(TextBox tb)
               {
                      // GetTextBox reads the box through the form's own accessor and Trim drops
                      // spaces, so " 42 " reads as 42.
                      string text = this.GetTextBox(tb).Trim();
                      if (text == "")
                      {
                             return 0u;
                      }
                      if (text.StartsWith("0x") || text.StartsWith("0X"))
                      {
                             // "0x1F" gives 31; text that isn't valid hex or decimal makes the
                             // parse throw rather than return 0.
                             return Convert.ToUInt32(text.Substring(2), 16);
                      }
                      return uint.Parse(text);
               }

               public void SetEditValue(TextBox tb, uint value)
               {
                      // Always eight hex digits: 31 is shown as "0x0000001F", which GetEditValue
                      // reads back as the same number.
                      this.SetTextBox(tb, "0x" + value.ToString("X8"));
               }

               public unsafe void SetDevState(int index, int state)
               {
                      // Stored in the unmanaged state array as well as on the LED window.
                      this.m_iDevState[index] = state;
                      this.m_dlgLed.SetState(index, state);
               }

               public void ShowTime(TimeSpan time)
               {
                      if (this.label_Time.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    time
                             };
                             Form_main.ShowTimeDelegate method = new Form_main.ShowTimeDelegate(this.ShowTime);
                             base.Invoke(method, array);
                      }
                      else
                      {
                             // TotalMinutes is cut to whole minutes: 125.5 seconds shows "Time:
                             // 02:05". From 100 minutes on, the minute field grows to three
                             // digits.
                             this.label_Time.Text = string.Format("Time: {0:00}:{1:00}", (int)time.TotalMinutes, time.Seconds);
                      }
               }

               /// <summary>
               /// Hands the combo's path (a folder for the DSP type, the DSP images) to the library
               /// and moves it to the top of the list. A missing path gives a message and -1 (the
               /// Firmware Saving file need not exist yet); the DSP type while DSP download is off
               /// has nothing to set up.
               /// </summary>
               public unsafe int SetupFile(ComboBox combo, int file_type)
               {
                      if (combo.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    combo,
                                    file_type
                             };
                             Form_main.SetupFileDelegate method = new Form_main.SetupFileDelegate(this.SetupFile);
                             // The call is repeated on the window thread; Invoke returns the
                             // result as object, and it is unboxed back to int.
                             return (int)base.Invoke(method, array);
                      }
                      if (file_type == (int)_boot_type_t.DSP && this.m_iDownloadDSP == 0)
                      {
                             return 0;
                      }
                      string text = combo.Text;
                      // Firmware Saving only needs a non-empty name, the DSP type needs an
                      // existing folder, and every other type needs an existing file.
                      if (combo == this.comboBox_FWSAVE ? text == "" : file_type == (int)_boot_type_t.DSP ? !Directory.Exists(text) : !File.Exists(text))
                      {
                             this.AddMsgMethod("Cannot find \"" + text + "\"\r\n");
                             return -1;
                      }
                      // Only a path that passed the check is moved to the top of the list.
                      this.SetComboBoxIndex(combo);
                      // The library receives an ANSI copy of the path, freed right after the call.
                      IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
                      usbtool.Module1.BRALANIA_Set_File(file_type, (sbyte*)intPtr);
                      Marshal.FreeHGlobal(intPtr);
                      return 0;
               }

               /// <summary>
               /// Runs on the flow thread: one usb_thread per valid device downloads at once. The
               /// state ends failed (2) when any device failed.
               /// </summary>
               public unsafe void DownloadProcess()
               {
                      // State 3 is busy (gold); it ends as 2 (failed) or 1 (ok).
                      this.SetState(3);
                      int selectedIndex = this.comboBox_Board.SelectedIndex;
                      // The DRAM and core frequency choices for the selected board go to the
                      // library before the boot file is set up.
                      this.SetDRAMFreq(selectedIndex, this.comboBox_Freq.SelectedIndex);
                      this.SetCoreFreq(selectedIndex, this.comboBox_Core.SelectedIndex);
                      // A non-zero result from SetupBootFile ends the run as failed before any
                      // device thread starts.
                      if (this.SetupBootFile() != 0)
                      {
                             this.EndDownload();
                             this.SetState(2);
                             return;
                      }
                      // Bit 1 loads HAL, bit 2 downloads DSP, verify sets bits 4 and 8 together
                      // (12), and bit 16 is pre-download; HAL plus verify gives 1 | 12 = 13.
                      uint flags = 0u;
                      if (this.GetLoadHAL() != 0)
                      {
                             flags |= 1u;
                      }
                      if (this.GetDownloadDSP() != 0)
                      {
                             flags |= 2u;
                      }
                      if (this.GetCheckFW() != 0)
                      {
                             flags |= 12u;
                      }
                      if (this.GetPreDownload())
                      {
                             flags |= 16u;
                      }
                      // One parameter block per device slot in unmanaged memory, so each thread
                      // gets a fixed pointer and writes its result there.
                      download_param_s* param = (download_param_s*)Marshal.AllocHGlobal(32 * sizeof(download_param_s));
                      for (int i = 0; i < 32; i++)
                      {
                             // Clearing every slot first keeps the join loop from waiting on
                             // threads from an earlier run on a device that is now invalid.
                             this.usb_thread[i] = null;
                             if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                             {
                                    param[i].boot_type = this.m_iBootType;
                                    param[i].flags = (int)flags;
                                    param[i].device = i;
                                    param[i].result = 0;
                                    Form_main.Download_Param download_Param = new Form_main.Download_Param();
                                    download_Param.param = param + i;
                                    this.usb_thread[i] = new Thread(new ParameterizedThreadStart(this.DownloadProcessDevice));
                                    this.usb_thread[i].Start(download_Param);
                             }
                      }
                      // Results are ORed, so one failing device (any non-zero result) makes the
                      // total non-zero.
                      int result = 0;
                      for (int j = 0; j < 32; j++)
                      {
                             if (this.usb_thread[j] != null)
                             {
                                    this.usb_thread[j].Join();
                                    result |= param[j].result;
                             }
                      }
                      // Freed only after every started thread has been joined, because each thread
                      // holds a pointer into this block.
                      Marshal.FreeHGlobal((IntPtr)param);
                      this.EndDownload();
                      this.SetState(result != 0 ? 2 : 1);
                      // The serial number the library reports after the run is shown in the
                      // serial-number box.
                      this.ShowSerialNumber(usbtool.Module1.BRALANIA_Get_FWPROG_SerNum());
               }

               /// <summary>
               /// Reads the target address from every valid device into Target Data and the status box.
               /// </summary>
               public unsafe void ReadAddress()
               {
                      // Devices are read only when CheckConnect returns 0.
                      if (this.CheckConnect() == 0)
                      {
                             for (int i = 0; i < 32; i++)
                             {
                                    if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                                    {
                                           // Called before each device's read, for that device
                                           // index.
                                           usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(i);
                                           // The address is read from the box again for each
                                           // device.
                                           uint address = this.GetEditValue(this.textBox_TargetAddress);
                                           uint value;
                                           if (usbtool.Module1.BRALANIA_USB_Memory_Read(i, address, &value) == 0)
                                           {
                                                  // Target Data ends up holding the value from the
                                                  // last device that read without error; a failed read
                                                  // gives no message.
                                                  this.SetEditValue(this.textBox_TargetData, value);
                                                  this.AddMsgMethod("Device " + i + ": [0x" + address.ToString("X8") + "] = 0x" + value.ToString("X8") + "\r\n");
                                           }
                                    }
                             }
                      }
               }

               public int StartWriteMAC()
               {
                      // The Set button is turned off while the flow thread writes; the clock
                      // thread counts the elapsed time in parallel.
                      this.button_Set.Enabled = false;
                      this.thread_flow = new Thread(new ThreadStart(this.WriteMACProcess));
                      this.thread_flow.Start();
                      this.thread_clock = new Thread(new ThreadStart(this.CalculateTime));
                      this.thread_clock.Start();
                      // Always 0; the write result comes later from the flow thread.
                      return 0;
               }

               public int StartReadMAC()
               {
                      // Same pattern as StartWriteMAC, with the Get button turned off while
                      // ReadMACProcess runs.
                      this.button_Get.Enabled = false;
                      this.thread_flow = new Thread(new ThreadStart(this.ReadMACProcess));
                      this.thread_flow.Start();
                      this.thread_clock = new Thread(new ThreadStart(this.CalculateTime));
                      this.thread_clock.Start();
                      return 0;
               }

               /// <summary>
               /// Writes each MAC whose switch is on to the device bound to this thread; returns
               /// non-zero if one failed.
               /// </summary>
               public int WriteMAC()
               {
                      // Only the first device index from the library is used for every MAC kind.
                      int dev = usbtool.Module1.BRALANIA_USB_Dev_Get_First_Index();
                      int result = 0;
                      // Kinds are 0 Ethernet, 1 WIFI and 2 USB Ethernet; results are ORed, so any
                      // failure makes the total non-zero.
                      if (this.GetWriteWithEthernet() != 0)
                      {
                             result |= this.WriteMACAddress(dev, 0, this.textBox_Ethernet_Input, this.radioButton_Ethernet_File, this.numericUpDown_Ethernet);
                      }
                      if (this.GetWriteWithWIFI() != 0)
                      {
                             result |= this.WriteMACAddress(dev, 1, this.textBox_WIFI_Input, this.radioButton_WIFI_File, this.numericUpDown_WIFI);
                      }
                      if (this.GetWriteWithUSBEthernet() != 0)
                      {
                             result |= this.WriteMACAddress(dev, 2, this.textBox_USBEthernet_Input, this.radioButton_USBEthernet_File, this.numericUpDown_USBEthernet);
                      }
                      return result;
               }

               /// <summary>
               /// In File mode a written MAC moves the spinner one line on, so the next device gets
               /// the next line of the file; after the last line the input box is cleared.
               /// </summary>
               private unsafe int WriteMACAddress(int dev, int kind, TextBox input, RadioButton file, NumericUpDown updown)
               {
                      // The text goes to the library as an ANSI copy that is freed right after the
                      // call.
                      IntPtr intPtr = Marshal.StringToHGlobalAnsi(this.GetTextBox(input));
                      int result = usbtool.Module1.BRALANIA_USB_Write_MAC(dev, kind, (sbyte*)intPtr);
                      Marshal.FreeHGlobal(intPtr);
                      if (result == 0 && file.Checked)
                      {
                             int line = this.GetNumericUpDown(updown);
                             // With the spinner at 3 and its maximum 5 it moves to 4; at 5 the
                             // input box is cleared instead, so nothing more is written from that
                             // file.
                             if (line < updown.Maximum)
                             {
                                    this.SetNumericUpDown(updown, line + 1);
                             }
                             else
                             {
                                    this.SetTextBox(input, "");
                             }
                      }
                      return result;
               }

               public int ReadMAC()
               {
                      int dev = usbtool.Module1.BRALANIA_USB_Dev_Get_First_Index();
                      // Plain | rather than || runs all three reads even when one fails, so each
                      // MAC is reported.
                      return this.ReadMACAddress(dev, 0, "Ethernet") | this.ReadMACAddress(dev, 1, "WIFI") | this.ReadMACAddress(dev, 2, "USB Ethernet");
               }

               private unsafe int ReadMACAddress(int dev, int kind, string name)
               {
                      // 32 bytes on the stack take the library's text, which is read up to its
                      // first zero byte.
                      sbyte* buffer = stackalloc sbyte[32];
                      int result = usbtool.Module1.BRALANIA_USB_Read_MAC(dev, kind, buffer);
                      string text = new string(buffer);
                      // The message is written whatever the read returned, so a failed read still
                      // shows whatever text is in the buffer.
                      this.AddMsgMethod("Device " + dev + ": " + name + " MAC " + text + "\r\n");
                      return result;
               }

               /// <summary>
               /// The 18 DRAM values in the order of the DRAM tab.
               /// </summary>
               private TextBox[] GetDRAMTextBoxes()
               {
                      // The position in this array is the value index passed to
                      // BRALANIA_Set_DRAM_Value and BRALANIA_Get_DRAM_Value, so its order must
                      // match the library's.
                      return new TextBox[]{ this.textBox_ARCH, this.textBox_PLL, this.textBox_CFG, this.textBox_EXT, this.textBox_MODE, this.textBox_TIM1, this.textBox_TIM2, this.textBox_REF, this.textBox_DLL0, this.textBox_DLL1, this.textBox_DLL2, this.textBox_DLL3, this.textBox_EXT0, this.textBox_EXT1, this.textBox_EXT2, this.textBox_EXT3, this.textBox_DLLC, this.textBox_DLLO };
               }

               /// <summary>
               /// The board's DRAM and PLL sets fill the DRAM and Core lists (first selected), its
               /// values the DRAM boxes.
               /// </summary>
               public void SetBoard(int idx)
               {
                      this.m_strBoard = this.comboBox_Board.Items[idx].ToString();
                      this.comboBox_Freq.Items.Clear();
                      this.comboBox_Core.Items.Clear();
                      // Sets are listed until the library returns frequency 0; each entry is shown
                      // as, for example, "400MHz".
                      for (uint i = 0; usbtool.Module1.BRALANIA_Get_DRAMSet_Frequency((uint)idx, i) != 0; i++)
                      {
                             this.comboBox_Freq.Items.Add(usbtool.Module1.BRALANIA_Get_DRAMSet_Frequency((uint)idx, i) + "MHz");
                      }
                      for (uint j = 0; usbtool.Module1.BRALANIA_Get_PLLSet_Frequency((uint)idx, j) != 0; j++)
                      {
                             this.comboBox_Core.Items.Add(usbtool.Module1.BRALANIA_Get_PLLSet_Frequency((uint)idx, j) + "MHz");
                      }
                      this.comboBox_Freq.SelectedIndex = 0;
                      this.comboBox_Core.SelectedIndex = 0;
                      // The DRAM boxes are filled for comboBox_Board.SelectedIndex, not for idx,
                      // so idx is expected to be the selected index.
                      this.button_File_Click(this, EventArgs.Empty);
               }

               private void button_edit_Click(object sender, EventArgs e)
               {
                      this.UpdateUIBoard(1);
               }

               private void button_Apply_Click(object sender, EventArgs e)
               {
                      // Each box is parsed with GetEditValue and stored under its index for the
                      // selected board; a box that fails to parse throws and stops the rest.
                      TextBox[] boxes = this.GetDRAMTextBoxes();
                      for (uint i = 0; i < boxes.Length; i++)
                      {
                             usbtool.Module1.BRALANIA_Set_DRAM_Value((uint)this.comboBox_Board.SelectedIndex, i, this.GetEditValue(boxes[i]));
                      }
                      this.UpdateUIBoard(0);
               }

               private void button_File_Click(object sender, EventArgs e)
               {
                      // Reloads every box from the library, replacing unapplied edits with the
                      // board's stored values in 0x-hex form.
                      TextBox[] boxes = this.GetDRAMTextBoxes();
                      for (uint i = 0; i < boxes.Length; i++)
                      {
                             this.SetEditValue(boxes[i], usbtool.Module1.BRALANIA_Get_DRAM_Value((uint)this.comboBox_Board.SelectedIndex, i));
                      }
               }

               private void comboBox_Level_SelectedIndexChanged(object sender, EventArgs e)
               {
               }

               public unsafe string GetProfileStringW(string appName, string keyName, string def, string filePath)
               {
                      IntPtr intPtr = Marshal.StringToHGlobalUni(appName);
                      IntPtr intPtr2 = Marshal.StringToHGlobalUni(keyName);
                      IntPtr intPtr3 = Marshal.StringToHGlobalUni(def);
                      IntPtr intPtr4 = Marshal.StringToHGlobalUni(filePath);
                      // GetPrivateProfileStringW cuts the value to fit 1024 characters with a
                      // closing zero, so longer values come back shortened.
                      char* buffer = stackalloc char[1024];
                      // The default is returned when the section or key is missing.
                      usbtool.Module1.GetPrivateProfileStringW((char*)intPtr, (char*)intPtr2, (char*)intPtr3, buffer, 1024u, (char*)intPtr4);
                      Marshal.FreeHGlobal(intPtr);
                      Marshal.FreeHGlobal(intPtr2);
                      Marshal.FreeHGlobal(intPtr3);
                      Marshal.FreeHGlobal(intPtr4);
                      return new string(buffer);
               }

               /// <summary>
               /// Saves (isSave != 0) or loads one key of the Setting section: the value in use is
               /// what is saved, and what is loaded when the key is missing.
               /// </summary>
               private string UpdateProfile(int isSave, string keyName, string value, string filePath)
               {
                      if (isSave != 0)
                      {
                             this.WriteProfileStringW("Setting", keyName, value, filePath);
                             return value;
                      }
                      // On a load with the key missing, the passed value comes back, so the
                      // setting keeps its current value.
                      return this.GetProfileStringW("Setting", keyName, value, filePath);
               }

               /// <summary>
               /// Saves (isSave != 0) or loads every setting in setting.ini under the data path. Each
               /// value goes back through the form's own setter, so a save leaves the window as it is.
               /// </summary>
               public unsafe int UpdateRegistry(int isSave)
               {
                      string folder = new string(usbtool.Module1.BRALANIA_Get_Data_Path()) + "\\Weldetra\\DirectUSB";
                      // Creating the folder first means the first save can write setting.ini.
                      Directory.CreateDirectory(folder);
                      string iniPath = folder + "\\setting.ini";
                      // The path lists are handled before the single values.
                      this.UpdateRegistryCombos(isSave);
                      // Saving writes the current value and passes it back through the setter;
                      // loading parses the file's text, and a non-number makes int.Parse throw.
                      this.SetUploadType(int.Parse(this.UpdateProfile(isSave, "UploadType", this.m_iUploadType.ToString(), iniPath)));
                      this.radioButton_Firmware_Saving.Checked = (this.m_iUploadType == 1);
                      this.SetBootType(int.Parse(this.UpdateProfile(isSave, "BootType", this.m_iBootType.ToString(), iniPath)));
                      this.SetCheckFW(int.Parse(this.UpdateProfile(isSave, "Verify", this.m_iPatchCheckFW.ToString(), iniPath)));
                      this.SetLoadHAL(int.Parse(this.UpdateProfile(isSave, "HAL", this.m_iLoadHAL.ToString(), iniPath)));
                      this.SetDownloadDSP(int.Parse(this.UpdateProfile(isSave, "DSP", this.m_iDownloadDSP.ToString(), iniPath)));
                      string board = this.UpdateProfile(isSave, "Board", this.m_strBoard ?? "", iniPath);
                      // A saved board that is not in the list gives IndexOf −1, which Math.Max
                      // turns into 0, the first board.
                      this.comboBox_Board.SelectedIndex = Math.Max(this.comboBox_Board.Items.IndexOf(board), 0);
                      this.SetFQ(this.UpdateProfile(isSave, "DRAM", this.comboBox_Freq.Text, iniPath));
                      this.SetCR(this.UpdateProfile(isSave, "Core", this.comboBox_Core.Text, iniPath));
                      this.SetSA(this.UpdateProfile(isSave, "StartAddress", this.textBox_StartAddress.Text, iniPath));
                      this.SetEA(this.UpdateProfile(isSave, "EndAddress", this.textBox_EndAddress.Text, iniPath));
                      this.SetTC(this.UpdateProfile(isSave, "TestCounts", this.textBox_TestCounts.Text, iniPath));
                      this.SetRD(this.UpdateProfile(isSave, "Pattern", this.textBox_Random.Text, iniPath));
                      this.SetIC(this.UpdateProfile(isSave, "Increment", this.textBox_Increment.Text, iniPath));
                      this.SetRandom(int.Parse(this.UpdateProfile(isSave, "Random", this.m_iRandom.ToString(), iniPath)));
                      this.SetIncrement(int.Parse(this.UpdateProfile(isSave, "IncrementOn", this.m_iIncrement.ToString(), iniPath)));
                      this.SetTargetAddress(this.UpdateProfile(isSave, "TargetAddress", this.textBox_TargetAddress.Text, iniPath));
                      this.SetTargetData(this.UpdateProfile(isSave, "TargetData", this.textBox_TargetData.Text, iniPath));
                      // Saved as "1" or "0"; any other loaded text counts as off.
                      this.SetPreDownload(this.UpdateProfile(isSave, "PreDownload", this.m_checkPreDownload ? "1" : "0", iniPath) == "1");
                      this.GetPreDownloadData(null, null);
                      // Indices 0..7 map to the keys PreData1..PreData8.
                      for (int i = 0; i < 8; i++)
                      {
                             this.m_iPreData[i] = uint.Parse(this.UpdateProfile(isSave, "PreData" + (i + 1), this.m_iPreData[i].ToString(), iniPath));
                      }
                      this.SetPreDownloadData(this.m_iPreData);
                      this.m_iUseUUID = int.Parse(this.UpdateProfile(isSave, "UseUUID", this.m_iUseUUID.ToString(), iniPath));
                      usbtool.Module1.initial_serial_number = uint.Parse(this.UpdateProfile(isSave, "SerialInitial", usbtool.Module1.initial_serial_number.ToString(), iniPath));
                      usbtool.Module1.serial_increase_step = uint.Parse(this.UpdateProfile(isSave, "SerialStep", usbtool.Module1.serial_increase_step.ToString(), iniPath));
                      // Only a load restarts the running serial number at the initial value; a
                      // save leaves the current count as it is.
                      if (isSave == 0)
                      {
                             usbtool.Module1.serial_number = usbtool.Module1.initial_serial_number;
                      }
                      uint addr;
                      uint size;
                      // The current RAM start and size serve as the values to save or as defaults
                      // on load.
                      this.GetRAMInfo(&addr, &size);
                      this.SetRAMInfo(uint.Parse(this.UpdateProfile(isSave, "RAMStart", addr.ToString(), iniPath)), uint.Parse(this.UpdateProfile(isSave, "RAMSize", size.ToString(), iniPath)));
                      // Four 1024-byte buffers receive the file names, and 1024 is passed as their
                      // size.
                      sbyte* code = stackalloc sbyte[1024];
                      sbyte* memd = stackalloc sbyte[1024];
                      sbyte* sub1 = stackalloc sbyte[1024];
                      sbyte* data = stackalloc sbyte[1024];
                      this.GetFileInfo(code, memd, sub1, data, 1024u);
                      IntPtr intPtr = Marshal.StringToHGlobalAnsi(this.UpdateProfile(isSave, "Code", new string(code), iniPath));
                      IntPtr intPtr2 = Marshal.StringToHGlobalAnsi(this.UpdateProfile(isSave, "Memd", new string(memd), iniPath));
                      IntPtr intPtr3 = Marshal.StringToHGlobalAnsi(this.UpdateProfile(isSave, "Sub1", new string(sub1), iniPath));
                      IntPtr intPtr4 = Marshal.StringToHGlobalAnsi(this.UpdateProfile(isSave, "Data", new string(data), iniPath));
                      // The four ANSI copies are freed only after SetFileInfo has been called with
                      // them.
                      this.SetFileInfo((sbyte*)intPtr, (sbyte*)intPtr2, (sbyte*)intPtr3, (sbyte*)intPtr4);
                      Marshal.FreeHGlobal(intPtr);
                      Marshal.FreeHGlobal(intPtr2);
                      Marshal.FreeHGlobal(intPtr3);
                      Marshal.FreeHGlobal(intPtr4);
                      this.SetWriteWithEthernet(int.Parse(this.UpdateProfile(isSave, "WriteEthernet", this.m_iWriteWithEthernet.ToString(), iniPath)));
                      this.SetWriteWithWIFI(int.Parse(this.UpdateProfile(isSave, "WriteWIFI", this.m_iWriteWithWIFI.ToString(), iniPath)));
                      this.SetWriteWithUSBEthernet(int.Parse(this.UpdateProfile(isSave, "WriteUSBEthernet", this.m_iWriteWithUSBEthernet.ToString(), iniPath)));
                      // The tab index is stored in m_iTabID and also selects the tab.
                      this.tabControl.SelectedIndex = this.m_iTabID = int.Parse(this.UpdateProfile(isSave, "Tab", this.m_iTabID.ToString(), iniPath));
                      return 0;
               }

               /// <summary>
               /// The five path lists, each in its own section; loading replaces what a list holds.
               /// </summary>
               private unsafe void UpdateRegistryCombos(int isSave)
               {
                      // The combo and section arrays line up by index: the first combo goes with
                      // BootLoader, the last with FWSAVE.
                      ComboBox[] combos = new ComboBox[]{ this.comboBox_BootLoader, this.comboBox_FirmwaveProgramming, this.comboBox_Kernel, this.comboBox_DSP, this.comboBox_FWSAVE };
                      string[] sections = new string[]{ "BootLoader", "FirmwaveProgramming", "Kernel", "DSP", "FWSAVE" };
                      for (int i = 0; i < combos.Length; i++)
                      {
                             // UpdateRegistryCombo appends what it loads, so a load starts from an empty list.
                             if (isSave == 0)
                             {
                                    combos[i].Items.Clear();
                             }
                             // Each section name goes to UpdateRegistryCombo as an ANSI string,
                             // freed after the call.
                             IntPtr section = Marshal.StringToHGlobalAnsi(sections[i]);
                             this.UpdateRegistryCombo(isSave, combos[i], (sbyte*)section);
                             Marshal.FreeHGlobal(section);
                      }
               }

               /// <summary>
               /// UUID mode hands a new UUID to the library, customized mode serial_number.
               /// </summary>
               public unsafe void SetSerialString()
               {
                      if (this.m_iUseUUID != 0)
                      {
                             this.m_UUID = Guid.NewGuid();
                             // 16 is the byte length of a Guid; fixed pins the array while the
                             // library reads it.
                             this.m_iUUIDSize = 16u;
                             fixed (byte* uuid = this.m_UUID.ToByteArray())
                             {
                                    usbtool.Module1.BRALANIA_Set_FWPROG_SerNum(uuid, this.m_iUUIDSize);
                             }
                      }
                      else
                      {
                             // Null with size 0 hands no UUID to the library.
                             usbtool.Module1.BRALANIA_Set_FWPROG_SerNum(null, 0u);
                      }
               }

               public unsafe void ShowSerialNumber(sbyte* serial_number)
               {
                      // The serial number arrives as a zero-terminated byte string.
                      this.SetTextBox(this.textBox_SerialNumber, new string(serial_number));
               }

               /// <summary>
               /// setting.ini changed on disk: the five path lists are loaded again.
               /// </summary>
               public void UpdateConfigd()
               {
                      if (base.InvokeRequired && this.Visible)
                      {
                             // Called from the watcher thread, so the reload is passed to the
                             // window thread.
                             Form_main.UpdateConfigdDelegate method = new Form_main.UpdateConfigdDelegate(this.UpdateConfigd);
                             base.Invoke(method);
                      }
                      else
                      {
                             // Only the five path lists are reloaded here, not the other settings.
                             this.UpdateRegistryCombos(0);
                      }
               }

               /// <summary>
               /// Runs on thread_monitor until the close path cancels the wait on hDirectory.
               /// </summary>
               public unsafe void MonitorProcess()
               {
                      byte* buffer = stackalloc byte[1024];
                      uint returned;
                      // FILE_NOTIFY_CHANGE_FILE_NAME | FILE_NOTIFY_CHANGE_LAST_WRITE
                      while (usbtool.Module1.ReadDirectoryChangesW(this.hDirectory, buffer, 1024u, 0, 0x11u, &returned, null, null) != 0)
                      {
                             // The buffer's contents are not read; a change only serves as the
                             // signal to reload.
                             this.UpdateConfigd();
                      }
               }
	}
}
