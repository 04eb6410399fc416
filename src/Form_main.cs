/*
 * Drives a native USB device library (usbtool.Module1) from a WinForms window. The form keeps the
 * options chosen on its tabs in m_i* fields, mirrors each one into its controls through Set*
 * methods, and hands them to the library when an operation runs. Button handlers first call
 * ReConnect, which re-initialises the library and marks each of the 32 device slots, and then
 * start a worker thread (download, memory test, upload, MAC read or write) together with a clock
 * thread. Workers loop over the valid slots and bind each one with BRALANIA_USB_Dev_Bind_Task
 * before calling the library. They report back through Invoke-based helpers, which move control
 * updates onto the UI thread while the form is visible. m_iState is shared by all of them: workers
 * set it to a busy value and finally to 1 (success) or 2 (failure), and CalculateTime and
 * ReinitProcess poll it to know when to stop.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;

namespace usbtool
{
	public partial class Form_main : System.Windows.Forms.Form
	{
               /// <summary>
               /// DRAM frequency cached by SetDRAMFreq, as the library reports it for the chosen
               /// board and DRAM set.
               /// </summary>
               private int m_iFreq;
               private int m_iSuper;
               /// <summary>
               /// Selected download kind: 0 boot loader, 1 firmware programming, 2 kernel with an
               /// optional DSP directory. SetupBootFile picks the file from it, and UpdateUI
               /// enables only the matching section.
               /// </summary>
               private int m_iBootType;
               /// <summary>
               /// Nonzero when the DSP directory should be used. The DSP path controls are enabled
               /// only when this is set and m_iBootType is 2.
               /// </summary>
               private int m_iDownloadDSP;
               /// <summary>
               /// Mirrors the Verify checkbox; checkBox_Verify_Click toggles it through SetCheckFW.
               /// </summary>
               private int m_iPatchCheckFW;
               /// <summary>
               /// Each of these three flags mirrors its checkbox and enables its MAC source group
               /// box through the matching SetWriteWith* method.
               /// </summary>
               private int m_iWriteWithEthernet;
               private int m_iWriteWithWIFI;
               private int m_iWriteWithUSBEthernet;
               /// <summary>
               /// Form-wide status read across threads: 0 not connected, 1 success, 2 failure, 3 to
               /// 5 busy. SetState stores it and picks the LED icon. Workers end by setting 1 or 2,
               /// which is what CalculateTime and ReinitProcess wait for.
               /// </summary>
               private int m_iState;
               private unsafe int* m_iDevState;
               /// <summary>
               /// Index of the selected tab, refreshed on every tab change.
               /// </summary>
               private int m_iTabID;
               /// <summary>
               /// Nonzero makes GetPattern generate a random pattern instead of reading
               /// textBox_Random.
               /// </summary>
               private int m_iRandom;
               /// <summary>
               /// Nonzero makes GetIncrement read textBox_Increment; zero makes it return 0.
               /// </summary>
               private int m_iIncrement;
               private string m_strBoard;
               private string m_strFWDoneMsg;
               /// <summary>
               /// Mirrors the pre-download checkbox and the enabled state of the eight pre-download
               /// boxes.
               /// </summary>
               private bool m_checkPreDownload;
               /// <summary>
               /// Nonzero selects the UUID radio, zero the Customized radio; set by SetUseUUID.
               /// </summary>
               private int m_iUseUUID;
               private uint m_iUUIDSize;
               private Guid m_UUID;
               private int m_iLoadHAL;
               /// <summary>
               /// Buffer that GetPreDownloadData fills and hands to the caller by pointer. It must
               /// hold at least eight uints, and each call overwrites what the previous caller
               /// received.
               /// </summary>
               private unsafe uint* m_iPreData;
               /// <summary>
               /// 0 saves the partition table, 1 saves to the Firmware Saving path; Upload reads it
               /// for every device.
               /// </summary>
               private int m_iUploadType;
               private unsafe sbyte* m_szProgramName;
               private unsafe sbyte* m_szProgramPath;
               private unsafe char* m_szProgramVersion;
               private unsafe dusb_tab_map_s* m_tabmap;
               /// <summary>
               /// Worker for the current operation. Each Start* method replaces it,
               /// WaitFlowAndClock joins it, and closing the form aborts it if it is still alive.
               /// </summary>
               private Thread thread_flow;
               /// <summary>
               /// Clock thread that runs CalculateTime alongside thread_flow.
               /// </summary>
               private Thread thread_clock;
               private Thread thread_monitor;
               /// <summary>
               /// Per-device threads. Every live entry is aborted when the form closes, so the
               /// array itself must exist by then.
               /// </summary>
               private Thread[] usb_thread;
               /// <summary>
               /// Rescan thread that the upload and MAC processes start and then abort when they
               /// finish.
               /// </summary>
               private Thread reinit_thread;
               /// <summary>
               /// Connect tells this dialog the device count and shows it when more than one device
               /// is found.
               /// </summary>
               private Form_Led m_dlgLed;
               /// <summary>
               /// Native handle on which the close handler cancels I/O before closing it.
               /// </summary>
               private unsafe void* hDirectory;
               private OpenFileDialog openFileDialog1;
               private GroupBox groupBox_Config;
               private ComboBox comboBox_Core;
               private Label label_Core;
               private ComboBox comboBox_Freq;
               private Label label_DRAM;
               private ComboBox comboBox_Board;
               private Label label_Board;
               private TabControl tabControl;
               private TabPage tabPage_Download;
               private TabPage tabPage_Memory;
               private Button button_BootLoader;
               private ComboBox comboBox_BootLoader;
               private RadioButton radioButton_BootLoader;
               private TabPage tabPage_Option;
               private CheckBox checkBox_Verify;
               private Button button_FirmwaveProgramming;
               private ImageList imageList1;
               private ComboBox comboBox_FirmwaveProgramming;
               private RadioButton radioButton_FirmwaveProgramming;
               private Button button_DSP;
               private ComboBox comboBox_DSP;
               private CheckBox checkBox_DSP;
               private Button button_Kernel;
               private ComboBox comboBox_Kernel;
               private RadioButton radioButton_Kernel;
               private Label label_Status;
               private Label label_LED;
               private Label label_Time;
               private Label label_Level;
               private ComboBox comboBox_Level;
               private Button button_Clear;
               private TextBox textBox_status;
               private ProgressBar progressBar1;
               private Button button_Connect;
               private Button button_DownLoad;
               private Button button_MemoryTest;
               private Button button_Upload;
               private TextBox textBox_EndAddress;
               private Label label_EndAddress;
               private TextBox textBox_StartAddress;
               private Label label_StartAddress;
               private TextBox textBox_TargetData;
               private Label label_TargetData;
               private TextBox textBox_TargetAddress;
               private Label label_TargetAddress;
               private TextBox textBox_TestCounts;
               private Label label_TestCounts;
               private TextBox textBox_Random;
               private TextBox textBox_Increment;
               private CheckBox checkBox_Increment;
               private CheckBox checkBox_Random;
               private Label label_TestPattern;
               private Button button_Write;
               private Button button_Read;
               private TextBox textBox_1;
               private Label label_1;
               private CheckBox checkBox_PreDownload;
               private TextBox textBox_SerialNumber;
               private RadioButton radioButton_Customized;
               private RadioButton radioButton_UUID;
               private Label label_SerialNumber;
               private TextBox textBox_8;
               private Label label_8;
               private TextBox textBox_7;
               private Label label_7;
               private TextBox textBox_6;
               private Label label_6;
               private TextBox textBox_5;
               private Label label_5;
               private TextBox textBox_4;
               private Label label_4;
               private TextBox textBox_3;
               private Label label_3;
               private TextBox textBox_2;
               private Label label_2;
               private Button button_Reset;
               private TabPage tabPage_DRAM;
               private Label label_ARCH;
               private TabPage tabPage_Upload;
               private TabPage tabPage_Ucode;
               private TextBox textBox_DLL1;
               private Label label_DLL1;
               private TextBox textBox_TIM1;
               private Label label_TIM1;
               private TextBox textBox_PLL;
               private Label label_PLL;
               private TextBox textBox_DLL0;
               private Label label_DLL0;
               private TextBox textBox_MODE;
               private Label label_MODE;
               private TextBox textBox_ARCH;
               private TextBox textBox_DLLO;
               private Label label_DLLO;
               private TextBox textBox_EXT3;
               private Label label_EXT3;
               private TextBox textBox_EXT1;
               private Label label_EXT1;
               private TextBox textBox_DLLC;
               private Label label_DLLC;
               private TextBox textBox_EXT2;
               private Label label1_EXT2;
               private TextBox textBox_EXT0;
               private Label label1_EXT0;
               private TextBox textBox_DLL3;
               private Label label_DLL3;
               private TextBox textBox_REF;
               private Label label_REF;
               private TextBox textBox_EXT;
               private Label label_EXT;
               private TextBox textBox_DLL2;
               private Label label_DLL2;
               private TextBox textBox_TIM2;
               private Label label_TIM2;
               private TextBox textBox_CFG;
               private Label label_CFG;
               private Button button_Apply;
               private Button button_File;
               private Button button_Device;
               private Button button_FWSAVE;
               private ComboBox comboBox_FWSAVE;
               private RadioButton radioButton_Firmware_Saving;
               private RadioButton radioButton_PTB;
               private TextBox textBox_Memd;
               private Label label_Memd;
               private TextBox textBox_RAMSize;
               private Label label_RAMSize;
               private TextBox textBox_Code;
               private Label label_Code;
               private TextBox textBox_RAMStart;
               private Label label_RAMStart;
               private TextBox textBox_Sub1;
               private Label label_Sub1;
               private TextBox textBox_Data;
               private Label label_Data;
               private CheckBox checkBox_HAL;
               private FolderBrowserDialog folderBrowserDialog1;
               private Button button_edit;
               private TabPage tabPage_Mac;
               private Button button_Get;
               private Button button_Set;
               private GroupBox groupBox_Ethernet;
               private NumericUpDown numericUpDown_Ethernet;
               private TextBox textBox_Ethernet_Input;
               private TextBox textBox_Ethernet_File;
               private RadioButton radioButton_Ethernet_Input;
               private RadioButton radioButton_Ethernet_File;
               private Button button_Ethernet;
               private CheckBox checkBox_WriteWithEthernet;
               private GroupBox groupBox_WIFI;
               private Button button_WIFI;
               private NumericUpDown numericUpDown_WIFI;
               private TextBox textBox_WIFI_Input;
               private TextBox textBox_WIFI_File;
               private RadioButton radioButton_WIFI_Input;
               private RadioButton radioButton_WIFI_File;
               private CheckBox checkBox_WriteWithWIFI;
               private CheckBox checkBox_WriteWithUSBEthernet;
               private GroupBox groupBox_USBEthernet;
               private Button button_USBEthernet;
               private NumericUpDown numericUpDown_USBEthernet;
               private TextBox textBox_USBEthernet_Input;
               private TextBox textBox_USBEthernet_File;
               private RadioButton radioButton_USBEthernet_Input;
               private RadioButton radioButton_USBEthernet_File;
               private NotifyIcon notifyIcon1;
               private GroupBox Group_programming;
               /// <summary>
               /// Container for components that need disposal, such as imageList1 and notifyIcon1;
               /// DisposeComponents releases it.
               /// </summary>
               private IContainer components;

               /// <summary>
               /// Appends text to the status box from any thread. A call from a worker thread while
               /// the form is visible is re-issued on the UI thread through Invoke. A call on the
               /// UI thread appends directly. When the form is hidden, the text goes to the console
               /// instead.
               /// </summary>
               public unsafe void AddMsgMethod(string msg)
               {
                      // Both conditions are needed: an off-thread call while the form is hidden
                      // skips Invoke and falls through to the console branch, because the Visible
                      // test in the middle branch fails as well.
                      if (this.textBox_status.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    msg
                             };
                             Form_main.AddMsgDelegate method = new Form_main.AddMsgDelegate(this.AddMsgMethod);
                             // Invoke waits until the UI thread has run the append, so messages
                             // from one worker appear in the order they were sent.
                             base.Invoke(method, array);
                      }
                      else if (this.Visible)
                      {
                             this.textBox_status.AppendText(msg);
                      }
                      else
                      {
                             // The ANSI copy is printed to the console as it is, never read as a format.
                             IntPtr intPtr = Marshal.StringToHGlobalAnsi(msg);
                             usbtool.Module1._cprintf("%s", (sbyte*)intPtr);
                             // The unmanaged ANSI copy is released right after printing; nothing
                             // keeps the pointer.
                             Marshal.FreeHGlobal(intPtr);
                      }
               }

               /// <summary>
               /// Sets the progress bar range, moved onto the UI thread while the form is visible.
               /// Set the range before positions, because SetProgPosMethod clamps against the
               /// Maximum set here.
               /// </summary>
               public void SetProgRangeMethod(int lower, int upper)
               {
                      if (this.progressBar1.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    lower,
                                    upper
                             };
                             Form_main.SetProgRangeDelegate method = new Form_main.SetProgRangeDelegate(this.SetProgRangeMethod);
                             base.Invoke(method, array);
                      }
                      else
                      {
                             // Minimum is assigned before Maximum. ProgressBar adjusts the other
                             // bound itself when a new value crosses it.
                             this.progressBar1.Minimum = lower;
                             this.progressBar1.Maximum = upper;
                      }
               }

               /// <summary>
               /// Moves the progress bar, handed to the UI thread while the form is visible.
               /// </summary>
               public void SetProgPosMethod(int pos)
               {
                      if (this.progressBar1.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    pos
                             };
                             Form_main.SetProgPosDelegate method = new Form_main.SetProgPosDelegate(this.SetProgPosMethod);
                             base.Invoke(method, array);
                      }
                      else
                      {
                             // Only the upper end is clamped, because ProgressBar.Value throws
                             // ArgumentOutOfRangeException outside its range. With range 0..100, a
                             // pos of 130 shows 100.
                             if (pos > this.progressBar1.Maximum)
                             {
                                    pos = this.progressBar1.Maximum;
                             }
                             this.progressBar1.Value = pos;
                      }
               }

               /// <summary>
               /// Records the form state and shows its LED icon, moved onto the UI thread while
               /// visible. The image list keys are idle, ok, fail and wait in that order. States 0,
               /// 1 and 2 get their own icons, and the busy states 3, 4 and 5 share the wait icon.
               /// </summary>
               public void SetState(int state)
               {
                      if (this.label_LED.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    state
                             };
                             Form_main.SetStateDelegate method = new Form_main.SetStateDelegate(this.SetState);
                             base.Invoke(method, array);
                      }
                      else
                      {
                             // A state outside 0 to 5 leaves the icon as it was but is still
                             // stored below.
                             switch (state)
                             {
                             case 0:
                                    this.label_LED.ImageIndex = 0;
                                    break;
                             case 1:
                                    this.label_LED.ImageIndex = 1;
                                    break;
                             case 2:
                                    this.label_LED.ImageIndex = 2;
                                    break;
                             case 3:
                             case 4:
                             case 5:
                                    this.label_LED.ImageIndex = 3;
                                    break;
                             }
                             // Stored after the icon is set. The polling threads read this field,
                             // so a worker's final SetState(1) or SetState(2) is what stops them.
                             this.m_iState = state;
                      }
               }

               /// <summary>
               /// Shows an information box on the UI thread. Because Invoke is synchronous, a
               /// worker calling this stops until the user closes the box.
               /// </summary>
               public void ShowMsg(string msg)
               {
                      if (base.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    msg
                             };
                             Form_main.ShowMsgDelegate method = new Form_main.ShowMsgDelegate(this.ShowMsg);
                             base.Invoke(method, array);
                      }
                      else
                      {
                             MessageBox.Show(msg, "DirectUSB", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      }
               }

               /// <summary>
               /// Re-enables the Download button that StartDownload disabled, moved onto the UI
               /// thread while the form is visible.
               /// </summary>
               public void EndDownload()
               {
                      if (this.button_Connect.InvokeRequired && this.Visible)
                      {
                             Form_main.EndDownloadDelegate method = new Form_main.EndDownloadDelegate(this.EndDownload);
                             base.Invoke(method);
                      }
                      else
                      {
                             this.button_DownLoad.Enabled = true;
                      }
               }

               /// <summary>
               /// Re-enables the Memory Test button that StartMemTest disabled. MemTestProcess
               /// calls it before setting the final state.
               /// </summary>
               public void EndMemTest()
               {
                      if (this.button_MemoryTest.InvokeRequired && this.Visible)
                      {
                             Form_main.EndMemTestDelegate method = new Form_main.EndMemTestDelegate(this.EndMemTest);
                             base.Invoke(method);
                      }
                      else
                      {
                             this.button_MemoryTest.Enabled = true;
                      }
               }

               /// <summary>
               /// Re-enables the Upload button that StartUpload disabled. UploadProcess calls it
               /// before setting the final state.
               /// </summary>
               public void EndUpload()
               {
                      if (this.button_Upload.InvokeRequired && this.Visible)
                      {
                             Form_main.EndUploadDelegate method = new Form_main.EndUploadDelegate(this.EndUpload);
                             base.Invoke(method);
                      }
                      else
                      {
                             this.button_Upload.Enabled = true;
                      }
               }

               /// <summary>
               /// Re-enables the Set button. WriteMACProcess calls it once every device has been
               /// handled.
               /// </summary>
               public void EndWriteMAC()
               {
                      if (this.button_Set.InvokeRequired && this.Visible)
                      {
                             Form_main.EndWriteMACDelegate method = new Form_main.EndWriteMACDelegate(this.EndWriteMAC);
                             base.Invoke(method);
                      }
                      else
                      {
                             this.button_Set.Enabled = true;
                      }
               }

               /// <summary>
               /// Re-enables the Get button. ReadMACProcess calls it once every device has been
               /// handled.
               /// </summary>
               public void EndReadMAC()
               {
                      if (this.button_Get.InvokeRequired && this.Visible)
                      {
                             Form_main.EndReadMACDelegate method = new Form_main.EndReadMACDelegate(this.EndReadMAC);
                             base.Invoke(method);
                      }
                      else
                      {
                             this.button_Get.Enabled = true;
                      }
               }

               /// <summary>
               /// Reads a text box from any thread. Off the UI thread the read goes through Invoke,
               /// and the returned object is turned back into a string.
               /// </summary>
               public string GetTextBox(System.Windows.Forms.TextBox tb)
               {
                      string result;
                      if (tb.InvokeRequired && this.Visible)
                      {
                             Form_main.GetTextBoxDelegate method = new Form_main.GetTextBoxDelegate(this.GetTextBox);
                             object[] args = new object[]{
                                    tb
                             };
                             // Invoke returns the delegate's result as an object; ToString on it
                             // gives back the same text.
                             result = base.Invoke(method, args).ToString();
                      }
                      else
                      {
                             result = tb.Text;
                      }
                      return result;
               }

               /// <summary>
               /// Writes a text box from any thread, handed to the UI thread while the form is
               /// visible. UpDownChange uses it to show the chosen MAC line.
               /// </summary>
               public void SetTextBox(System.Windows.Forms.TextBox tb, string str)
               {
                      if (tb.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    tb,
                                    str
                             };
                             Form_main.SetTextBoxDelegate method = new Form_main.SetTextBoxDelegate(this.SetTextBox);
                             base.Invoke(method, array);
                      }
                      else
                      {
                             tb.Text = str;
                      }
               }

               /// <summary>
               /// Sets a spinner from any thread. The int is widened to decimal because
               /// NumericUpDown.Value is a decimal, and a value outside Minimum..Maximum throws
               /// ArgumentOutOfRangeException.
               /// </summary>
               public void SetNumericUpDown(NumericUpDown ud, int val)
               {
                      if (ud.InvokeRequired && this.Visible)
                      {
                             object[] args = new object[]{
                                    ud,
                                    val
                             };
                             Form_main.SetNumericUpDownDelegate method = new Form_main.SetNumericUpDownDelegate(this.SetNumericUpDown);
                             base.Invoke(method, args);
                      }
                      else
                      {
                             decimal value = new decimal(val);
                             ud.Value = value;
                      }
               }

               /// <summary>
               /// Reads a spinner as an int from any thread. On the Invoke path the int result
               /// comes back boxed and is parsed from its text.
               /// </summary>
               public int GetNumericUpDown(NumericUpDown ud)
               {
                      int result;
                      if (ud.InvokeRequired && this.Visible)
                      {
                             object[] array = new object[]{
                                    ud
                             };
                             Form_main.GetNumericUpDownDelegate method = new Form_main.GetNumericUpDownDelegate(this.GetNumericUpDown);
                             result = int.Parse(base.Invoke(method, array).ToString());
                      }
                      else
                      {
                             // decimal.ToInt16 throws OverflowException for values outside
                             // -32768..32767 and drops any fraction toward zero; for example, 7.9
                             // gives 7.
                             result = decimal.ToInt16(ud.Value);
                      }
                      return result;
               }

               /// <summary>
               /// Disposes the component container if it was created. Dispose(true) calls this
               /// before the base class disposes the form.
               /// </summary>
               private void DisposeComponents()
               {
                      IContainer container = this.components;
                      if (container != null)
                      {
                             container.Dispose();
                      }
               }

               /// <summary>
               /// Builds every control, places it and wires its events, with layout suspended on
               /// each container until the end so that the many property changes are laid out once.
               /// The following defaults are set here. The boot loader radio, the PTB radio and
               /// each MAC group's Input radio start checked. The DRAM tab's register boxes and its
               /// Apply button start disabled until UpdateUIBoard enables them. comboBox_Level
               /// lists ERROR, INFO and DEBUG and starts disabled. The image list keys idle, ok,
               /// fail and wait are in the order SetState's icon indices assume.
               /// </summary>
               private void InitializeComponent()
               {
                      this.components = new Container();
                      object[] array;
                      ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_main));
                      this.groupBox_Config = new GroupBox();
                      this.button_edit = new Button();
                      this.comboBox_Core = new ComboBox();
                      this.label_Core = new Label();
                      this.comboBox_Freq = new ComboBox();
                      this.label_DRAM = new Label();
                      this.comboBox_Board = new ComboBox();
                      this.label_Board = new Label();
                      this.tabControl = new TabControl();
                      this.tabPage_DRAM = new TabPage();
                      this.button_Apply = new Button();
                      this.button_File = new Button();
                      this.button_Device = new Button();
                      this.textBox_DLLO = new TextBox();
                      this.label_DLLO = new Label();
                      this.textBox_EXT3 = new TextBox();
                      this.label_EXT3 = new Label();
                      this.textBox_EXT1 = new TextBox();
                      this.label_EXT1 = new Label();
                      this.textBox_DLLC = new TextBox();
                      this.label_DLLC = new Label();
                      this.textBox_EXT2 = new TextBox();
                      this.label1_EXT2 = new Label();
                      this.textBox_EXT0 = new TextBox();
                      this.label1_EXT0 = new Label();
                      this.textBox_DLL3 = new TextBox();
                      this.label_DLL3 = new Label();
                      this.textBox_REF = new TextBox();
                      this.label_REF = new Label();
                      this.textBox_EXT = new TextBox();
                      this.label_EXT = new Label();
                      this.textBox_DLL2 = new TextBox();
                      this.label_DLL2 = new Label();
                      this.textBox_TIM2 = new TextBox();
                      this.label_TIM2 = new Label();
                      this.textBox_CFG = new TextBox();
                      this.label_CFG = new Label();
                      this.textBox_DLL1 = new TextBox();
                      this.label_DLL1 = new Label();
                      this.textBox_TIM1 = new TextBox();
                      this.label_TIM1 = new Label();
                      this.textBox_PLL = new TextBox();
                      this.label_PLL = new Label();
                      this.textBox_DLL0 = new TextBox();
                      this.label_DLL0 = new Label();
                      this.textBox_MODE = new TextBox();
                      this.label_MODE = new Label();
                      this.textBox_ARCH = new TextBox();
                      this.label_ARCH = new Label();
                      this.tabPage_Download = new TabPage();
                      this.checkBox_HAL = new CheckBox();
                      this.button_DSP = new Button();
                      this.comboBox_DSP = new ComboBox();
                      this.checkBox_DSP = new CheckBox();
                      this.button_Kernel = new Button();
                      this.comboBox_Kernel = new ComboBox();
                      this.radioButton_Kernel = new RadioButton();
                      this.button_BootLoader = new Button();
                      this.comboBox_BootLoader = new ComboBox();
                      this.radioButton_BootLoader = new RadioButton();
                      this.tabPage_Memory = new TabPage();
                      this.textBox_Random = new TextBox();
                      this.textBox_Increment = new TextBox();
                      this.checkBox_Increment = new CheckBox();
                      this.checkBox_Random = new CheckBox();
                      this.label_TestPattern = new Label();
                      this.button_Write = new Button();
                      this.button_Read = new Button();
                      this.textBox_TargetData = new TextBox();
                      this.label_TargetData = new Label();
                      this.textBox_TargetAddress = new TextBox();
                      this.label_TargetAddress = new Label();
                      this.textBox_TestCounts = new TextBox();
                      this.label_TestCounts = new Label();
                      this.textBox_EndAddress = new TextBox();
                      this.label_EndAddress = new Label();
                      this.textBox_StartAddress = new TextBox();
                      this.label_StartAddress = new Label();
                      this.tabPage_Upload = new TabPage();
                      this.button_FWSAVE = new Button();
                      this.comboBox_FWSAVE = new ComboBox();
                      this.radioButton_Firmware_Saving = new RadioButton();
                      this.radioButton_PTB = new RadioButton();
                      this.tabPage_Option = new TabPage();
                      this.button_Reset = new Button();
                      this.textBox_SerialNumber = new TextBox();
                      this.radioButton_Customized = new RadioButton();
                      this.radioButton_UUID = new RadioButton();
                      this.label_SerialNumber = new Label();
                      this.textBox_8 = new TextBox();
                      this.label_8 = new Label();
                      this.textBox_7 = new TextBox();
                      this.label_7 = new Label();
                      this.textBox_6 = new TextBox();
                      this.label_6 = new Label();
                      this.textBox_5 = new TextBox();
                      this.label_5 = new Label();
                      this.textBox_4 = new TextBox();
                      this.label_4 = new Label();
                      this.textBox_3 = new TextBox();
                      this.label_3 = new Label();
                      this.textBox_2 = new TextBox();
                      this.label_2 = new Label();
                      this.textBox_1 = new TextBox();
                      this.label_1 = new Label();
                      this.checkBox_PreDownload = new CheckBox();
                      this.tabPage_Ucode = new TabPage();
                      this.textBox_Data = new TextBox();
                      this.label_Data = new Label();
                      this.textBox_Sub1 = new TextBox();
                      this.label_Sub1 = new Label();
                      this.textBox_Memd = new TextBox();
                      this.label_Memd = new Label();
                      this.textBox_RAMSize = new TextBox();
                      this.label_RAMSize = new Label();
                      this.textBox_Code = new TextBox();
                      this.label_Code = new Label();
                      this.textBox_RAMStart = new TextBox();
                      this.label_RAMStart = new Label();
                      this.tabPage_Mac = new TabPage();
                      this.checkBox_WriteWithUSBEthernet = new CheckBox();
                      this.groupBox_USBEthernet = new GroupBox();
                      this.button_USBEthernet = new Button();
                      this.numericUpDown_USBEthernet = new NumericUpDown();
                      this.textBox_USBEthernet_Input = new TextBox();
                      this.textBox_USBEthernet_File = new TextBox();
                      this.radioButton_USBEthernet_Input = new RadioButton();
                      this.radioButton_USBEthernet_File = new RadioButton();
                      this.checkBox_WriteWithWIFI = new CheckBox();
                      this.groupBox_WIFI = new GroupBox();
                      this.button_WIFI = new Button();
                      this.numericUpDown_WIFI = new NumericUpDown();
                      this.textBox_WIFI_Input = new TextBox();
                      this.textBox_WIFI_File = new TextBox();
                      this.radioButton_WIFI_Input = new RadioButton();
                      this.radioButton_WIFI_File = new RadioButton();
                      this.checkBox_WriteWithEthernet = new CheckBox();
                      this.groupBox_Ethernet = new GroupBox();
                      this.button_Ethernet = new Button();
                      this.numericUpDown_Ethernet = new NumericUpDown();
                      this.textBox_Ethernet_Input = new TextBox();
                      this.textBox_Ethernet_File = new TextBox();
                      this.radioButton_Ethernet_Input = new RadioButton();
                      this.radioButton_Ethernet_File = new RadioButton();
                      this.button_Set = new Button();
                      this.button_Get = new Button();
                      this.checkBox_Verify = new CheckBox();
                      this.button_FirmwaveProgramming = new Button();
                      this.comboBox_FirmwaveProgramming = new ComboBox();
                      this.radioButton_FirmwaveProgramming = new RadioButton();
                      this.label_Status = new Label();
                      this.label_LED = new Label();
                      this.imageList1 = new ImageList(this.components);
                      this.label_Time = new Label();
                      this.label_Level = new Label();
                      this.comboBox_Level = new ComboBox();
                      this.button_Clear = new Button();
                      this.textBox_status = new TextBox();
                      this.progressBar1 = new ProgressBar();
                      this.button_Connect = new Button();
                      this.button_DownLoad = new Button();
                      this.button_MemoryTest = new Button();
                      this.button_Upload = new Button();
                      this.openFileDialog1 = new OpenFileDialog();
                      this.folderBrowserDialog1 = new FolderBrowserDialog();
                      this.notifyIcon1 = new NotifyIcon(this.components);
                      this.Group_programming = new GroupBox();
                      this.groupBox_Config.SuspendLayout();
                      this.tabControl.SuspendLayout();
                      this.tabPage_DRAM.SuspendLayout();
                      this.tabPage_Download.SuspendLayout();
                      this.tabPage_Memory.SuspendLayout();
                      this.tabPage_Upload.SuspendLayout();
                      this.tabPage_Option.SuspendLayout();
                      this.tabPage_Ucode.SuspendLayout();
                      this.tabPage_Mac.SuspendLayout();
                      this.groupBox_USBEthernet.SuspendLayout();
                      this.numericUpDown_USBEthernet.BeginInit();
                      this.groupBox_WIFI.SuspendLayout();
                      this.numericUpDown_WIFI.BeginInit();
                      this.groupBox_Ethernet.SuspendLayout();
                      this.numericUpDown_Ethernet.BeginInit();
                      this.Group_programming.SuspendLayout();
                      base.SuspendLayout();
                      this.groupBox_Config.Controls.Add(this.button_edit);
                      this.groupBox_Config.Controls.Add(this.comboBox_Core);
                      this.groupBox_Config.Controls.Add(this.label_Core);
                      this.groupBox_Config.Controls.Add(this.comboBox_Freq);
                      this.groupBox_Config.Controls.Add(this.label_DRAM);
                      this.groupBox_Config.Controls.Add(this.comboBox_Board);
                      this.groupBox_Config.Controls.Add(this.label_Board);
                      Point location = new Point(12, 12);
                      this.groupBox_Config.Location = location;
                      this.groupBox_Config.Name = "groupBox_Config";
                      Size size = new Size(474, 68);
                      this.groupBox_Config.Size = size;
                      this.groupBox_Config.TabIndex = 0;
                      this.groupBox_Config.TabStop = false;
                      this.groupBox_Config.Text = "Config";
                      Point location2 = new Point(403, 33);
                      this.button_edit.Location = location2;
                      this.button_edit.Name = "button_edit";
                      Size size2 = new Size(48, 23);
                      this.button_edit.Size = size2;
                      this.button_edit.TabIndex = 14;
                      this.button_edit.Text = "Edit";
                      this.button_edit.UseVisualStyleBackColor = true;
                      this.button_edit.Click += new EventHandler(this.button_edit_Click);
                      this.comboBox_Core.DropDownStyle = ComboBoxStyle.DropDownList;
                      this.comboBox_Core.FormattingEnabled = true;
                      Point location3 = new Point(324, 34);
                      this.comboBox_Core.Location = location3;
                      this.comboBox_Core.Name = "comboBox_Core";
                      Size size3 = new Size(71, 20);
                      this.comboBox_Core.Size = size3;
                      this.comboBox_Core.TabIndex = 5;
                      this.label_Core.AutoSize = true;
                      Point location4 = new Point(287, 36);
                      this.label_Core.Location = location4;
                      this.label_Core.Name = "label_Core";
                      Size size4 = new Size(35, 12);
                      this.label_Core.Size = size4;
                      this.label_Core.TabIndex = 4;
                      this.label_Core.Text = "Core:";
                      this.comboBox_Freq.DropDownStyle = ComboBoxStyle.DropDownList;
                      this.comboBox_Freq.FormattingEnabled = true;
                      Point location5 = new Point(205, 34);
                      this.comboBox_Freq.Location = location5;
                      this.comboBox_Freq.Name = "comboBox_Freq";
                      Size size5 = new Size(76, 20);
                      this.comboBox_Freq.Size = size5;
                      this.comboBox_Freq.TabIndex = 3;
                      this.label_DRAM.AutoSize = true;
                      Point location6 = new Point(157, 37);
                      this.label_DRAM.Location = location6;
                      this.label_DRAM.Name = "label_DRAM";
                      Size size6 = new Size(35, 12);
                      this.label_DRAM.Size = size6;
                      this.label_DRAM.TabIndex = 2;
                      this.label_DRAM.Text = "DRAM:";
                      this.comboBox_Board.DropDownStyle = ComboBoxStyle.DropDownList;
                      this.comboBox_Board.FormattingEnabled = true;
                      Point location7 = new Point(49, 33);
                      this.comboBox_Board.Location = location7;
                      this.comboBox_Board.Name = "comboBox_Board";
                      Size size7 = new Size(102, 20);
                      this.comboBox_Board.Size = size7;
                      this.comboBox_Board.TabIndex = 1;
                      this.comboBox_Board.SelectedIndexChanged += new EventHandler(this.comboBox_Board_SelectedIndexChanged);
                      this.label_Board.AutoSize = true;
                      Point location8 = new Point(6, 33);
                      this.label_Board.Location = location8;
                      this.label_Board.Name = "label_Board";
                      Size size8 = new Size(41, 12);
                      this.label_Board.Size = size8;
                      this.label_Board.TabIndex = 0;
                      this.label_Board.Text = "Board:";
                      this.tabControl.Controls.Add(this.tabPage_DRAM);
                      this.tabControl.Controls.Add(this.tabPage_Download);
                      this.tabControl.Controls.Add(this.tabPage_Memory);
                      this.tabControl.Controls.Add(this.tabPage_Upload);
                      this.tabControl.Controls.Add(this.tabPage_Option);
                      this.tabControl.Controls.Add(this.tabPage_Ucode);
                      this.tabControl.Controls.Add(this.tabPage_Mac);
                      Point location9 = new Point(12, 86);
                      this.tabControl.Location = location9;
                      this.tabControl.Name = "tabControl";
                      this.tabControl.SelectedIndex = 0;
                      Size size9 = new Size(470, 280);
                      this.tabControl.Size = size9;
                      this.tabControl.TabIndex = 1;
                      this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
                      this.tabPage_DRAM.Controls.Add(this.button_Apply);
                      this.tabPage_DRAM.Controls.Add(this.button_File);
                      this.tabPage_DRAM.Controls.Add(this.button_Device);
                      this.tabPage_DRAM.Controls.Add(this.textBox_DLLO);
                      this.tabPage_DRAM.Controls.Add(this.label_DLLO);
                      this.tabPage_DRAM.Controls.Add(this.textBox_EXT3);
                      this.tabPage_DRAM.Controls.Add(this.label_EXT3);
                      this.tabPage_DRAM.Controls.Add(this.textBox_EXT1);
                      this.tabPage_DRAM.Controls.Add(this.label_EXT1);
                      this.tabPage_DRAM.Controls.Add(this.textBox_DLLC);
                      this.tabPage_DRAM.Controls.Add(this.label_DLLC);
                      this.tabPage_DRAM.Controls.Add(this.textBox_EXT2);
                      this.tabPage_DRAM.Controls.Add(this.label1_EXT2);
                      this.tabPage_DRAM.Controls.Add(this.textBox_EXT0);
                      this.tabPage_DRAM.Controls.Add(this.label1_EXT0);
                      this.tabPage_DRAM.Controls.Add(this.textBox_DLL3);
                      this.tabPage_DRAM.Controls.Add(this.label_DLL3);
                      this.tabPage_DRAM.Controls.Add(this.textBox_REF);
                      this.tabPage_DRAM.Controls.Add(this.label_REF);
                      this.tabPage_DRAM.Controls.Add(this.textBox_EXT);
                      this.tabPage_DRAM.Controls.Add(this.label_EXT);
                      this.tabPage_DRAM.Controls.Add(this.textBox_DLL2);
                      this.tabPage_DRAM.Controls.Add(this.label_DLL2);
                      this.tabPage_DRAM.Controls.Add(this.textBox_TIM2);
                      this.tabPage_DRAM.Controls.Add(this.label_TIM2);
                      this.tabPage_DRAM.Controls.Add(this.textBox_CFG);
                      this.tabPage_DRAM.Controls.Add(this.label_CFG);
                      this.tabPage_DRAM.Controls.Add(this.textBox_DLL1);
                      this.tabPage_DRAM.Controls.Add(this.label_DLL1);
                      this.tabPage_DRAM.Controls.Add(this.textBox_TIM1);
                      this.tabPage_DRAM.Controls.Add(this.label_TIM1);
                      this.tabPage_DRAM.Controls.Add(this.textBox_PLL);
                      this.tabPage_DRAM.Controls.Add(this.label_PLL);
                      this.tabPage_DRAM.Controls.Add(this.textBox_DLL0);
                      this.tabPage_DRAM.Controls.Add(this.label_DLL0);
                      this.tabPage_DRAM.Controls.Add(this.textBox_MODE);
                      this.tabPage_DRAM.Controls.Add(this.label_MODE);
                      this.tabPage_DRAM.Controls.Add(this.textBox_ARCH);
                      this.tabPage_DRAM.Controls.Add(this.label_ARCH);
                      Point location10 = new Point(4, 21);
                      this.tabPage_DRAM.Location = location10;
                      this.tabPage_DRAM.Name = "tabPage_DRAM";
                      Size size10 = new Size(462, 255);
                      this.tabPage_DRAM.Size = size10;
                      this.tabPage_DRAM.TabIndex = 3;
                      this.tabPage_DRAM.Text = "DRAM";
                      this.tabPage_DRAM.UseVisualStyleBackColor = true;
                      this.button_Apply.Enabled = false;
                      Point location11 = new Point(375, 187);
                      this.button_Apply.Location = location11;
                      this.button_Apply.Name = "button_Apply";
                      Size size11 = new Size(52, 23);
                      this.button_Apply.Size = size11;
                      this.button_Apply.TabIndex = 38;
                      this.button_Apply.Text = "Apply";
                      this.button_Apply.UseVisualStyleBackColor = true;
                      this.button_Apply.Click += new EventHandler(this.button_Apply_Click);
                      Point location12 = new Point(317, 187);
                      this.button_File.Location = location12;
                      this.button_File.Name = "button_File";
                      Size size12 = new Size(52, 23);
                      this.button_File.Size = size12;
                      this.button_File.TabIndex = 37;
                      this.button_File.Text = "File";
                      this.button_File.UseVisualStyleBackColor = true;
                      this.button_File.Click += new EventHandler(this.button_File_Click);
                      Point location13 = new Point(259, 187);
                      this.button_Device.Location = location13;
                      this.button_Device.Name = "button_Device";
                      Size size13 = new Size(52, 23);
                      this.button_Device.Size = size13;
                      this.button_Device.TabIndex = 36;
                      this.button_Device.Text = "Device";
                      this.button_Device.UseVisualStyleBackColor = true;
                      this.button_Device.Click += new EventHandler(this.button_Device_Click);
                      this.textBox_DLLO.Enabled = false;
                      Point location14 = new Point(339, 150);
                      this.textBox_DLLO.Location = location14;
                      this.textBox_DLLO.Name = "textBox_DLLO";
                      Size size14 = new Size(88, 21);
                      this.textBox_DLLO.Size = size14;
                      this.textBox_DLLO.TabIndex = 35;
                      this.label_DLLO.AutoSize = true;
                      Point location15 = new Point(293, 153);
                      this.label_DLLO.Location = location15;
                      this.label_DLLO.Name = "label_DLLO";
                      Size size15 = new Size(41, 12);
                      this.label_DLLO.Size = size15;
                      this.label_DLLO.TabIndex = 34;
                      this.label_DLLO.Text = "DLL-O:";
                      this.textBox_EXT3.Enabled = false;
                      Point location16 = new Point(199, 150);
                      this.textBox_EXT3.Location = location16;
                      this.textBox_EXT3.Name = "textBox_EXT3";
                      Size size16 = new Size(88, 21);
                      this.textBox_EXT3.Size = size16;
                      this.textBox_EXT3.TabIndex = 33;
                      this.label_EXT3.AutoSize = true;
                      Point location17 = new Point(153, 153);
                      this.label_EXT3.Location = location17;
                      this.label_EXT3.Name = "label_EXT3";
                      Size size17 = new Size(35, 12);
                      this.label_EXT3.Size = size17;
                      this.label_EXT3.TabIndex = 32;
                      this.label_EXT3.Text = "EXT3:";
                      this.textBox_EXT1.Enabled = false;
                      Point location18 = new Point(59, 150);
                      this.textBox_EXT1.Location = location18;
                      this.textBox_EXT1.Name = "textBox_EXT1";
                      Size size18 = new Size(88, 21);
                      this.textBox_EXT1.Size = size18;
                      this.textBox_EXT1.TabIndex = 31;
                      this.label_EXT1.AutoSize = true;
                      Point location19 = new Point(13, 153);
                      this.label_EXT1.Location = location19;
                      this.label_EXT1.Name = "label_EXT1";
                      Size size19 = new Size(35, 12);
                      this.label_EXT1.Size = size19;
                      this.label_EXT1.TabIndex = 30;
                      this.label_EXT1.Text = "EXT1:";
                      this.textBox_DLLC.Enabled = false;
                      Point location20 = new Point(339, 122);
                      this.textBox_DLLC.Location = location20;
                      this.textBox_DLLC.Name = "textBox_DLLC";
                      Size size20 = new Size(88, 21);
                      this.textBox_DLLC.Size = size20;
                      this.textBox_DLLC.TabIndex = 29;
                      this.label_DLLC.AutoSize = true;
                      Point location21 = new Point(293, 125);
                      this.label_DLLC.Location = location21;
                      this.label_DLLC.Name = "label_DLLC";
                      Size size21 = new Size(41, 12);
                      this.label_DLLC.Size = size21;
                      this.label_DLLC.TabIndex = 28;
                      this.label_DLLC.Text = "DLL-C:";
                      this.textBox_EXT2.Enabled = false;
                      Point location22 = new Point(199, 122);
                      this.textBox_EXT2.Location = location22;
                      this.textBox_EXT2.Name = "textBox_EXT2";
                      Size size22 = new Size(88, 21);
                      this.textBox_EXT2.Size = size22;
                      this.textBox_EXT2.TabIndex = 27;
                      this.label1_EXT2.AutoSize = true;
                      Point location23 = new Point(153, 125);
                      this.label1_EXT2.Location = location23;
                      this.label1_EXT2.Name = "label1_EXT2";
                      Size size23 = new Size(35, 12);
                      this.label1_EXT2.Size = size23;
                      this.label1_EXT2.TabIndex = 26;
                      this.label1_EXT2.Text = "EXT2:";
                      this.textBox_EXT0.Enabled = false;
                      Point location24 = new Point(59, 122);
                      this.textBox_EXT0.Location = location24;
                      this.textBox_EXT0.Name = "textBox_EXT0";
                      Size size24 = new Size(88, 21);
                      this.textBox_EXT0.Size = size24;
                      this.textBox_EXT0.TabIndex = 25;
                      this.label1_EXT0.AutoSize = true;
                      Point location25 = new Point(13, 125);
                      this.label1_EXT0.Location = location25;
                      this.label1_EXT0.Name = "label1_EXT0";
                      Size size25 = new Size(35, 12);
                      this.label1_EXT0.Size = size25;
                      this.label1_EXT0.TabIndex = 24;
                      this.label1_EXT0.Text = "EXT0:";
                      this.textBox_DLL3.Enabled = false;
                      Point location26 = new Point(339, 94);
                      this.textBox_DLL3.Location = location26;
                      this.textBox_DLL3.Name = "textBox_DLL3";
                      Size size26 = new Size(88, 21);
                      this.textBox_DLL3.Size = size26;
                      this.textBox_DLL3.TabIndex = 23;
                      this.label_DLL3.AutoSize = true;
                      Point location27 = new Point(293, 97);
                      this.label_DLL3.Location = location27;
                      this.label_DLL3.Name = "label_DLL3";
                      Size size27 = new Size(35, 12);
                      this.label_DLL3.Size = size27;
                      this.label_DLL3.TabIndex = 22;
                      this.label_DLL3.Text = "DLL3:";
                      this.textBox_REF.Enabled = false;
                      Point location28 = new Point(199, 94);
                      this.textBox_REF.Location = location28;
                      this.textBox_REF.Name = "textBox_REF";
                      Size size28 = new Size(88, 21);
                      this.textBox_REF.Size = size28;
                      this.textBox_REF.TabIndex = 21;
                      this.label_REF.AutoSize = true;
                      Point location29 = new Point(153, 97);
                      this.label_REF.Location = location29;
                      this.label_REF.Name = "label_REF";
                      Size size29 = new Size(29, 12);
                      this.label_REF.Size = size29;
                      this.label_REF.TabIndex = 20;
                      this.label_REF.Text = "REF:";
                      this.textBox_EXT.Enabled = false;
                      Point location30 = new Point(59, 94);
                      this.textBox_EXT.Location = location30;
                      this.textBox_EXT.Name = "textBox_EXT";
                      Size size30 = new Size(88, 21);
                      this.textBox_EXT.Size = size30;
                      this.textBox_EXT.TabIndex = 19;
                      this.label_EXT.AutoSize = true;
                      Point location31 = new Point(13, 97);
                      this.label_EXT.Location = location31;
                      this.label_EXT.Name = "label_EXT";
                      Size size31 = new Size(29, 12);
                      this.label_EXT.Size = size31;
                      this.label_EXT.TabIndex = 18;
                      this.label_EXT.Text = "EXT:";
                      this.textBox_DLL2.Enabled = false;
                      Point location32 = new Point(339, 66);
                      this.textBox_DLL2.Location = location32;
                      this.textBox_DLL2.Name = "textBox_DLL2";
                      Size size32 = new Size(88, 21);
                      this.textBox_DLL2.Size = size32;
                      this.textBox_DLL2.TabIndex = 17;
                      this.label_DLL2.AutoSize = true;
                      Point location33 = new Point(293, 69);
                      this.label_DLL2.Location = location33;
                      this.label_DLL2.Name = "label_DLL2";
                      Size size33 = new Size(35, 12);
                      this.label_DLL2.Size = size33;
                      this.label_DLL2.TabIndex = 16;
                      this.label_DLL2.Text = "DLL2:";
                      this.textBox_TIM2.Enabled = false;
                      Point location34 = new Point(199, 66);
                      this.textBox_TIM2.Location = location34;
                      this.textBox_TIM2.Name = "textBox_TIM2";
                      Size size34 = new Size(88, 21);
                      this.textBox_TIM2.Size = size34;
                      this.textBox_TIM2.TabIndex = 15;
                      this.label_TIM2.AutoSize = true;
                      Point location35 = new Point(153, 69);
                      this.label_TIM2.Location = location35;
                      this.label_TIM2.Name = "label_TIM2";
                      Size size35 = new Size(35, 12);
                      this.label_TIM2.Size = size35;
                      this.label_TIM2.TabIndex = 14;
                      this.label_TIM2.Text = "TIM2:";
                      this.textBox_CFG.Enabled = false;
                      Point location36 = new Point(59, 66);
                      this.textBox_CFG.Location = location36;
                      this.textBox_CFG.Name = "textBox_CFG";
                      Size size36 = new Size(88, 21);
                      this.textBox_CFG.Size = size36;
                      this.textBox_CFG.TabIndex = 13;
                      this.label_CFG.AutoSize = true;
                      Point location37 = new Point(13, 69);
                      this.label_CFG.Location = location37;
                      this.label_CFG.Name = "label_CFG";
                      Size size37 = new Size(29, 12);
                      this.label_CFG.Size = size37;
                      this.label_CFG.TabIndex = 12;
                      this.label_CFG.Text = "CFG:";
                      this.textBox_DLL1.Enabled = false;
                      Point location38 = new Point(339, 38);
                      this.textBox_DLL1.Location = location38;
                      this.textBox_DLL1.Name = "textBox_DLL1";
                      Size size38 = new Size(88, 21);
                      this.textBox_DLL1.Size = size38;
                      this.textBox_DLL1.TabIndex = 11;
                      this.label_DLL1.AutoSize = true;
                      Point location39 = new Point(293, 41);
                      this.label_DLL1.Location = location39;
                      this.label_DLL1.Name = "label_DLL1";
                      Size size39 = new Size(35, 12);
                      this.label_DLL1.Size = size39;
                      this.label_DLL1.TabIndex = 10;
                      this.label_DLL1.Text = "DLL1:";
                      this.textBox_TIM1.Enabled = false;
                      Point location40 = new Point(199, 38);
                      this.textBox_TIM1.Location = location40;
                      this.textBox_TIM1.Name = "textBox_TIM1";
                      Size size40 = new Size(88, 21);
                      this.textBox_TIM1.Size = size40;
                      this.textBox_TIM1.TabIndex = 9;
                      this.label_TIM1.AutoSize = true;
                      Point location41 = new Point(153, 41);
                      this.label_TIM1.Location = location41;
                      this.label_TIM1.Name = "label_TIM1";
                      Size size41 = new Size(35, 12);
                      this.label_TIM1.Size = size41;
                      this.label_TIM1.TabIndex = 8;
                      this.label_TIM1.Text = "TIM1:";
                      this.textBox_PLL.Enabled = false;
                      Point location42 = new Point(59, 38);
                      this.textBox_PLL.Location = location42;
                      this.textBox_PLL.Name = "textBox_PLL";
                      Size size42 = new Size(88, 21);
                      this.textBox_PLL.Size = size42;
                      this.textBox_PLL.TabIndex = 7;
                      this.label_PLL.AutoSize = true;
                      Point location43 = new Point(13, 41);
                      this.label_PLL.Location = location43;
                      this.label_PLL.Name = "label_PLL";
                      Size size43 = new Size(29, 12);
                      this.label_PLL.Size = size43;
                      this.label_PLL.TabIndex = 6;
                      this.label_PLL.Text = "PLL:";
                      this.textBox_DLL0.Enabled = false;
                      Point location44 = new Point(339, 10);
                      this.textBox_DLL0.Location = location44;
                      this.textBox_DLL0.Name = "textBox_DLL0";
                      Size size44 = new Size(88, 21);
                      this.textBox_DLL0.Size = size44;
                      this.textBox_DLL0.TabIndex = 5;
                      this.label_DLL0.AutoSize = true;
                      Point location45 = new Point(293, 13);
                      this.label_DLL0.Location = location45;
                      this.label_DLL0.Name = "label_DLL0";
                      Size size45 = new Size(35, 12);
                      this.label_DLL0.Size = size45;
                      this.label_DLL0.TabIndex = 4;
                      this.label_DLL0.Text = "DLL0:";
                      this.textBox_MODE.Enabled = false;
                      Point location46 = new Point(199, 10);
                      this.textBox_MODE.Location = location46;
                      this.textBox_MODE.Name = "textBox_MODE";
                      Size size46 = new Size(88, 21);
                      this.textBox_MODE.Size = size46;
                      this.textBox_MODE.TabIndex = 3;
                      this.label_MODE.AutoSize = true;
                      Point location47 = new Point(153, 13);
                      this.label_MODE.Location = location47;
                      this.label_MODE.Name = "label_MODE";
                      Size size47 = new Size(35, 12);
                      this.label_MODE.Size = size47;
                      this.label_MODE.TabIndex = 2;
                      this.label_MODE.Text = "MODE:";
                      this.textBox_ARCH.Enabled = false;
                      Point location48 = new Point(59, 10);
                      this.textBox_ARCH.Location = location48;
                      this.textBox_ARCH.Name = "textBox_ARCH";
                      Size size48 = new Size(88, 21);
                      this.textBox_ARCH.Size = size48;
                      this.textBox_ARCH.TabIndex = 1;
                      this.label_ARCH.AutoSize = true;
                      Point location49 = new Point(13, 13);
                      this.label_ARCH.Location = location49;
                      this.label_ARCH.Name = "label_ARCH";
                      Size size49 = new Size(35, 12);
                      this.label_ARCH.Size = size49;
                      this.label_ARCH.TabIndex = 0;
                      this.label_ARCH.Text = "ARCH:";
                      this.tabPage_Download.Controls.Add(this.checkBox_HAL);
                      this.tabPage_Download.Controls.Add(this.button_DSP);
                      this.tabPage_Download.Controls.Add(this.comboBox_DSP);
                      this.tabPage_Download.Controls.Add(this.checkBox_DSP);
                      this.tabPage_Download.Controls.Add(this.button_Kernel);
                      this.tabPage_Download.Controls.Add(this.comboBox_Kernel);
                      this.tabPage_Download.Controls.Add(this.radioButton_Kernel);
                      this.tabPage_Download.Controls.Add(this.button_BootLoader);
                      this.tabPage_Download.Controls.Add(this.comboBox_BootLoader);
                      this.tabPage_Download.Controls.Add(this.radioButton_BootLoader);
                      Point location51 = new Point(4, 21);
                      this.tabPage_Download.Location = location51;
                      this.tabPage_Download.Name = "tabPage_Download";
                      Padding padding = new Padding(3);
                      this.tabPage_Download.Padding = padding;
                      Size size51 = new Size(462, 255);
                      this.tabPage_Download.Size = size51;
                      this.tabPage_Download.TabIndex = 0;
                      this.tabPage_Download.Text = "Download";
                      this.tabPage_Download.UseVisualStyleBackColor = true;
                      this.checkBox_HAL.AutoSize = true;
                      Point location52 = new Point(232, 20);
                      this.checkBox_HAL.Location = location52;
                      this.checkBox_HAL.Name = "checkBox_HAL";
                      Size size52 = new Size(42, 16);
                      this.checkBox_HAL.Size = size52;
                      this.checkBox_HAL.TabIndex = 13;
                      this.checkBox_HAL.Text = "HAL";
                      this.checkBox_HAL.UseVisualStyleBackColor = true;
                      this.checkBox_HAL.Click += new EventHandler(this.checkBox_HAL_Click);
                      Point location53 = new Point(372, 182);
                      this.button_DSP.Location = location53;
                      this.button_DSP.Name = "button_DSP";
                      Size size53 = new Size(75, 23);
                      this.button_DSP.Size = size53;
                      this.button_DSP.TabIndex = 12;
                      this.button_DSP.Text = "Choose";
                      this.button_DSP.UseVisualStyleBackColor = true;
                      this.button_DSP.Click += new EventHandler(this.button_DSP_Click);
                      this.comboBox_DSP.AllowDrop = true;
                      this.comboBox_DSP.FormattingEnabled = true;
                      Point location54 = new Point(20, 185);
                      this.comboBox_DSP.Location = location54;
                      this.comboBox_DSP.Name = "comboBox_DSP";
                      Size size54 = new Size(346, 20);
                      this.comboBox_DSP.Size = size54;
                      this.comboBox_DSP.TabIndex = 11;
                      this.comboBox_DSP.DropDown += new EventHandler(this.comboBox_DSP_DropDown);
                      this.comboBox_DSP.DragDrop += new DragEventHandler(this.comboBox_DSP_DragDrop);
                      this.comboBox_DSP.DragEnter += new DragEventHandler(this.comboBox_DSP_DragEnter);
                      this.checkBox_DSP.AutoSize = true;
                      Point location55 = new Point(20, 163);
                      this.checkBox_DSP.Location = location55;
                      this.checkBox_DSP.Name = "checkBox_DSP";
                      Size size55 = new Size(144, 16);
                      this.checkBox_DSP.Size = size55;
                      this.checkBox_DSP.TabIndex = 10;
                      this.checkBox_DSP.Text = "DSP Images Directory";
                      this.checkBox_DSP.UseVisualStyleBackColor = true;
                      this.checkBox_DSP.Click += new EventHandler(this.checkBox_DSP_Click);
                      Point location56 = new Point(372, 134);
                      this.button_Kernel.Location = location56;
                      this.button_Kernel.Name = "button_Kernel";
                      Size size56 = new Size(75, 23);
                      this.button_Kernel.Size = size56;
                      this.button_Kernel.TabIndex = 9;
                      this.button_Kernel.Text = "Choose";
                      this.button_Kernel.UseVisualStyleBackColor = true;
                      this.button_Kernel.Click += new EventHandler(this.button_Kernel_Click);
                      this.comboBox_Kernel.AllowDrop = true;
                      this.comboBox_Kernel.FormattingEnabled = true;
                      Point location57 = new Point(20, 137);
                      this.comboBox_Kernel.Location = location57;
                      this.comboBox_Kernel.Name = "comboBox_Kernel";
                      Size size57 = new Size(346, 20);
                      this.comboBox_Kernel.Size = size57;
                      this.comboBox_Kernel.TabIndex = 8;
                      this.comboBox_Kernel.DropDown += new EventHandler(this.comboBox_Kernel_DropDown);
                      this.comboBox_Kernel.DragDrop += new DragEventHandler(this.comboBox_Kernel_DragDrop);
                      this.comboBox_Kernel.DragEnter += new DragEventHandler(this.comboBox_Kernel_DragEnter);
                      this.radioButton_Kernel.AutoSize = true;
                      Point location58 = new Point(20, 115);
                      this.radioButton_Kernel.Location = location58;
                      this.radioButton_Kernel.Name = "radioButton_Kernel";
                      Size size58 = new Size(59, 16);
                      this.radioButton_Kernel.Size = size58;
                      this.radioButton_Kernel.TabIndex = 7;
                      this.radioButton_Kernel.Text = "Kernel";
                      this.radioButton_Kernel.UseVisualStyleBackColor = true;
                      this.radioButton_Kernel.Click += new EventHandler(this.radioButton_Kernel_Click);
                      Point location59 = new Point(372, 38);
                      this.button_BootLoader.Location = location59;
                      this.button_BootLoader.Name = "button_BootLoader";
                      Size size59 = new Size(75, 23);
                      this.button_BootLoader.Size = size59;
                      this.button_BootLoader.TabIndex = 2;
                      this.button_BootLoader.Text = "Choose";
                      this.button_BootLoader.UseVisualStyleBackColor = true;
                      this.button_BootLoader.Click += new EventHandler(this.button_BootLoader_Click);
                      this.comboBox_BootLoader.AccessibleDescription = "";
                      this.comboBox_BootLoader.AllowDrop = true;
                      this.comboBox_BootLoader.FormattingEnabled = true;
                      Point location60 = new Point(20, 41);
                      this.comboBox_BootLoader.Location = location60;
                      this.comboBox_BootLoader.Name = "comboBox_BootLoader";
                      Size size60 = new Size(346, 20);
                      this.comboBox_BootLoader.Size = size60;
                      this.comboBox_BootLoader.TabIndex = 1;
                      this.comboBox_BootLoader.DropDown += new EventHandler(this.comboBox_BootLoader_DropDown);
                      this.comboBox_BootLoader.DragDrop += new DragEventHandler(this.comboBox_BootLoader_DragDrop);
                      this.comboBox_BootLoader.DragEnter += new DragEventHandler(this.comboBox_BootLoader_DragEnter);
                      this.radioButton_BootLoader.AutoSize = true;
                      this.radioButton_BootLoader.Checked = true;
                      Point location61 = new Point(20, 19);
                      this.radioButton_BootLoader.Location = location61;
                      this.radioButton_BootLoader.Name = "radioButton_BootLoader";
                      Size size61 = new Size(143, 16);
                      this.radioButton_BootLoader.Size = size61;
                      this.radioButton_BootLoader.TabIndex = 0;
                      this.radioButton_BootLoader.TabStop = true;
                      this.radioButton_BootLoader.Text = "Boot Loader (Amboot)";
                      this.radioButton_BootLoader.UseVisualStyleBackColor = true;
                      this.radioButton_BootLoader.Click += new EventHandler(this.radioButton_BootLoader_Click);
                      this.tabPage_Memory.Controls.Add(this.textBox_Random);
                      this.tabPage_Memory.Controls.Add(this.textBox_Increment);
                      this.tabPage_Memory.Controls.Add(this.checkBox_Increment);
                      this.tabPage_Memory.Controls.Add(this.checkBox_Random);
                      this.tabPage_Memory.Controls.Add(this.label_TestPattern);
                      this.tabPage_Memory.Controls.Add(this.button_Write);
                      this.tabPage_Memory.Controls.Add(this.button_Read);
                      this.tabPage_Memory.Controls.Add(this.textBox_TargetData);
                      this.tabPage_Memory.Controls.Add(this.label_TargetData);
                      this.tabPage_Memory.Controls.Add(this.textBox_TargetAddress);
                      this.tabPage_Memory.Controls.Add(this.label_TargetAddress);
                      this.tabPage_Memory.Controls.Add(this.textBox_TestCounts);
                      this.tabPage_Memory.Controls.Add(this.label_TestCounts);
                      this.tabPage_Memory.Controls.Add(this.textBox_EndAddress);
                      this.tabPage_Memory.Controls.Add(this.label_EndAddress);
                      this.tabPage_Memory.Controls.Add(this.textBox_StartAddress);
                      this.tabPage_Memory.Controls.Add(this.label_StartAddress);
                      Point location62 = new Point(4, 21);
                      this.tabPage_Memory.Location = location62;
                      this.tabPage_Memory.Name = "tabPage_Memory";
                      Padding padding2 = new Padding(3);
                      this.tabPage_Memory.Padding = padding2;
                      Size size62 = new Size(462, 255);
                      this.tabPage_Memory.Size = size62;
                      this.tabPage_Memory.TabIndex = 1;
                      this.tabPage_Memory.Text = "Memory";
                      this.tabPage_Memory.UseVisualStyleBackColor = true;
                      Point location63 = new Point(343, 12);
                      this.textBox_Random.Location = location63;
                      this.textBox_Random.Name = "textBox_Random";
                      Size size63 = new Size(100, 21);
                      this.textBox_Random.Size = size63;
                      this.textBox_Random.TabIndex = 16;
                      Point location64 = new Point(343, 40);
                      this.textBox_Increment.Location = location64;
                      this.textBox_Increment.Name = "textBox_Increment";
                      Size size64 = new Size(100, 21);
                      this.textBox_Increment.Size = size64;
                      this.textBox_Increment.TabIndex = 15;
                      this.checkBox_Increment.AutoSize = true;
                      Point location65 = new Point(266, 42);
                      this.checkBox_Increment.Location = location65;
                      this.checkBox_Increment.Name = "checkBox_Increment";
                      Size size65 = new Size(78, 16);
                      this.checkBox_Increment.Size = size65;
                      this.checkBox_Increment.TabIndex = 14;
                      this.checkBox_Increment.Text = "Increment";
                      this.checkBox_Increment.UseVisualStyleBackColor = true;
                      this.checkBox_Increment.CheckedChanged += new EventHandler(this.checkBox_Increment_CheckedChanged);
                      this.checkBox_Random.AutoSize = true;
                      Point location66 = new Point(266, 18);
                      this.checkBox_Random.Location = location66;
                      this.checkBox_Random.Name = "checkBox_Random";
                      Size size66 = new Size(60, 16);
                      this.checkBox_Random.Size = size66;
                      this.checkBox_Random.TabIndex = 13;
                      this.checkBox_Random.Text = "Random";
                      this.checkBox_Random.UseVisualStyleBackColor = true;
                      this.checkBox_Random.Click += new EventHandler(this.checkBox_Random_Click);
                      this.label_TestPattern.AutoSize = true;
                      Point location67 = new Point(197, 16);
                      this.label_TestPattern.Location = location67;
                      this.label_TestPattern.Name = "label_TestPattern";
                      Size size67 = new Size(83, 12);
                      this.label_TestPattern.Size = size67;
                      this.label_TestPattern.TabIndex = 12;
                      this.label_TestPattern.Text = "Test Pattern:";
                      Point location68 = new Point(196, 164);
                      this.button_Write.Location = location68;
                      this.button_Write.Name = "button_Write";
                      Size size68 = new Size(75, 23);
                      this.button_Write.Size = size68;
                      this.button_Write.TabIndex = 11;
                      this.button_Write.Text = "Write";
                      this.button_Write.UseVisualStyleBackColor = true;
                      this.button_Write.Click += new EventHandler(this.button_Write_Click);
                      Point location69 = new Point(196, 132);
                      this.button_Read.Location = location69;
                      this.button_Read.Name = "button_Read";
                      Size size69 = new Size(75, 23);
                      this.button_Read.Size = size69;
                      this.button_Read.TabIndex = 10;
                      this.button_Read.Text = "Read";
                      this.button_Read.UseVisualStyleBackColor = true;
                      this.button_Read.Click += new EventHandler(this.button_Read_Click);
                      Point location70 = new Point(90, 164);
                      this.textBox_TargetData.Location = location70;
                      this.textBox_TargetData.Name = "textBox_TargetData";
                      Size size70 = new Size(100, 21);
                      this.textBox_TargetData.Size = size70;
                      this.textBox_TargetData.TabIndex = 9;
                      this.label_TargetData.AutoSize = true;
                      Point location71 = new Point(6, 167);
                      this.label_TargetData.Location = location71;
                      this.label_TargetData.Name = "label_TargetData";
                      Size size71 = new Size(77, 12);
                      this.label_TargetData.Size = size71;
                      this.label_TargetData.TabIndex = 8;
                      this.label_TargetData.Text = "Target Data:";
                      Point location72 = new Point(90, 134);
                      this.textBox_TargetAddress.Location = location72;
                      this.textBox_TargetAddress.Name = "textBox_TargetAddress";
                      Size size72 = new Size(100, 21);
                      this.textBox_TargetAddress.Size = size72;
                      this.textBox_TargetAddress.TabIndex = 7;
                      this.label_TargetAddress.AutoSize = true;
                      Point location73 = new Point(6, 137);
                      this.label_TargetAddress.Location = location73;
                      this.label_TargetAddress.Name = "label_TargetAddress";
                      Size size73 = new Size(95, 12);
                      this.label_TargetAddress.Size = size73;
                      this.label_TargetAddress.TabIndex = 6;
                      this.label_TargetAddress.Text = "Target Address:";
                      Point location74 = new Point(90, 73);
                      this.textBox_TestCounts.Location = location74;
                      this.textBox_TestCounts.Name = "textBox_TestCounts";
                      Size size74 = new Size(65, 21);
                      this.textBox_TestCounts.Size = size74;
                      this.textBox_TestCounts.TabIndex = 5;
                      this.label_TestCounts.AutoSize = true;
                      Point location75 = new Point(6, 76);
                      this.label_TestCounts.Location = location75;
                      this.label_TestCounts.Name = "label_TestCounts";
                      Size size75 = new Size(77, 12);
                      this.label_TestCounts.Size = size75;
                      this.label_TestCounts.TabIndex = 4;
                      this.label_TestCounts.Text = "Test Counts:";
                      Point location76 = new Point(90, 42);
                      this.textBox_EndAddress.Location = location76;
                      this.textBox_EndAddress.Name = "textBox_EndAddress";
                      Size size76 = new Size(100, 21);
                      this.textBox_EndAddress.Size = size76;
                      this.textBox_EndAddress.TabIndex = 3;
                      this.label_EndAddress.AutoSize = true;
                      Point location77 = new Point(6, 45);
                      this.label_EndAddress.Location = location77;
                      this.label_EndAddress.Name = "label_EndAddress";
                      Size size77 = new Size(77, 12);
                      this.label_EndAddress.Size = size77;
                      this.label_EndAddress.TabIndex = 2;
                      this.label_EndAddress.Text = "End Address:";
                      Point location78 = new Point(90, 13);
                      this.textBox_StartAddress.Location = location78;
                      this.textBox_StartAddress.Name = "textBox_StartAddress";
                      Size size78 = new Size(100, 21);
                      this.textBox_StartAddress.Size = size78;
                      this.textBox_StartAddress.TabIndex = 1;
                      this.label_StartAddress.AutoSize = true;
                      Point location79 = new Point(6, 16);
                      this.label_StartAddress.Location = location79;
                      this.label_StartAddress.Name = "label_StartAddress";
                      Size size79 = new Size(89, 12);
                      this.label_StartAddress.Size = size79;
                      this.label_StartAddress.TabIndex = 0;
                      this.label_StartAddress.Text = "Start Address:";
                      this.tabPage_Upload.Controls.Add(this.button_FWSAVE);
                      this.tabPage_Upload.Controls.Add(this.comboBox_FWSAVE);
                      this.tabPage_Upload.Controls.Add(this.radioButton_Firmware_Saving);
                      this.tabPage_Upload.Controls.Add(this.radioButton_PTB);
                      Point location80 = new Point(4, 21);
                      this.tabPage_Upload.Location = location80;
                      this.tabPage_Upload.Name = "tabPage_Upload";
                      Size size80 = new Size(462, 255);
                      this.tabPage_Upload.Size = size80;
                      this.tabPage_Upload.TabIndex = 4;
                      this.tabPage_Upload.Text = "Upload";
                      this.tabPage_Upload.UseVisualStyleBackColor = true;
                      Point location81 = new Point(365, 57);
                      this.button_FWSAVE.Location = location81;
                      this.button_FWSAVE.Name = "button_FWSAVE";
                      Size size81 = new Size(75, 23);
                      this.button_FWSAVE.Size = size81;
                      this.button_FWSAVE.TabIndex = 4;
                      this.button_FWSAVE.Text = "Choose";
                      this.button_FWSAVE.UseVisualStyleBackColor = true;
                      this.button_FWSAVE.Click += new EventHandler(this.button_FWSAVE_Click);
                      this.comboBox_FWSAVE.AllowDrop = true;
                      this.comboBox_FWSAVE.FormattingEnabled = true;
                      Point location82 = new Point(28, 60);
                      this.comboBox_FWSAVE.Location = location82;
                      this.comboBox_FWSAVE.Name = "comboBox_FWSAVE";
                      Size size82 = new Size(331, 20);
                      this.comboBox_FWSAVE.Size = size82;
                      this.comboBox_FWSAVE.TabIndex = 3;
                      this.comboBox_FWSAVE.DropDown += new EventHandler(this.comboBox_FWSAVE_DropDown);
                      this.comboBox_FWSAVE.DragDrop += new DragEventHandler(this.comboBox_FWSAVE_DragDrop);
                      this.comboBox_FWSAVE.DragEnter += new DragEventHandler(this.comboBox_FWSAVE_DragEnter);
                      this.radioButton_Firmware_Saving.AutoSize = true;
                      Point location83 = new Point(13, 38);
                      this.radioButton_Firmware_Saving.Location = location83;
                      this.radioButton_Firmware_Saving.Name = "radioButton_Firmware_Saving";
                      Size size83 = new Size(113, 16);
                      this.radioButton_Firmware_Saving.Size = size83;
                      this.radioButton_Firmware_Saving.TabIndex = 1;
                      this.radioButton_Firmware_Saving.Text = "&Firmware Saving";
                      this.radioButton_Firmware_Saving.UseVisualStyleBackColor = true;
                      this.radioButton_Firmware_Saving.Click += new EventHandler(this.radioButton_Firmware_Saving_Click);
                      this.radioButton_PTB.AutoSize = true;
                      this.radioButton_PTB.Checked = true;
                      Point location84 = new Point(13, 16);
                      this.radioButton_PTB.Location = location84;
                      this.radioButton_PTB.Name = "radioButton_PTB";
                      Size size84 = new Size(41, 16);
                      this.radioButton_PTB.Size = size84;
                      this.radioButton_PTB.TabIndex = 0;
                      this.radioButton_PTB.TabStop = true;
                      this.radioButton_PTB.Text = "PTB";
                      this.radioButton_PTB.UseVisualStyleBackColor = true;
                      this.radioButton_PTB.Click += new EventHandler(this.radioButton_PTB_Click);
                      this.tabPage_Option.Controls.Add(this.button_Reset);
                      this.tabPage_Option.Controls.Add(this.textBox_SerialNumber);
                      this.tabPage_Option.Controls.Add(this.radioButton_Customized);
                      this.tabPage_Option.Controls.Add(this.radioButton_UUID);
                      this.tabPage_Option.Controls.Add(this.label_SerialNumber);
                      this.tabPage_Option.Controls.Add(this.textBox_8);
                      this.tabPage_Option.Controls.Add(this.label_8);
                      this.tabPage_Option.Controls.Add(this.textBox_7);
                      this.tabPage_Option.Controls.Add(this.label_7);
                      this.tabPage_Option.Controls.Add(this.textBox_6);
                      this.tabPage_Option.Controls.Add(this.label_6);
                      this.tabPage_Option.Controls.Add(this.textBox_5);
                      this.tabPage_Option.Controls.Add(this.label_5);
                      this.tabPage_Option.Controls.Add(this.textBox_4);
                      this.tabPage_Option.Controls.Add(this.label_4);
                      this.tabPage_Option.Controls.Add(this.textBox_3);
                      this.tabPage_Option.Controls.Add(this.label_3);
                      this.tabPage_Option.Controls.Add(this.textBox_2);
                      this.tabPage_Option.Controls.Add(this.label_2);
                      this.tabPage_Option.Controls.Add(this.textBox_1);
                      this.tabPage_Option.Controls.Add(this.label_1);
                      this.tabPage_Option.Controls.Add(this.checkBox_PreDownload);
                      Point location85 = new Point(4, 21);
                      this.tabPage_Option.Location = location85;
                      this.tabPage_Option.Name = "tabPage_Option";
                      Size size85 = new Size(462, 255);
                      this.tabPage_Option.Size = size85;
                      this.tabPage_Option.TabIndex = 2;
                      this.tabPage_Option.Text = "Option";
                      this.tabPage_Option.UseVisualStyleBackColor = true;
                      Point location86 = new Point(282, 115);
                      this.button_Reset.Location = location86;
                      this.button_Reset.Name = "button_Reset";
                      Size size86 = new Size(75, 23);
                      this.button_Reset.Size = size86;
                      this.button_Reset.TabIndex = 21;
                      this.button_Reset.Text = "Reset";
                      this.button_Reset.UseVisualStyleBackColor = true;
                      this.button_Reset.Click += new EventHandler(this.button_Reset_Click);
                      this.textBox_SerialNumber.Enabled = false;
                      Point location87 = new Point(8, 116);
                      this.textBox_SerialNumber.Location = location87;
                      this.textBox_SerialNumber.Name = "textBox_SerialNumber";
                      Size size87 = new Size(268, 21);
                      this.textBox_SerialNumber.Size = size87;
                      this.textBox_SerialNumber.TabIndex = 20;
                      this.radioButton_Customized.AutoSize = true;
                      Point location88 = new Point(207, 94);
                      this.radioButton_Customized.Location = location88;
                      this.radioButton_Customized.Name = "radioButton_Customized";
                      Size size88 = new Size(83, 16);
                      this.radioButton_Customized.Size = size88;
                      this.radioButton_Customized.TabIndex = 19;
                      this.radioButton_Customized.TabStop = true;
                      this.radioButton_Customized.Text = "Customized";
                      this.radioButton_Customized.UseVisualStyleBackColor = true;
                      this.radioButton_Customized.Click += new EventHandler(this.radioButton_Customized_Click);
                      this.radioButton_UUID.AutoSize = true;
                      Point location89 = new Point(150, 94);
                      this.radioButton_UUID.Location = location89;
                      this.radioButton_UUID.Name = "radioButton_UUID";
                      Size size89 = new Size(47, 16);
                      this.radioButton_UUID.Size = size89;
                      this.radioButton_UUID.TabIndex = 18;
                      this.radioButton_UUID.TabStop = true;
                      this.radioButton_UUID.Text = "UUID";
                      this.radioButton_UUID.UseVisualStyleBackColor = true;
                      this.radioButton_UUID.Click += new EventHandler(this.radioButton_UUID_Click);
                      this.label_SerialNumber.AutoSize = true;
                      Point location90 = new Point(11, 94);
                      this.label_SerialNumber.Location = location90;
                      this.label_SerialNumber.Name = "label_SerialNumber";
                      Size size90 = new Size(89, 12);
                      this.label_SerialNumber.Size = size90;
                      this.label_SerialNumber.TabIndex = 17;
                      this.label_SerialNumber.Text = "Serial Number:";
                      Point location91 = new Point(295, 59);
                      this.textBox_8.Location = location91;
                      this.textBox_8.Name = "textBox_8";
                      Size size91 = new Size(62, 21);
                      this.textBox_8.Size = size91;
                      this.textBox_8.TabIndex = 16;
                      this.label_8.AutoSize = true;
                      Point location92 = new Point(275, 62);
                      this.label_8.Location = location92;
                      this.label_8.Name = "label_8";
                      Size size92 = new Size(17, 12);
                      this.label_8.Size = size92;
                      this.label_8.TabIndex = 15;
                      this.label_8.Text = "8:";
                      Point location93 = new Point(207, 59);
                      this.textBox_7.Location = location93;
                      this.textBox_7.Name = "textBox_7";
                      Size size93 = new Size(62, 21);
                      this.textBox_7.Size = size93;
                      this.textBox_7.TabIndex = 14;
                      this.label_7.AutoSize = true;
                      Point location94 = new Point(187, 62);
                      this.label_7.Location = location94;
                      this.label_7.Name = "label_7";
                      Size size94 = new Size(17, 12);
                      this.label_7.Size = size94;
                      this.label_7.TabIndex = 13;
                      this.label_7.Text = "7:";
                      Point location95 = new Point(119, 59);
                      this.textBox_6.Location = location95;
                      this.textBox_6.Name = "textBox_6";
                      Size size95 = new Size(62, 21);
                      this.textBox_6.Size = size95;
                      this.textBox_6.TabIndex = 12;
                      this.label_6.AutoSize = true;
                      Point location96 = new Point(99, 62);
                      this.label_6.Location = location96;
                      this.label_6.Name = "label_6";
                      Size size96 = new Size(17, 12);
                      this.label_6.Size = size96;
                      this.label_6.TabIndex = 11;
                      this.label_6.Text = "6:";
                      Point location97 = new Point(31, 59);
                      this.textBox_5.Location = location97;
                      this.textBox_5.Name = "textBox_5";
                      Size size97 = new Size(62, 21);
                      this.textBox_5.Size = size97;
                      this.textBox_5.TabIndex = 10;
                      this.label_5.AutoSize = true;
                      Point location98 = new Point(11, 62);
                      this.label_5.Location = location98;
                      this.label_5.Name = "label_5";
                      Size size98 = new Size(17, 12);
                      this.label_5.Size = size98;
                      this.label_5.TabIndex = 9;
                      this.label_5.Text = "5:";
                      Point location99 = new Point(295, 32);
                      this.textBox_4.Location = location99;
                      this.textBox_4.Name = "textBox_4";
                      Size size99 = new Size(62, 21);
                      this.textBox_4.Size = size99;
                      this.textBox_4.TabIndex = 8;
                      this.label_4.AutoSize = true;
                      Point location100 = new Point(275, 35);
                      this.label_4.Location = location100;
                      this.label_4.Name = "label_4";
                      Size size100 = new Size(17, 12);
                      this.label_4.Size = size100;
                      this.label_4.TabIndex = 7;
                      this.label_4.Text = "4:";
                      Point location101 = new Point(207, 32);
                      this.textBox_3.Location = location101;
                      this.textBox_3.Name = "textBox_3";
                      Size size101 = new Size(62, 21);
                      this.textBox_3.Size = size101;
                      this.textBox_3.TabIndex = 6;
                      this.label_3.AutoSize = true;
                      Point location102 = new Point(187, 35);
                      this.label_3.Location = location102;
                      this.label_3.Name = "label_3";
                      Size size102 = new Size(17, 12);
                      this.label_3.Size = size102;
                      this.label_3.TabIndex = 5;
                      this.label_3.Text = "3:";
                      Point location103 = new Point(119, 32);
                      this.textBox_2.Location = location103;
                      this.textBox_2.Name = "textBox_2";
                      Size size103 = new Size(62, 21);
                      this.textBox_2.Size = size103;
                      this.textBox_2.TabIndex = 4;
                      this.label_2.AutoSize = true;
                      Point location104 = new Point(99, 35);
                      this.label_2.Location = location104;
                      this.label_2.Name = "label_2";
                      Size size104 = new Size(17, 12);
                      this.label_2.Size = size104;
                      this.label_2.TabIndex = 3;
                      this.label_2.Text = "2:";
                      Point location105 = new Point(31, 32);
                      this.textBox_1.Location = location105;
                      this.textBox_1.Name = "textBox_1";
                      Size size105 = new Size(62, 21);
                      this.textBox_1.Size = size105;
                      this.textBox_1.TabIndex = 2;
                      this.label_1.AutoSize = true;
                      Point location106 = new Point(11, 35);
                      this.label_1.Location = location106;
                      this.label_1.Name = "label_1";
                      Size size106 = new Size(17, 12);
                      this.label_1.Size = size106;
                      this.label_1.TabIndex = 1;
                      this.label_1.Text = "1:";
                      this.checkBox_PreDownload.AutoSize = true;
                      Point location107 = new Point(13, 16);
                      this.checkBox_PreDownload.Location = location107;
                      this.checkBox_PreDownload.Name = "checkBox_PreDownload";
                      Size size107 = new Size(168, 16);
                      this.checkBox_PreDownload.Size = size107;
                      this.checkBox_PreDownload.TabIndex = 0;
                      this.checkBox_PreDownload.Text = "Enable Pre-Download Data";
                      this.checkBox_PreDownload.UseVisualStyleBackColor = true;
                      this.checkBox_PreDownload.Click += new EventHandler(this.checkBox_PreDownload_Click);
                      this.tabPage_Ucode.Controls.Add(this.textBox_Data);
                      this.tabPage_Ucode.Controls.Add(this.label_Data);
                      this.tabPage_Ucode.Controls.Add(this.textBox_Sub1);
                      this.tabPage_Ucode.Controls.Add(this.label_Sub1);
                      this.tabPage_Ucode.Controls.Add(this.textBox_Memd);
                      this.tabPage_Ucode.Controls.Add(this.label_Memd);
                      this.tabPage_Ucode.Controls.Add(this.textBox_RAMSize);
                      this.tabPage_Ucode.Controls.Add(this.label_RAMSize);
                      this.tabPage_Ucode.Controls.Add(this.textBox_Code);
                      this.tabPage_Ucode.Controls.Add(this.label_Code);
                      this.tabPage_Ucode.Controls.Add(this.textBox_RAMStart);
                      this.tabPage_Ucode.Controls.Add(this.label_RAMStart);
                      Point location108 = new Point(4, 21);
                      this.tabPage_Ucode.Location = location108;
                      this.tabPage_Ucode.Name = "tabPage_Ucode";
                      Size size108 = new Size(462, 255);
                      this.tabPage_Ucode.Size = size108;
                      this.tabPage_Ucode.TabIndex = 5;
                      this.tabPage_Ucode.Text = "Ucode";
                      this.tabPage_Ucode.UseVisualStyleBackColor = true;
                      Point location109 = new Point(279, 100);
                      this.textBox_Data.Location = location109;
                      this.textBox_Data.Name = "textBox_Data";
                      Size size109 = new Size(100, 21);
                      this.textBox_Data.Size = size109;
                      this.textBox_Data.TabIndex = 11;
                      this.label_Data.AutoSize = true;
                      Point location110 = new Point(243, 103);
                      this.label_Data.Location = location110;
                      this.label_Data.Name = "label_Data";
                      Size size110 = new Size(29, 12);
                      this.label_Data.Size = size110;
                      this.label_Data.TabIndex = 10;
                      this.label_Data.Text = "Data";
                      Point location111 = new Point(279, 72);
                      this.textBox_Sub1.Location = location111;
                      this.textBox_Sub1.Name = "textBox_Sub1";
                      Size size111 = new Size(100, 21);
                      this.textBox_Sub1.Size = size111;
                      this.textBox_Sub1.TabIndex = 9;
                      this.label_Sub1.AutoSize = true;
                      Point location112 = new Point(243, 75);
                      this.label_Sub1.Location = location112;
                      this.label_Sub1.Name = "label_Sub1";
                      Size size112 = new Size(29, 12);
                      this.label_Sub1.Size = size112;
                      this.label_Sub1.TabIndex = 8;
                      this.label_Sub1.Text = "Sub1";
                      Point location113 = new Point(279, 44);
                      this.textBox_Memd.Location = location113;
                      this.textBox_Memd.Name = "textBox_Memd";
                      Size size113 = new Size(100, 21);
                      this.textBox_Memd.Size = size113;
                      this.textBox_Memd.TabIndex = 7;
                      this.label_Memd.AutoSize = true;
                      Point location114 = new Point(205, 47);
                      this.label_Memd.Location = location114;
                      this.label_Memd.Name = "label_Memd";
                      Size size114 = new Size(71, 12);
                      this.label_Memd.Size = size114;
                      this.label_Memd.TabIndex = 6;
                      this.label_Memd.Text = "Memd / Sub0";
                      Point location115 = new Point(76, 41);
                      this.textBox_RAMSize.Location = location115;
                      this.textBox_RAMSize.Name = "textBox_RAMSize";
                      Size size115 = new Size(100, 21);
                      this.textBox_RAMSize.Size = size115;
                      this.textBox_RAMSize.TabIndex = 5;
                      this.label_RAMSize.AutoSize = true;
                      Point location116 = new Point(15, 44);
                      this.label_RAMSize.Location = location116;
                      this.label_RAMSize.Name = "label_RAMSize";
                      Size size116 = new Size(53, 12);
                      this.label_RAMSize.Size = size116;
                      this.label_RAMSize.TabIndex = 4;
                      this.label_RAMSize.Text = "RAM Size";
                      Point location117 = new Point(279, 13);
                      this.textBox_Code.Location = location117;
                      this.textBox_Code.Name = "textBox_Code";
                      Size size117 = new Size(100, 21);
                      this.textBox_Code.Size = size117;
                      this.textBox_Code.TabIndex = 3;
                      this.label_Code.AutoSize = true;
                      Point location118 = new Point(243, 16);
                      this.label_Code.Location = location118;
                      this.label_Code.Name = "label_Code";
                      Size size118 = new Size(29, 12);
                      this.label_Code.Size = size118;
                      this.label_Code.TabIndex = 2;
                      this.label_Code.Text = "Code";
                      Point location119 = new Point(76, 13);
                      this.textBox_RAMStart.Location = location119;
                      this.textBox_RAMStart.Name = "textBox_RAMStart";
                      Size size119 = new Size(100, 21);
                      this.textBox_RAMStart.Size = size119;
                      this.textBox_RAMStart.TabIndex = 1;
                      this.label_RAMStart.AutoSize = true;
                      Point location120 = new Point(15, 16);
                      this.label_RAMStart.Location = location120;
                      this.label_RAMStart.Name = "label_RAMStart";
                      Size size120 = new Size(59, 12);
                      this.label_RAMStart.Size = size120;
                      this.label_RAMStart.TabIndex = 0;
                      this.label_RAMStart.Text = "RAM Start";
                      this.tabPage_Mac.Controls.Add(this.checkBox_WriteWithUSBEthernet);
                      this.tabPage_Mac.Controls.Add(this.groupBox_USBEthernet);
                      this.tabPage_Mac.Controls.Add(this.checkBox_WriteWithWIFI);
                      this.tabPage_Mac.Controls.Add(this.groupBox_WIFI);
                      this.tabPage_Mac.Controls.Add(this.checkBox_WriteWithEthernet);
                      this.tabPage_Mac.Controls.Add(this.groupBox_Ethernet);
                      this.tabPage_Mac.Controls.Add(this.button_Set);
                      this.tabPage_Mac.Controls.Add(this.button_Get);
                      Point location121 = new Point(4, 21);
                      this.tabPage_Mac.Location = location121;
                      this.tabPage_Mac.Name = "tabPage_Mac";
                      Size size121 = new Size(462, 255);
                      this.tabPage_Mac.Size = size121;
                      this.tabPage_Mac.TabIndex = 6;
                      this.tabPage_Mac.Text = "MAC";
                      this.tabPage_Mac.UseVisualStyleBackColor = true;
                      this.checkBox_WriteWithUSBEthernet.AutoSize = true;
                      Point location122 = new Point(20, 151);
                      this.checkBox_WriteWithUSBEthernet.Location = location122;
                      this.checkBox_WriteWithUSBEthernet.Name = "checkBox_WriteWithUSBEthernet";
                      Size size122 = new Size(132, 16);
                      this.checkBox_WriteWithUSBEthernet.Size = size122;
                      this.checkBox_WriteWithUSBEthernet.TabIndex = 23;
                      this.checkBox_WriteWithUSBEthernet.Text = "Write USB Ethernet";
                      this.checkBox_WriteWithUSBEthernet.UseVisualStyleBackColor = true;
                      this.checkBox_WriteWithUSBEthernet.Click += new EventHandler(this.checkBox_WriteWithUSBEthernet_Click);
                      this.groupBox_USBEthernet.Controls.Add(this.button_USBEthernet);
                      this.groupBox_USBEthernet.Controls.Add(this.numericUpDown_USBEthernet);
                      this.groupBox_USBEthernet.Controls.Add(this.textBox_USBEthernet_Input);
                      this.groupBox_USBEthernet.Controls.Add(this.textBox_USBEthernet_File);
                      this.groupBox_USBEthernet.Controls.Add(this.radioButton_USBEthernet_Input);
                      this.groupBox_USBEthernet.Controls.Add(this.radioButton_USBEthernet_File);
                      Point location123 = new Point(14, 154);
                      this.groupBox_USBEthernet.Location = location123;
                      this.groupBox_USBEthernet.Name = "groupBox_USBEthernet";
                      Size size123 = new Size(433, 70);
                      this.groupBox_USBEthernet.Size = size123;
                      this.groupBox_USBEthernet.TabIndex = 22;
                      this.groupBox_USBEthernet.TabStop = false;
                      Point location124 = new Point(289, 14);
                      this.button_USBEthernet.Location = location124;
                      this.button_USBEthernet.Name = "button_USBEthernet";
                      Size size124 = new Size(75, 23);
                      this.button_USBEthernet.Size = size124;
                      this.button_USBEthernet.TabIndex = 21;
                      this.button_USBEthernet.Text = "Choose";
                      this.button_USBEthernet.UseVisualStyleBackColor = true;
                      this.button_USBEthernet.Click += new EventHandler(this.button_USBEthernet_Click);
                      Point location125 = new Point(370, 14);
                      this.numericUpDown_USBEthernet.Location = location125;
                      this.numericUpDown_USBEthernet.Name = "numericUpDown_USBEthernet";
                      Size size125 = new Size(55, 21);
                      this.numericUpDown_USBEthernet.Size = size125;
                      this.numericUpDown_USBEthernet.TabIndex = 19;
                      this.numericUpDown_USBEthernet.ValueChanged += new EventHandler(this.numericUpDown_USBEthernet_ValueChanged);
                      Point location126 = new Point(64, 41);
                      this.textBox_USBEthernet_Input.Location = location126;
                      this.textBox_USBEthernet_Input.Name = "textBox_USBEthernet_Input";
                      Size size126 = new Size(213, 21);
                      this.textBox_USBEthernet_Input.Size = size126;
                      this.textBox_USBEthernet_Input.TabIndex = 18;
                      Point location127 = new Point(64, 14);
                      this.textBox_USBEthernet_File.Location = location127;
                      this.textBox_USBEthernet_File.Name = "textBox_USBEthernet_File";
                      Size size127 = new Size(213, 21);
                      this.textBox_USBEthernet_File.Size = size127;
                      this.textBox_USBEthernet_File.TabIndex = 10;
                      this.radioButton_USBEthernet_Input.AutoSize = true;
                      this.radioButton_USBEthernet_Input.Checked = true;
                      Point location128 = new Point(6, 43);
                      this.radioButton_USBEthernet_Input.Location = location128;
                      this.radioButton_USBEthernet_Input.Name = "radioButton_USBEthernet_Input";
                      Size size128 = new Size(59, 16);
                      this.radioButton_USBEthernet_Input.Size = size128;
                      this.radioButton_USBEthernet_Input.TabIndex = 1;
                      this.radioButton_USBEthernet_Input.TabStop = true;
                      this.radioButton_USBEthernet_Input.Text = "Input:";
                      this.radioButton_USBEthernet_Input.UseVisualStyleBackColor = true;
                      this.radioButton_USBEthernet_File.AutoSize = true;
                      Point location129 = new Point(6, 21);
                      this.radioButton_USBEthernet_File.Location = location129;
                      this.radioButton_USBEthernet_File.Name = "radioButton_USBEthernet_File";
                      Size size129 = new Size(53, 16);
                      this.radioButton_USBEthernet_File.Size = size129;
                      this.radioButton_USBEthernet_File.TabIndex = 0;
                      this.radioButton_USBEthernet_File.Text = "File:";
                      this.radioButton_USBEthernet_File.UseVisualStyleBackColor = true;
                      this.radioButton_USBEthernet_File.CheckedChanged += new EventHandler(this.radioButton_USBEthernet_File_CheckedChanged);
                      this.checkBox_WriteWithWIFI.AutoSize = true;
                      Point location130 = new Point(20, 78);
                      this.checkBox_WriteWithWIFI.Location = location130;
                      this.checkBox_WriteWithWIFI.Name = "checkBox_WriteWithWIFI";
                      Size size130 = new Size(84, 16);
                      this.checkBox_WriteWithWIFI.Size = size130;
                      this.checkBox_WriteWithWIFI.TabIndex = 21;
                      this.checkBox_WriteWithWIFI.Text = "Write WIFI";
                      this.checkBox_WriteWithWIFI.UseVisualStyleBackColor = true;
                      this.checkBox_WriteWithWIFI.Click += new EventHandler(this.checkBox_WriteWithWIFI_Click);
                      this.groupBox_WIFI.Controls.Add(this.button_WIFI);
                      this.groupBox_WIFI.Controls.Add(this.numericUpDown_WIFI);
                      this.groupBox_WIFI.Controls.Add(this.textBox_WIFI_Input);
                      this.groupBox_WIFI.Controls.Add(this.textBox_WIFI_File);
                      this.groupBox_WIFI.Controls.Add(this.radioButton_WIFI_Input);
                      this.groupBox_WIFI.Controls.Add(this.radioButton_WIFI_File);
                      Point location131 = new Point(14, 80);
                      this.groupBox_WIFI.Location = location131;
                      this.groupBox_WIFI.Name = "groupBox_WIFI";
                      Size size131 = new Size(433, 70);
                      this.groupBox_WIFI.Size = size131;
                      this.groupBox_WIFI.TabIndex = 20;
                      this.groupBox_WIFI.TabStop = false;
                      Point location132 = new Point(289, 14);
                      this.button_WIFI.Location = location132;
                      this.button_WIFI.Name = "button_WIFI";
                      Size size132 = new Size(75, 23);
                      this.button_WIFI.Size = size132;
                      this.button_WIFI.TabIndex = 21;
                      this.button_WIFI.Text = "Choose";
                      this.button_WIFI.UseVisualStyleBackColor = true;
                      this.button_WIFI.Click += new EventHandler(this.button_WIFI_Click);
                      Point location133 = new Point(370, 14);
                      this.numericUpDown_WIFI.Location = location133;
                      this.numericUpDown_WIFI.Name = "numericUpDown_WIFI";
                      Size size133 = new Size(55, 21);
                      this.numericUpDown_WIFI.Size = size133;
                      this.numericUpDown_WIFI.TabIndex = 19;
                      this.numericUpDown_WIFI.ValueChanged += new EventHandler(this.numericUpDown_WIFI_ValueChanged);
                      Point location134 = new Point(64, 43);
                      this.textBox_WIFI_Input.Location = location134;
                      this.textBox_WIFI_Input.Name = "textBox_WIFI_Input";
                      Size size134 = new Size(213, 21);
                      this.textBox_WIFI_Input.Size = size134;
                      this.textBox_WIFI_Input.TabIndex = 18;
                      Point location135 = new Point(64, 14);
                      this.textBox_WIFI_File.Location = location135;
                      this.textBox_WIFI_File.Name = "textBox_WIFI_File";
                      Size size135 = new Size(213, 21);
                      this.textBox_WIFI_File.Size = size135;
                      this.textBox_WIFI_File.TabIndex = 10;
                      this.radioButton_WIFI_Input.AutoSize = true;
                      this.radioButton_WIFI_Input.Checked = true;
                      Point location136 = new Point(6, 43);
                      this.radioButton_WIFI_Input.Location = location136;
                      this.radioButton_WIFI_Input.Name = "radioButton_WIFI_Input";
                      Size size136 = new Size(59, 16);
                      this.radioButton_WIFI_Input.Size = size136;
                      this.radioButton_WIFI_Input.TabIndex = 1;
                      this.radioButton_WIFI_Input.TabStop = true;
                      this.radioButton_WIFI_Input.Text = "Input:";
                      this.radioButton_WIFI_Input.UseVisualStyleBackColor = true;
                      this.radioButton_WIFI_File.AutoSize = true;
                      Point location137 = new Point(6, 21);
                      this.radioButton_WIFI_File.Location = location137;
                      this.radioButton_WIFI_File.Name = "radioButton_WIFI_File";
                      Size size137 = new Size(53, 16);
                      this.radioButton_WIFI_File.Size = size137;
                      this.radioButton_WIFI_File.TabIndex = 0;
                      this.radioButton_WIFI_File.Text = "File:";
                      this.radioButton_WIFI_File.UseVisualStyleBackColor = true;
                      this.radioButton_WIFI_File.CheckedChanged += new EventHandler(this.radioButton_WIFI_File_CheckedChanged);
                      this.checkBox_WriteWithEthernet.AutoSize = true;
                      Point location138 = new Point(20, 3);
                      this.checkBox_WriteWithEthernet.Location = location138;
                      this.checkBox_WriteWithEthernet.Name = "checkBox_WriteWithEthernet";
                      Size size138 = new Size(132, 16);
                      this.checkBox_WriteWithEthernet.Size = size138;
                      this.checkBox_WriteWithEthernet.TabIndex = 19;
                      this.checkBox_WriteWithEthernet.Text = "Write Ethernet MAC";
                      this.checkBox_WriteWithEthernet.UseVisualStyleBackColor = true;
                      this.checkBox_WriteWithEthernet.Click += new EventHandler(this.checkBox_WriteWithEthernet_Click);
                      this.groupBox_Ethernet.Controls.Add(this.button_Ethernet);
                      this.groupBox_Ethernet.Controls.Add(this.numericUpDown_Ethernet);
                      this.groupBox_Ethernet.Controls.Add(this.textBox_Ethernet_Input);
                      this.groupBox_Ethernet.Controls.Add(this.textBox_Ethernet_File);
                      this.groupBox_Ethernet.Controls.Add(this.radioButton_Ethernet_Input);
                      this.groupBox_Ethernet.Controls.Add(this.radioButton_Ethernet_File);
                      Point location139 = new Point(14, 6);
                      this.groupBox_Ethernet.Location = location139;
                      this.groupBox_Ethernet.Name = "groupBox_Ethernet";
                      Size size139 = new Size(433, 70);
                      this.groupBox_Ethernet.Size = size139;
                      this.groupBox_Ethernet.TabIndex = 18;
                      this.groupBox_Ethernet.TabStop = false;
                      Point location140 = new Point(289, 14);
                      this.button_Ethernet.Location = location140;
                      this.button_Ethernet.Name = "button_Ethernet";
                      Size size140 = new Size(75, 23);
                      this.button_Ethernet.Size = size140;
                      this.button_Ethernet.TabIndex = 21;
                      this.button_Ethernet.Text = "Choose";
                      this.button_Ethernet.UseVisualStyleBackColor = true;
                      this.button_Ethernet.Click += new EventHandler(this.button_Ethernet_Click);
                      Point location141 = new Point(370, 14);
                      this.numericUpDown_Ethernet.Location = location141;
                      this.numericUpDown_Ethernet.Name = "numericUpDown_Ethernet";
                      Size size141 = new Size(55, 21);
                      this.numericUpDown_Ethernet.Size = size141;
                      this.numericUpDown_Ethernet.TabIndex = 19;
                      this.numericUpDown_Ethernet.ValueChanged += new EventHandler(this.numericUpDown_Ethernet_ValueChanged);
                      Point location142 = new Point(64, 41);
                      this.textBox_Ethernet_Input.Location = location142;
                      this.textBox_Ethernet_Input.Name = "textBox_Ethernet_Input";
                      Size size142 = new Size(213, 21);
                      this.textBox_Ethernet_Input.Size = size142;
                      this.textBox_Ethernet_Input.TabIndex = 18;
                      Point location143 = new Point(64, 14);
                      this.textBox_Ethernet_File.Location = location143;
                      this.textBox_Ethernet_File.Name = "textBox_Ethernet_File";
                      Size size143 = new Size(213, 21);
                      this.textBox_Ethernet_File.Size = size143;
                      this.textBox_Ethernet_File.TabIndex = 10;
                      this.radioButton_Ethernet_Input.AutoSize = true;
                      this.radioButton_Ethernet_Input.Checked = true;
                      Point location144 = new Point(6, 43);
                      this.radioButton_Ethernet_Input.Location = location144;
                      this.radioButton_Ethernet_Input.Name = "radioButton_Ethernet_Input";
                      Size size144 = new Size(59, 16);
                      this.radioButton_Ethernet_Input.Size = size144;
                      this.radioButton_Ethernet_Input.TabIndex = 1;
                      this.radioButton_Ethernet_Input.TabStop = true;
                      this.radioButton_Ethernet_Input.Text = "Input:";
                      this.radioButton_Ethernet_Input.UseVisualStyleBackColor = true;
                      this.radioButton_Ethernet_File.AutoSize = true;
                      Point location145 = new Point(6, 21);
                      this.radioButton_Ethernet_File.Location = location145;
                      this.radioButton_Ethernet_File.Name = "radioButton_Ethernet_File";
                      Size size145 = new Size(53, 16);
                      this.radioButton_Ethernet_File.Size = size145;
                      this.radioButton_Ethernet_File.TabIndex = 0;
                      this.radioButton_Ethernet_File.Text = "File:";
                      this.radioButton_Ethernet_File.UseVisualStyleBackColor = true;
                      this.radioButton_Ethernet_File.CheckedChanged += new EventHandler(this.radioButton_Ethernet_File_CheckedChanged);
                      Point location146 = new Point(285, 228);
                      this.button_Set.Location = location146;
                      this.button_Set.Name = "button_Set";
                      Size size146 = new Size(75, 23);
                      this.button_Set.Size = size146;
                      this.button_Set.TabIndex = 15;
                      this.button_Set.Text = "Set";
                      this.button_Set.UseVisualStyleBackColor = true;
                      this.button_Set.Click += new EventHandler(this.button_Set_Click);
                      Point location147 = new Point(372, 228);
                      this.button_Get.Location = location147;
                      this.button_Get.Name = "button_Get";
                      Size size147 = new Size(75, 23);
                      this.button_Get.Size = size147;
                      this.button_Get.TabIndex = 11;
                      this.button_Get.Text = "Get";
                      this.button_Get.UseVisualStyleBackColor = true;
                      this.button_Get.Click += new EventHandler(this.button_Get_Click);
                      this.checkBox_Verify.AutoSize = true;
                      Point location148 = new Point(183, 21);
                      this.checkBox_Verify.Location = location148;
                      this.checkBox_Verify.Name = "checkBox_Verify";
                      Size size148 = new Size(60, 16);
                      this.checkBox_Verify.Size = size148;
                      this.checkBox_Verify.TabIndex = 6;
                      this.checkBox_Verify.Text = "Verify";
                      this.checkBox_Verify.UseVisualStyleBackColor = true;
                      this.checkBox_Verify.Click += new EventHandler(this.checkBox_Verify_Click);
                      Point location149 = new Point(393, 48);
                      this.button_FirmwaveProgramming.Location = location149;
                      this.button_FirmwaveProgramming.Name = "button_FirmwaveProgramming";
                      Size size149 = new Size(75, 19);
                      this.button_FirmwaveProgramming.Size = size149;
                      this.button_FirmwaveProgramming.TabIndex = 5;
                      this.button_FirmwaveProgramming.Text = "Choose";
                      this.button_FirmwaveProgramming.UseVisualStyleBackColor = true;
                      this.button_FirmwaveProgramming.Click += new EventHandler(this.button_FirmwaveProgramming_Click);
                      this.comboBox_FirmwaveProgramming.AllowDrop = true;
                      this.comboBox_FirmwaveProgramming.FormattingEnabled = true;
                      Point location150 = new Point(6, 48);
                      this.comboBox_FirmwaveProgramming.Location = location150;
                      this.comboBox_FirmwaveProgramming.Name = "comboBox_FirmwaveProgramming";
                      Size size150 = new Size(381, 20);
                      this.comboBox_FirmwaveProgramming.Size = size150;
                      this.comboBox_FirmwaveProgramming.TabIndex = 4;
                      this.comboBox_FirmwaveProgramming.DropDown += new EventHandler(this.comboBox_FirmwaveProgramming_DropDown);
                      this.comboBox_FirmwaveProgramming.DragDrop += new DragEventHandler(this.comboBox_FirmwaveProgramming_DragDrop);
                      this.comboBox_FirmwaveProgramming.DragEnter += new DragEventHandler(this.comboBox_FirmwaveProgramming_DragEnter);
                      this.radioButton_FirmwaveProgramming.AutoSize = true;
                      Point location151 = new Point(8, 20);
                      this.radioButton_FirmwaveProgramming.Location = location151;
                      this.radioButton_FirmwaveProgramming.Name = "radioButton_FirmwaveProgramming";
                      Size size151 = new Size(143, 16);
                      this.radioButton_FirmwaveProgramming.Size = size151;
                      this.radioButton_FirmwaveProgramming.TabIndex = 3;
                      this.radioButton_FirmwaveProgramming.TabStop = true;
                      this.radioButton_FirmwaveProgramming.Text = "Firmware Programming";
                      this.radioButton_FirmwaveProgramming.UseVisualStyleBackColor = true;
                      this.radioButton_FirmwaveProgramming.CheckedChanged += new EventHandler(this.radioButton_FirmwaveProgramming_CheckedChanged);
                      this.radioButton_FirmwaveProgramming.Click += new EventHandler(this.radioButton_FirmwaveProgramming_Click);
                      this.label_Status.AutoSize = true;
                      Point location152 = new Point(19, 141);
                      this.label_Status.Location = location152;
                      this.label_Status.Name = "label_Status";
                      Size size152 = new Size(47, 12);
                      this.label_Status.Size = size152;
                      this.label_Status.TabIndex = 2;
                      this.label_Status.Text = "Status:";
                      this.label_LED.ImageIndex = 0;
                      this.label_LED.ImageList = this.imageList1;
                      Point location153 = new Point(72, 128);
                      this.label_LED.Location = location153;
                      this.label_LED.Name = "label_LED";
                      Size size153 = new Size(41, 36);
                      this.label_LED.Size = size153;
                      this.label_LED.TabIndex = 3;
                      this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
                      this.imageList1.TransparentColor = Color.Transparent;
                      this.imageList1.Images.SetKeyName(0, "icon_idle.ico");
                      this.imageList1.Images.SetKeyName(1, "icon_ok.ico");
                      this.imageList1.Images.SetKeyName(2, "icon_fail.ico");
                      this.imageList1.Images.SetKeyName(3, "icon_wait.ico");
                      this.label_Time.AutoSize = true;
                      Point location154 = new Point(146, 141);
                      this.label_Time.Location = location154;
                      this.label_Time.Name = "label_Time";
                      Size size154 = new Size(71, 12);
                      this.label_Time.Size = size154;
                      this.label_Time.TabIndex = 4;
                      this.label_Time.Text = "Time: 00:00";
                      this.label_Level.AutoSize = true;
                      Point location155 = new Point(258, 141);
                      this.label_Level.Location = location155;
                      this.label_Level.Name = "label_Level";
                      Size size155 = new Size(41, 12);
                      this.label_Level.Size = size155;
                      this.label_Level.TabIndex = 5;
                      this.label_Level.Text = "Level:";
                      this.comboBox_Level.DisplayMember = "1";
                      this.comboBox_Level.DropDownStyle = ComboBoxStyle.DropDownList;
                      this.comboBox_Level.Enabled = false;
                      this.comboBox_Level.FormattingEnabled = true;
                      array = new object[]{
                             "ERROR",
                             "INFO",
                             "DEBUG"
                      };
                      this.comboBox_Level.Items.AddRange(array);
                      Point location156 = new Point(305, 138);
                      this.comboBox_Level.Location = location156;
                      this.comboBox_Level.Name = "comboBox_Level";
                      Size size156 = new Size(78, 20);
                      this.comboBox_Level.Size = size156;
                      this.comboBox_Level.TabIndex = 6;
                      this.comboBox_Level.SelectedIndexChanged += new EventHandler(this.comboBox_Level_SelectedIndexChanged);
                      Point location157 = new Point(406, 137);
                      this.button_Clear.Location = location157;
                      this.button_Clear.Name = "button_Clear";
                      Size size157 = new Size(75, 20);
                      this.button_Clear.Size = size157;
                      this.button_Clear.TabIndex = 13;
                      this.button_Clear.Text = "Clear";
                      this.button_Clear.UseVisualStyleBackColor = true;
                      this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
                      Point location158 = new Point(13, 167);
                      this.textBox_status.Location = location158;
                      this.textBox_status.Multiline = true;
                      this.textBox_status.Name = "textBox_status";
                      this.textBox_status.RightToLeft = RightToLeft.No;
                      this.textBox_status.ScrollBars = ScrollBars.Both;
                      Size size159 = new Size(473, 138);
                      this.textBox_status.Size = size159;
                      this.textBox_status.TabIndex = 15;
                      this.textBox_status.WordWrap = false;
                      this.textBox_status.KeyDown += new KeyEventHandler(this.textBox_status_KeyDown);
                      Point location160 = new Point(13, 330);
                      this.progressBar1.Location = location160;
                      this.progressBar1.Name = "progressBar1";
                      Size size160 = new Size(473, 23);
                      this.progressBar1.Size = size160;
                      this.progressBar1.TabIndex = 16;
                      Point location161 = new Point(325, 12);
                      this.button_Connect.Location = location161;
                      this.button_Connect.Name = "button_Connect";
                      Size size161 = new Size(75, 21);
                      this.button_Connect.Size = size161;
                      this.button_Connect.TabIndex = 17;
                      this.button_Connect.Text = "&Connect";
                      this.button_Connect.UseVisualStyleBackColor = true;
                      this.button_Connect.Click += new EventHandler(this.button_Connect_Click);
                      Point location162 = new Point(406, 12);
                      this.button_DownLoad.Location = location162;
                      this.button_DownLoad.Name = "button_DownLoad";
                      Size size162 = new Size(75, 21);
                      this.button_DownLoad.Size = size162;
                      this.button_DownLoad.TabIndex = 18;
                      this.button_DownLoad.Text = "&DownLoad";
                      this.button_DownLoad.UseVisualStyleBackColor = true;
                      this.button_DownLoad.Click += new EventHandler(this.button_DownLoad_Click);
                      Point location163 = new Point(484, 86);
                      this.button_MemoryTest.Location = location163;
                      this.button_MemoryTest.Name = "button_MemoryTest";
                      Size size163 = new Size(105, 31);
                      this.button_MemoryTest.Size = size163;
                      this.button_MemoryTest.TabIndex = 19;
                      this.button_MemoryTest.Text = "&MemoryTest";
                      this.button_MemoryTest.UseVisualStyleBackColor = true;
                      this.button_MemoryTest.Click += new EventHandler(this.button_MemoryTest_Click);
                      Point location164 = new Point(484, 123);
                      this.button_Upload.Location = location164;
                      this.button_Upload.Name = "button_Upload";
                      Size size164 = new Size(105, 31);
                      this.button_Upload.Size = size164;
                      this.button_Upload.TabIndex = 20;
                      this.button_Upload.Text = "&Upload";
                      this.button_Upload.UseVisualStyleBackColor = true;
                      this.button_Upload.Click += new EventHandler(this.button_Upload_Click);
                      this.notifyIcon1.Text = "notifyIcon1";
                      this.notifyIcon1.Visible = true;
                      this.Group_programming.Controls.Add(this.checkBox_Verify);
                      this.Group_programming.Controls.Add(this.button_FirmwaveProgramming);
                      this.Group_programming.Controls.Add(this.comboBox_FirmwaveProgramming);
                      this.Group_programming.Controls.Add(this.radioButton_FirmwaveProgramming);
                      Point location165 = new Point(13, 39);
                      this.Group_programming.Location = location165;
                      this.Group_programming.Name = "Group_programming";
                      Size size165 = new Size(473, 86);
                      this.Group_programming.Size = size165;
                      this.Group_programming.TabIndex = 19;
                      this.Group_programming.TabStop = false;
                      this.Group_programming.Text = "ELF Programming";
                      this.Group_programming.Enter += new EventHandler(this.groupBox1_Enter);
                      this.AutoScaleDimensions = new SizeF(6f, 12f);
                      this.AutoScaleMode = AutoScaleMode.Font;
                      Size clientSize = new Size(499, 365);
                      base.ClientSize = clientSize;
                      base.Controls.Add(this.Group_programming);
                      base.Controls.Add(this.button_DownLoad);
                      base.Controls.Add(this.button_Connect);
                      base.Controls.Add(this.progressBar1);
                      base.Controls.Add(this.textBox_status);
                      base.Controls.Add(this.button_Clear);
                      base.Controls.Add(this.comboBox_Level);
                      base.Controls.Add(this.label_Level);
                      base.Controls.Add(this.label_Time);
                      base.Controls.Add(this.label_LED);
                      base.Controls.Add(this.label_Status);
                      base.FormBorderStyle = FormBorderStyle.FixedSingle;
                      base.Icon = (Icon)resources.GetObject("$this.Icon");
                      base.MaximizeBox = false;
                      base.Name = "Form_main";
                      base.StartPosition = FormStartPosition.CenterScreen;
                      this.Text = "sysaNix";
                      base.FormClosed += new FormClosedEventHandler(this.Form_main_FormClosed);
                      base.Load += new EventHandler(this.Form_main_Load);
                      this.groupBox_Config.ResumeLayout(false);
                      this.groupBox_Config.PerformLayout();
                      this.tabControl.ResumeLayout(false);
                      this.tabPage_DRAM.ResumeLayout(false);
                      this.tabPage_DRAM.PerformLayout();
                      this.tabPage_Download.ResumeLayout(false);
                      this.tabPage_Download.PerformLayout();
                      this.tabPage_Memory.ResumeLayout(false);
                      this.tabPage_Memory.PerformLayout();
                      this.tabPage_Upload.ResumeLayout(false);
                      this.tabPage_Upload.PerformLayout();
                      this.tabPage_Option.ResumeLayout(false);
                      this.tabPage_Option.PerformLayout();
                      this.tabPage_Ucode.ResumeLayout(false);
                      this.tabPage_Ucode.PerformLayout();
                      this.tabPage_Mac.ResumeLayout(false);
                      this.tabPage_Mac.PerformLayout();
                      this.groupBox_USBEthernet.ResumeLayout(false);
                      this.groupBox_USBEthernet.PerformLayout();
                      this.numericUpDown_USBEthernet.EndInit();
                      this.groupBox_WIFI.ResumeLayout(false);
                      this.groupBox_WIFI.PerformLayout();
                      this.numericUpDown_WIFI.EndInit();
                      this.groupBox_Ethernet.ResumeLayout(false);
                      this.groupBox_Ethernet.PerformLayout();
                      this.numericUpDown_Ethernet.EndInit();
                      this.Group_programming.ResumeLayout(false);
                      this.Group_programming.PerformLayout();
                      base.ResumeLayout(false);
                      base.PerformLayout();
               }

               /// <summary>
               /// Selects the first item whose text begins with str, comparing ANSI copies with
               /// _strstr. A match counts only when the found pointer is the item's own start. For
               /// example, items "400MHz" and "466MHz" with str "466" select index 1. If no item
               /// matches, the selection stays as it was.
               /// </summary>
               public unsafe void SelectComboText(ComboBox cb, string str)
               {
                      // The wanted string is converted once and freed after the loop; each item
                      // gets its own copy on each pass.
                      IntPtr wanted = Marshal.StringToHGlobalAnsi(str);
                      for (int i = 0; i < cb.Items.Count; i++)
                      {
                             IntPtr item = Marshal.StringToHGlobalAnsi(cb.Items[i].ToString());
                             if (usbtool.Module1._strstr((sbyte*)item, (sbyte*)wanted) == (sbyte*)item)
                             {
                                    cb.SelectedIndex = i;
                                    // Freed before break, because the free at the bottom of the
                                    // loop is skipped on a match.
                                    Marshal.FreeHGlobal(item);
                                    break;
                             }
                             Marshal.FreeHGlobal(item);
                      }
                      Marshal.FreeHGlobal(wanted);
               }

               /// <summary>
               /// Selects the DRAM frequency entry that starts with str.
               /// </summary>
               public void SetFQ(string str)
               {
                      this.SelectComboText(this.comboBox_Freq, str);
               }

               /// <summary>
               /// Selects the core entry that starts with str.
               /// </summary>
               public void SetCR(string str)
               {
                      this.SelectComboText(this.comboBox_Core, str);
               }

               /// <summary>
               /// Puts the combo's current text at the top of its list and selects it, keeping the
               /// list in most-recently-used order without duplicates. Items [a, b, c] with text
               /// "c" become [c, a, b]. Text "d" gives [d, a, b, c]. Text "a" leaves the list
               /// unchanged.
               /// </summary>
               public void SetComboBoxIndex(ComboBox combo)
               {
                      int index = combo.Items.IndexOf(combo.Text);
                      if (index >= 0)
                      {
                             // An item that is already first is not moved, so index 0 stays as it
                             // is.
                             if (index > 0)
                             {
                                    combo.Items.RemoveAt(index);
                                    combo.Items.Insert(0, combo.Text);
                             }
                      }
                      else
                      {
                             combo.Items.Insert(0, combo.Text);
                      }
                      combo.SelectedIndex = 0;
               }

               /// <summary>
               /// The boot type is set first, so the boot loader section is enabled and its radio
               /// checked before the path is stored and moved to the top of the list.
               /// </summary>
               public void SetBootLoaderPath(string str)
               {
                      this.SetBootType(0);
                      this.comboBox_BootLoader.Text = str;
                      this.SetComboBoxIndex(this.comboBox_BootLoader);
               }

               /// <summary>
               /// Same as SetBootLoaderPath but for firmware programming (boot type 1). The load
               /// handler uses it for automatic downloads.
               /// </summary>
               public void SetFirmwaveProgrammingPath(string str)
               {
                      this.SetBootType(1);
                      this.comboBox_FirmwaveProgramming.Text = str;
                      this.SetComboBoxIndex(this.comboBox_FirmwaveProgramming);
               }

               /// <summary>
               /// Same as SetBootLoaderPath but for the kernel (boot type 2).
               /// </summary>
               public void SetKernelPath(string str)
               {
                      this.SetBootType(2);
                      this.comboBox_Kernel.Text = str;
                      this.SetComboBoxIndex(this.comboBox_Kernel);
               }

               /// <summary>
               /// Turns DSP loading on before storing the path. The combo is still enabled only
               /// when the boot type is 2.
               /// </summary>
               public void SetDSPPath(string str)
               {
                      this.SetDownloadDSP(1);
                      this.comboBox_DSP.Text = str;
                      this.SetComboBoxIndex(this.comboBox_DSP);
               }

               public void SetTargetAddress(string str)
               {
                      this.textBox_TargetAddress.Text = str;
               }

               public void SetTargetData(string str)
               {
                      this.textBox_TargetData.Text = str;
               }

               public int GetDownloadDSP()
               {
                      return this.m_iDownloadDSP;
               }

               /// <summary>
               /// The checkbox always follows the flag, but the path combo and its button are
               /// enabled only for kernel boot with DSP on. For example, boot type 0 with
               /// download_dsp 1 checks the box while the path stays disabled.
               /// </summary>
               public int SetDownloadDSP(int download_dsp)
               {
                      bool pathEnabled = this.m_iBootType == 2 && download_dsp != 0;
                      this.checkBox_DSP.Checked = (download_dsp != 0);
                      this.comboBox_DSP.Enabled = pathEnabled;
                      this.button_DSP.Enabled = pathEnabled;
                      this.m_iDownloadDSP = download_dsp;
                      return 0;
               }

               /// <summary>
               /// Boot type 2 sets up the kernel file and then the DSP file; a failure of either is
               /// returned. Unknown boot types return -1.
               /// </summary>
               public int SetupBootFile()
               {
                      int result;
                      // File type codes passed to SetupFile: 0 boot loader, 1 firmware, 2 kernel,
                      // 3 DSP directory.
                      switch (this.m_iBootType)
                      {
                      case 0:
                             result = this.SetupFile(this.comboBox_BootLoader, 0);
                             break;
                      case 1:
                             result = this.SetupFile(this.comboBox_FirmwaveProgramming, 1);
                             break;
                      case 2:
                             result = this.SetupFile(this.comboBox_Kernel, 2);
                             // The two results are combined with bitwise OR, so any nonzero result
                             // makes the whole call nonzero, though the value may equal neither; 1
                             // and 2 give 3.
                             result |= this.SetupFile(this.comboBox_DSP, 3);
                             break;
                      default:
                             result = -1;
                             break;
                      }
                      return result;
               }

               public int GetWriteWithEthernet()
               {
                      return this.m_iWriteWithEthernet;
               }

               /// <summary>
               /// The checkbox, the group box and the flag all follow write_mac. Any nonzero value
               /// counts as on but is stored as given.
               /// </summary>
               public int SetWriteWithEthernet(int write_mac)
               {
                      this.checkBox_WriteWithEthernet.Checked = (write_mac != 0);
                      this.groupBox_Ethernet.Enabled = (write_mac != 0);
                      this.m_iWriteWithEthernet = write_mac;
                      return 0;
               }

               public int GetWriteWithWIFI()
               {
                      return this.m_iWriteWithWIFI;
               }

               /// <summary>
               /// Same pattern as SetWriteWithEthernet, for the WIFI group.
               /// </summary>
               public int SetWriteWithWIFI(int write_mac)
               {
                      this.checkBox_WriteWithWIFI.Checked = (write_mac != 0);
                      this.groupBox_WIFI.Enabled = (write_mac != 0);
                      this.m_iWriteWithWIFI = write_mac;
                      return 0;
               }

               public int GetWriteWithUSBEthernet()
               {
                      return this.m_iWriteWithUSBEthernet;
               }

               /// <summary>
               /// Same pattern as SetWriteWithEthernet, for the USB Ethernet group.
               /// </summary>
               public int SetWriteWithUSBEthernet(int write_mac)
               {
                      this.checkBox_WriteWithUSBEthernet.Checked = (write_mac != 0);
                      this.groupBox_USBEthernet.Enabled = (write_mac != 0);
                      this.m_iWriteWithUSBEthernet = write_mac;
                      return 0;
               }

               public int GetCheckFW()
               {
                      return this.m_iPatchCheckFW;
               }

               /// <summary>
               /// Keeps the Verify checkbox and m_iPatchCheckFW in step; always returns 0.
               /// </summary>
               public int SetCheckFW(int check_fw)
               {
                      this.checkBox_Verify.Checked = (check_fw != 0);
                      this.m_iPatchCheckFW = check_fw;
                      return 0;
               }

               public int GetBootType()
               {
                      return this.m_iBootType;
               }

               /// <summary>
               /// Stores boot_type and enables exactly one of the three download sections for 0, 1
               /// or 2. Any other value is stored and disables all three.
               /// </summary>
               public int SetBootType(int boot_type)
               {
                      int bootLoader = 0;
                      int firmware = 0;
                      int kernel = 0;
                      this.m_iBootType = boot_type;
                      switch (boot_type)
                      {
                      case 0:
                             bootLoader = 1;
                             break;
                      case 1:
                             firmware = 1;
                             break;
                      case 2:
                             kernel = 1;
                             break;
                      }
                      // UpdateUI also sets each radio's Checked, so calls from code such as
                      // SetKernelPath leave the radios matching the stored type.
                      this.UpdateUI(0, bootLoader);
                      this.UpdateUI(1, firmware);
                      this.UpdateUI(2, kernel);
                      return 0;
               }

               /// <summary>
               /// SA, EA, TC, RD and IC fill the memory test's start address, end address, test
               /// count, random pattern and increment boxes.
               /// </summary>
               public void SetSA(string str)
               {
                      this.textBox_StartAddress.Text = str;
               }

               public void SetEA(string str)
               {
                      this.textBox_EndAddress.Text = str;
               }

               public void SetTC(string str)
               {
                      this.textBox_TestCounts.Text = str;
               }

               public void SetRD(string str)
               {
                      this.textBox_Random.Text = str;
               }

               public void SetIC(string str)
               {
                      this.textBox_Increment.Text = str;
               }

               /// <summary>
               /// Writes one word to the same address on every valid device, on the UI thread, once
               /// a connection exists. Nothing is written if CheckConnect fails.
               /// </summary>
               public void WriteAddress()
               {
                      if (this.CheckConnect() == 0)
                      {
                             // Slots 0 to 31 are checked, and invalid ones are skipped.
                             for (int i = 0; i < 32; i++)
                             {
                                    if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                                    {
                                           // Each device is bound before the library call, the
                                           // same order every device loop here uses.
                                           usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(i);
                                           // Both boxes are read again for each device through
                                           // GetEditValue.
                                           uint address = this.GetEditValue(this.textBox_TargetAddress);
                                           uint value = this.GetEditValue(this.textBox_TargetData);
                                           usbtool.Module1.BRALANIA_USB_Memory_Write(i, address, value);
                                    }
                             }
                      }
               }

               /// <summary>
               /// The Random box is editable only when random is off. GetPattern then reads the
               /// box; with random on, GetPattern fills the box itself.
               /// </summary>
               public int SetRandom(int enabled)
               {
                      this.checkBox_Random.Checked = (enabled != 0);
                      this.textBox_Random.Enabled = (enabled == 0);
                      this.m_iRandom = enabled;
                      return 0;
               }

               /// <summary>
               /// Unlike SetRandom, the Increment box is editable only when increment is on,
               /// because GetIncrement reads it only then.
               /// </summary>
               public int SetIncrement(int enabled)
               {
                      this.checkBox_Increment.Checked = (enabled != 0);
                      this.textBox_Increment.Enabled = (enabled != 0);
                      this.m_iIncrement = enabled;
                      return 0;
               }

               public uint GetStartAddress()
               {
                      return this.GetEditValue(this.textBox_StartAddress);
               }

               public uint GetEndAddress()
               {
                      return this.GetEditValue(this.textBox_EndAddress);
               }

               public uint GetCount()
               {
                      return this.GetEditValue(this.textBox_TestCounts);
               }

               /// <summary>
               /// Returns the memory test pattern. With random on, the C runtime generator is
               /// seeded from the current time, four rand() results are packed into one word, and
               /// the word is written back to textBox_Random. With random off, the box's value is
               /// used.
               /// </summary>
               public unsafe uint GetPattern()
               {
                      uint result;
                      if (this.m_iRandom != 0)
                      {
                             // _time64 counts seconds, so two calls within the same second seed
                             // alike and give the same pattern.
                             usbtool.Module1.srand((uint)usbtool.Module1._time64(null));
                             uint low = (uint)(usbtool.Module1.rand() & 255);
                             uint mid = ((uint)(usbtool.Module1.rand() << 8) | low) << 8;
                             uint high = ((uint)(usbtool.Module1.rand() & 255) | mid) << 8;
                             // Trace with rand() results 0x12, 0x34, 0x56, 0x78: low = 0x12, mid =
                             // 0x341200, high = 0x34125600, result = 0x34125678. The second result
                             // lands in the top byte and the first in the byte below it. Only the
                             // first, third and fourth results are masked to a byte.
                             result = (uint)(usbtool.Module1.rand() & 255) | high;
                             this.SetEditValue(this.textBox_Random, result);
                      }
                      else
                      {
                             result = this.GetEditValue(this.textBox_Random);
                      }
                      return result;
               }

               /// <summary>
               /// Returns 0 when increment is off, so the test keeps one pattern.
               /// </summary>
               public uint GetIncrement()
               {
                      uint result;
                      if (this.m_iIncrement != 0)
                      {
                             result = this.GetEditValue(this.textBox_Increment);
                      }
                      else
                      {
                             result = 0u;
                      }
                      return result;
               }

               /// <summary>
               /// Sets the serial number mode and both radios, rebuilds the serial string, then
               /// shows the number the library reports. Always returns 0.
               /// </summary>
               public unsafe int SetUseUUID(int use_uuid)
               {
                      this.m_iUseUUID = use_uuid;
                      this.radioButton_UUID.Checked = (use_uuid != 0);
                      this.radioButton_Customized.Checked = (use_uuid == 0);
                      this.SetSerialString();
                      this.ShowSerialNumber(usbtool.Module1.BRALANIA_Get_FWPROG_SerNum());
                      return 0;
               }

               /// <summary>
               /// Enables or disables the eight pre-download boxes and the two serial-mode radios
               /// together, and checks the box to match. The serial number box is left as it is.
               /// </summary>
               public void SetPreDownload(bool enable)
               {
                      this.m_checkPreDownload = enable;
                      this.textBox_1.Enabled = enable;
                      this.textBox_2.Enabled = enable;
                      this.textBox_3.Enabled = enable;
                      this.textBox_4.Enabled = enable;
                      this.textBox_5.Enabled = enable;
                      this.textBox_6.Enabled = enable;
                      this.textBox_7.Enabled = enable;
                      this.textBox_8.Enabled = enable;
                      this.radioButton_UUID.Enabled = enable;
                      this.radioButton_Customized.Enabled = enable;
                      this.checkBox_PreDownload.Checked = enable;
               }

               public bool GetPreDownload()
               {
                      return this.m_checkPreDownload;
               }

               /// <summary>
               /// Parses the eight pre-download boxes into m_iPreData and returns that buffer by
               /// pointer with a count of 8. Either out parameter may be null and is then skipped.
               /// </summary>
               public unsafe void GetPreDownloadData(uint** data, uint* count)
               {
                      this.m_iPreData[0] = this.GetEditValue(this.textBox_1);
                      this.m_iPreData[1] = this.GetEditValue(this.textBox_2);
                      this.m_iPreData[2] = this.GetEditValue(this.textBox_3);
                      this.m_iPreData[3] = this.GetEditValue(this.textBox_4);
                      this.m_iPreData[4] = this.GetEditValue(this.textBox_5);
                      this.m_iPreData[5] = this.GetEditValue(this.textBox_6);
                      this.m_iPreData[6] = this.GetEditValue(this.textBox_7);
                      this.m_iPreData[7] = this.GetEditValue(this.textBox_8);
                      // The caller receives the form's own buffer, not a copy, so the values stay
                      // valid only until the next call refills it.
                      if (data != null)
                      {
                             *data = this.m_iPreData;
                      }
                      if (count != null)
                      {
                             *count = 8;
                      }
               }

               /// <summary>
               /// data must point to at least eight values; each one is written to its box through
               /// SetEditValue.
               /// </summary>
               public unsafe void SetPreDownloadData(uint* data)
               {
                      this.SetEditValue(this.textBox_1, data[0]);
                      this.SetEditValue(this.textBox_2, data[1]);
                      this.SetEditValue(this.textBox_3, data[2]);
                      this.SetEditValue(this.textBox_4, data[3]);
                      this.SetEditValue(this.textBox_5, data[4]);
                      this.SetEditValue(this.textBox_6, data[5]);
                      this.SetEditValue(this.textBox_7, data[6]);
                      this.SetEditValue(this.textBox_8, data[7]);
               }

               /// <summary>
               /// Keeps the HAL checkbox and m_iLoadHAL in step; always returns 0.
               /// </summary>
               public int SetLoadHAL(int load_hal)
               {
                      this.checkBox_HAL.Checked = (load_hal != 0);
                      this.m_iLoadHAL = load_hal;
                      return 0;
               }

               public int GetLoadHAL()
               {
                      return this.m_iLoadHAL;
               }

               /// <summary>
               /// Parses the RAM start and size boxes into whichever out pointers are non-null.
               /// </summary>
               public unsafe void GetRAMInfo(uint* addr, uint* size)
               {
                      if (addr != null)
                      {
                             *addr = this.GetEditValue(this.textBox_RAMStart);
                      }
                      if (size != null)
                      {
                             *size = this.GetEditValue(this.textBox_RAMSize);
                      }
               }

               /// <summary>
               /// Writes the RAM start and size to their boxes.
               /// </summary>
               public void SetRAMInfo(uint addr, uint size)
               {
                      this.SetEditValue(this.textBox_RAMStart, addr);
                      this.SetEditValue(this.textBox_RAMSize, size);
               }

               /// <summary>
               /// Each non-null buffer gets the matching text box as a NUL-terminated ANSI string.
               /// A buffer of buf_size bytes (at least 1) holds at most buf_size - 1 characters and the
               /// terminator; a longer text is cut.
               /// </summary>
               public unsafe void GetFileInfo(sbyte* code, sbyte* memd, sbyte* sub1, sbyte* data, uint buf_size)
               {
                      if (code != null)
                      {
                             IntPtr intPtr = Marshal.StringToHGlobalAnsi(this.textBox_Code.Text);
                             sbyte* src = (sbyte*)intPtr;
                             sbyte* dst = code;
                             // The loop copies while there is room for the terminator, and the
                             // final store then ends the string. Trace with buf_size 4 and
                             // "ABCDEF": A, B and C are copied, dst reaches code + 3, and index 3
                             // gets 0, giving "ABC". With "A", the copied 0 ends the loop with dst
                             // at index 2, and the store repeats the 0 there. The store always
                             // lands at or before index buf_size - 1.
                             while (dst < code + buf_size - 1 && (*dst++ = *src++) != 0)
                             {
                             }
                             *dst = 0;
                             // Each ANSI copy is freed once it has been copied; the same steps
                             // repeat for memd, sub1 and data.
                             Marshal.FreeHGlobal(intPtr);
                      }
                      if (memd != null)
                      {
                             IntPtr intPtr2 = Marshal.StringToHGlobalAnsi(this.textBox_Memd.Text);
                             sbyte* src2 = (sbyte*)intPtr2;
                             sbyte* dst2 = memd;
                             while (dst2 < memd + buf_size - 1 && (*dst2++ = *src2++) != 0)
                             {
                             }
                             *dst2 = 0;
                             Marshal.FreeHGlobal(intPtr2);
                      }
                      if (sub1 != null)
                      {
                             IntPtr intPtr3 = Marshal.StringToHGlobalAnsi(this.textBox_Sub1.Text);
                             sbyte* src3 = (sbyte*)intPtr3;
                             sbyte* dst3 = sub1;
                             while (dst3 < sub1 + buf_size - 1 && (*dst3++ = *src3++) != 0)
                             {
                             }
                             *dst3 = 0;
                             Marshal.FreeHGlobal(intPtr3);
                      }
                      if (data != null)
                      {
                             IntPtr intPtr4 = Marshal.StringToHGlobalAnsi(this.textBox_Data.Text);
                             sbyte* src4 = (sbyte*)intPtr4;
                             sbyte* dst4 = data;
                             while (dst4 < data + buf_size - 1 && (*dst4++ = *src4++) != 0)
                             {
                             }
                             *dst4 = 0;
                             Marshal.FreeHGlobal(intPtr4);
                      }
               }

               /// <summary>
               /// Each pointer must be a NUL-terminated string, and all four boxes are overwritten.
               /// </summary>
               public unsafe void SetFileInfo(sbyte* code, sbyte* memd, sbyte* sub1, sbyte* data)
               {
                      this.textBox_Code.Text = new string(code);
                      this.textBox_Memd.Text = new string(memd);
                      this.textBox_Sub1.Text = new string(sub1);
                      this.textBox_Data.Text = new string(data);
               }

               /// <summary>
               /// Returns the stored pointer itself, so callers share the form's buffer.
               /// </summary>
               public unsafe char* GetProgramVersion()
               {
                      return this.m_szProgramVersion;
               }

               public unsafe sbyte* GetProgramPath()
               {
                      return this.m_szProgramPath;
               }

               /// <summary>
               /// Enables or disables all eighteen DRAM register boxes and the Apply button
               /// together; always returns 0.
               /// </summary>
               public int UpdateUIBoard(int enable)
               {
                      bool flag = enable != 0;
                      this.textBox_ARCH.Enabled = flag;
                      this.textBox_PLL.Enabled = flag;
                      this.textBox_CFG.Enabled = flag;
                      this.textBox_EXT.Enabled = flag;
                      this.textBox_MODE.Enabled = flag;
                      this.textBox_TIM1.Enabled = flag;
                      this.textBox_TIM2.Enabled = flag;
                      this.textBox_REF.Enabled = flag;
                      this.textBox_DLL0.Enabled = flag;
                      this.textBox_DLL1.Enabled = flag;
                      this.textBox_DLL2.Enabled = flag;
                      this.textBox_DLL3.Enabled = flag;
                      this.textBox_EXT0.Enabled = flag;
                      this.textBox_EXT1.Enabled = flag;
                      this.textBox_EXT2.Enabled = flag;
                      this.textBox_EXT3.Enabled = flag;
                      this.textBox_DLLC.Enabled = flag;
                      this.textBox_DLLO.Enabled = flag;
                      this.button_Apply.Enabled = flag;
                      return 0;
               }

               /// <summary>
               /// Stores the upload type that Upload reads. 0 saves the partition table and 1 saves
               /// to the Firmware Saving path. Any other value saves nothing and leaves Upload's
               /// result from the boot-loader step.
               /// </summary>
               public int SetUploadType(int type)
               {
                      int firmwareSaving = 0;
                      int partitionTable = 0;
                      this.m_iUploadType = type;
                      switch (type)
                      {
                      case 0:
                             partitionTable = 1;
                             break;
                      case 1:
                             firmwareSaving = 1;
                             break;
                      }
                      this.UpdateUI(0, partitionTable);
                      this.UpdateUI(1, firmwareSaving);
                      return 0;
               }

               /// <summary>
               /// Enables one download section and sets its radio. Section 2 also gates the DSP
               /// path on m_iDownloadDSP, so the checkbox can be live while the path stays off.
               /// Other values change nothing; always returns 0.
               /// </summary>
               public int UpdateUI(int boot_type, int enable)
               {
                      bool flag = enable != 0;
                      switch (boot_type)
                      {
                      case 0:
                             this.radioButton_BootLoader.Checked = flag;
                             this.comboBox_BootLoader.Enabled = flag;
                             this.button_BootLoader.Enabled = flag;
                             this.checkBox_HAL.Enabled = flag;
                             break;
                      case 1:
                             this.radioButton_FirmwaveProgramming.Checked = flag;
                             this.comboBox_FirmwaveProgramming.Enabled = flag;
                             this.button_FirmwaveProgramming.Enabled = flag;
                             this.checkBox_Verify.Enabled = flag;
                             break;
                      case 2:
                             this.radioButton_Kernel.Checked = flag;
                             this.comboBox_Kernel.Enabled = flag;
                             this.button_Kernel.Enabled = flag;
                             this.checkBox_DSP.Enabled = flag;
                             this.comboBox_DSP.Enabled = flag && this.m_iDownloadDSP != 0;
                             this.button_DSP.Enabled = flag && this.m_iDownloadDSP != 0;
                             break;
                      }
                      return 0;
               }

               /// <summary>
               /// Passes the core set index to the library; always returns 0.
               /// </summary>
               public int SetCoreFreq(int board_idx, int set_idx)
               {
                      usbtool.Module1.BRALANIA_Set_PLLSet((uint)set_idx);
                      return 0;
               }

               /// <summary>
               /// Selects the DRAM set in the library and caches its frequency for board_idx in
               /// m_iFreq.
               /// </summary>
               public int SetDRAMFreq(int board_idx, int set_idx)
               {
                      usbtool.Module1.BRALANIA_Set_DRAMSet((uint)set_idx);
                      this.m_iFreq = usbtool.Module1.BRALANIA_Get_DRAMSet_Frequency((uint)board_idx, (uint)set_idx);
                      return 0;
               }

               /// <summary>
               /// Calls the Win32 WritePrivateProfileStringW with UTF-16 copies of all four
               /// strings, frees the copies, and returns the call's result, which is nonzero on
               /// success.
               /// </summary>
               public unsafe int WriteProfileStringW(string appName, string keyName, string val, string filePath)
               {
                      IntPtr intPtr = Marshal.StringToHGlobalUni(appName);
                      IntPtr intPtr2 = Marshal.StringToHGlobalUni(keyName);
                      IntPtr intPtr3 = Marshal.StringToHGlobalUni(val);
                      IntPtr intPtr4 = Marshal.StringToHGlobalUni(filePath);
                      int result = usbtool.Module1.WritePrivateProfileStringW((char*)intPtr, (char*)intPtr2, (char*)intPtr3, (char*)intPtr4);
                      Marshal.FreeHGlobal(intPtr);
                      Marshal.FreeHGlobal(intPtr2);
                      Marshal.FreeHGlobal(intPtr3);
                      Marshal.FreeHGlobal(intPtr4);
                      return result;
               }

               /// <summary>
               /// Saves or loads a combo's history in setting.ini under the data path, one section
               /// per combo. Saving writes Count and keys "0", "1" and so on. Loading appends each
               /// stored path and selects the first item.
               /// </summary>
               public unsafe int UpdateRegistryCombo(int isSave, ComboBox combo, sbyte* str_session)
               {
                      // The data path comes from the library; the file location under it is fixed.
                      string iniPath = new string(usbtool.Module1.BRALANIA_Get_Data_Path()) + "\\" + "Weldetra\\DirectUSB\\setting.ini";
                      if (isSave != 0)
                      {
                             int i = combo.Items.Count;
                             // At most 20 entries are saved. With 25 items, Count is 20 and keys 0
                             // to 19 are written, dropping the five least recently used, because
                             // new paths go to the top.
                             if (i > 20)
                             {
                                    i = 20;
                             }
                             string val = i.ToString();
                             string section = new string(str_session);
                             this.WriteProfileStringW(section, "Count", val, iniPath);
                             for (int j = 0; j < i; j++)
                             {
                                    val = j.ToString();
                                    this.WriteProfileStringW(section, val, combo.Items[j].ToString(), iniPath);
                             }
                      }
                      else
                      {
                             string section = new string(str_session);
                             // Count defaults to "0", so a missing section loads nothing. A Count
                             // that isn't an integer makes int.Parse throw FormatException.
                             int count = int.Parse(this.GetProfileStringW(section, "Count", "0", iniPath));
                             for (int k = 0; k < count; k++)
                             {
                                    string keyName = k.ToString();
                                    string path = this.GetProfileStringW(section, keyName, "", iniPath);
                                    // Items are appended to whatever the combo already holds. An
                                    // entry missing from the file comes back as an empty string.
                                    combo.Items.Add(path);
                             }
                             if (count > 0)
                             {
                                    // Nothing is selected when no entries were stored.
                                    combo.SelectedIndex = 0;
                             }
                      }
                      return 0;
               }

               /// <summary>
               /// Opens a file dialog seeded from the combo's current text. On OK it puts the
               /// chosen file at the top of the combo's list, selects it and refreshes the program
               /// path, then returns 0. On cancel it returns -1 and leaves the combo unchanged.
               /// </summary>
               public int SetupCombo(ComboBox combo)
               {
                      string path = "";
                      this.openFileDialog1.Title = "Open File";
                      this.openFileDialog1.Filter = "Binary or ELF Files (*.bin;*.elf;*.e2b;*.out)|*.bin;*.elf;*.e2b;*.out|All files (*.*)|*.*";
                      string fileName = combo.Text;
                      // Forward slashes become backslashes and surrounding spaces are dropped
                      // before the path is tested.
                      fileName = fileName.Replace('/', '\\').Trim();
                      if (fileName != "")
                      {
                             // The parent folder is kept for InitialDirectory, and it is used only
                             // if it exists.
                             path = Directory.GetParent(fileName).FullName;
                      }
                      // A file that exists is preselected; otherwise the name box starts empty.
                      if (File.Exists(fileName))
                      {
                             this.openFileDialog1.FileName = fileName;
                      }
                      else
                      {
                             this.openFileDialog1.FileName = "";
                      }
                      if (Directory.Exists(path))
                      {
                             this.openFileDialog1.InitialDirectory = path;
                      }
                      string chosen;
                      if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                      {
                             chosen = this.openFileDialog1.FileName;
                      }
                      else
                      {
                             chosen = "";
                      }
                      if (chosen == "")
                      {
                             return -1;
                      }
                      // Same most-recently-used update as SetComboBoxIndex, applied to the chosen
                      // file.
                      int index = combo.Items.IndexOf(chosen);
                      if (index >= 0)
                      {
                             combo.Items.RemoveAt(index);
                             combo.Items.Insert(0, chosen);
                      }
                      else
                      {
                             combo.Items.Insert(0, chosen);
                      }
                      combo.SelectedIndex = 0;
                      combo.Text = chosen;
                      // Reached only after a file was chosen.
                      this.InitProgramPath();
                      return 0;
               }

               /// <summary>
               /// Lets the user pick any file for a text box, starting at the file or folder
               /// already in it. Returns -1 and leaves the box unchanged when cancelled. Unlike
               /// SetupCombo, this does not trim the text.
               /// </summary>
               public int SetupText(TextBox text)
               {
                      this.openFileDialog1.Title = "Open File";
                      this.openFileDialog1.Filter = "All files (*.*)|*.*";
                      string fileName = text.Text;
                      fileName = fileName.Replace('/', '\\');
                      if (File.Exists(fileName))
                      {
                             this.openFileDialog1.FileName = fileName;
                      }
                      else if (Directory.Exists(fileName))
                      {
                             this.openFileDialog1.InitialDirectory = fileName;
                      }
                      string chosen;
                      if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                      {
                             chosen = this.openFileDialog1.FileName;
                      }
                      else
                      {
                             chosen = "";
                      }
                      if (chosen == "")
                      {
                             return -1;
                      }
                      text.Text = chosen;
                      return 0;
               }

               /// <summary>
               /// Returns m_iState as last stored by SetState.
               /// </summary>
               public int GetState()
               {
                      return this.m_iState;
               }

               /// <summary>
               /// Disables Download, then starts DownloadProcess and CalculateTime on new threads;
               /// EndDownload re-enables the button. The previous thread references are replaced.
               /// </summary>
               public int StartDownload()
               {
                      this.button_DownLoad.Enabled = false;
                      this.thread_flow = new Thread(new ThreadStart(this.DownloadProcess));
                      this.thread_flow.Start();
                      this.thread_clock = new Thread(new ThreadStart(this.CalculateTime));
                      this.thread_clock.Start();
                      return 0;
               }

               /// <summary>
               /// Same as StartDownload but for the memory test: MemTestProcess runs the test and
               /// re-enables the button through EndMemTest.
               /// </summary>
               public int StartMemTest()
               {
                      this.button_MemoryTest.Enabled = false;
                      this.thread_flow = new Thread(new ThreadStart(this.MemTestProcess));
                      this.thread_flow.Start();
                      this.thread_clock = new Thread(new ThreadStart(this.CalculateTime));
                      this.thread_clock.Start();
                      return 0;
               }

               /// <summary>
               /// Same as StartDownload but for upload: UploadProcess runs on the worker and
               /// re-enables the button through EndUpload.
               /// </summary>
               public int StartUpload()
               {
                      this.button_Upload.Enabled = false;
                      this.thread_flow = new Thread(new ThreadStart(this.UploadProcess));
                      this.thread_flow.Start();
                      this.thread_clock = new Thread(new ThreadStart(this.CalculateTime));
                      this.thread_clock.Start();
                      return 0;
               }

               /// <summary>
               /// Blocks until the worker and clock threads end. Either may be null if no operation
               /// has started.
               /// </summary>
               public void WaitFlowAndClock()
               {
                      if (this.thread_flow != null)
                      {
                             this.thread_flow.Join();
                      }
                      if (this.thread_clock != null)
                      {
                             this.thread_clock.Join();
                      }
               }

               /// <summary>
               /// Returns 0 without reconnecting when the state is anything but 0, including failed
               /// or busy. Only a disconnected form calls Connect.
               /// </summary>
               public int CheckConnect()
               {
                      int result;
                      if (this.GetState() != 0)
                      {
                             result = 0;
                      }
                      else
                      {
                             result = this.Connect();
                      }
                      return result;
               }

               /// <summary>
               /// Shuts the library down, resets all 32 device slots to state 0 and shows the idle
               /// icon.
               /// </summary>
               public void Disconnect()
               {
                      usbtool.Module1.BRALANIA_USB_Deinit();
                      for (int i = 0; i < 32; i++)
                      {
                             this.SetDevState(i, 0);
                      }
                      this.SetState(0);
               }

               /// <summary>
               /// Always connects afresh; an existing connection is closed first so the devices are
               /// enumerated again.
               /// </summary>
               public int ReConnect()
               {
                      if (this.m_iState != 0)
                      {
                             this.Disconnect();
                      }
                      return this.Connect();
               }

               /// <summary>
               /// Initialises the library and marks each valid slot as ready (1) or failed (2),
               /// depending on whether its DRAM init result is non-negative. Returns -1 only when
               /// no device was found, leaving the form state unchanged. Otherwise it returns 0,
               /// with form state 2 if any device failed. For example, three devices with one
               /// failing show the LED dialog with count 3, set slot states 1, 1 and 2 and form
               /// state 2, and still return 0.
               /// </summary>
               public int Connect()
               {
                      int count = usbtool.Module1.BRALANIA_USB_Init();
                      if (count <= 0)
                      {
                             return -1;
                      }
                      if (count > 1)
                      {
                             this.m_dlgLed.SetCount(count);
                             this.m_dlgLed.Show();
                      }
                      int failed = 0;
                      for (int i = 0; i < 32; i++)
                      {
                             if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                             {
                                    if (usbtool.Module1.BRALANIA_USB_Dev_Get_InitDram(i) >= 0)
                                    {
                                           this.SetDevState(i, 1);
                                    }
                                    else
                                    {
                                           this.SetDevState(i, 2);
                                           failed = 1;
                                    }
                             }
                      }
                      if (failed != 0)
                      {
                             this.SetState(2);
                      }
                      else
                      {
                             this.SetState(1);
                      }
                      return 0;
               }

               /// <summary>
               /// Takes the first dropped file, moves or inserts it at the top of the combo's list,
               /// and selects it. Only the first of several dropped files is used, and any
               /// exception while updating the list is ignored.
               /// </summary>
               public void DragDropFile(object sender, DragEventArgs e)
               {
                      ComboBox comboBox = (ComboBox)sender;
                      if (e.Data.GetDataPresent(DataFormats.FileDrop))
                      {
                             string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                             try
                             {
                                    int index = comboBox.Items.IndexOf(files[0]);
                                    if (index >= 0)
                                    {
                                           comboBox.Items.RemoveAt(index);
                                           comboBox.Items.Insert(0, files[0]);
                                    }
                                    else
                                    {
                                           comboBox.Items.Insert(0, files[0]);
                                    }
                                    comboBox.SelectedIndex = 0;
                                    comboBox.Text = files[0];
                             }
                             catch (Exception)
                             {
                             }
                      }
               }

               /// <summary>
               /// Allows a copy only when the first dragged file ends in .elf, .e2b or .bin,
               /// compared in lower case.
               /// </summary>
               public void DragEnterFile(DragEventArgs e)
               {
                      if (e.Data.GetDataPresent(DataFormats.FileDrop))
                      {
                             string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                             // The name must be longer than the four-character extension: "a.bin"
                             // passes and ".bin" is refused.
                             if (files[0].Length > 4)
                             {
                                    string extension = files[0].Substring(files[0].Length - 4).ToLower();
                                    if (extension == ".elf" || extension == ".e2b" || extension == ".bin")
                                    {
                                           e.Effect = DragDropEffects.Copy;
                                    }
                                    else
                                    {
                                           e.Effect = DragDropEffects.None;
                                    }
                             }
                             else
                             {
                                    e.Effect = DragDropEffects.None;
                             }
                      }
                      else
                      {
                             e.Effect = DragDropEffects.None;
                      }
               }

               /// <summary>
               /// Shows the elapsed time of the running operation. It first waits, for about a
               /// thousand 1 ms sleeps, for the worker to move the state off 1 or 2. It then starts
               /// the clock and shows the time once a second until the state becomes 1 or 2.
               /// </summary>
               public void CalculateTime()
               {
                      int tries = 1000;
                      while (this.GetState() == 1 || this.GetState() == 2)
                      {
                             Thread.Sleep(1);
                             // tries-- < 0 allows 1001 sleeps before giving up, so the wait ends
                             // even if the state never leaves 1 or 2.
                             if (tries-- < 0)
                             {
                                    break;
                             }
                      }
                      // The clock starts after the wait, so the first value shown is zero elapsed
                      // time.
                      DateTime start = DateTime.Now;
                      // If the state is already 1 here, nothing is shown; if it is 2, the loop
                      // below does not run either. The display is updated before each sleep, so
                      // the last value can lag the finish by up to a second.
                      if (this.GetState() != 1)
                      {
                             while (this.GetState() != 2)
                             {
                                    DateTime now = DateTime.Now;
                                    TimeSpan time = now.Subtract(start);
                                    this.ShowTime(time);
                                    Thread.Sleep(1000);
                                    if (this.GetState() == 1)
                                    {
                                           break;
                                    }
                             }
                      }
               }

               /// <summary>
               /// Keeps asking the library to rescan, with no pause between calls, for as long as
               /// the state is neither 1 nor 2. It returns at once if the state is already 1, which
               /// is why the callers set the busy state before starting it.
               /// </summary>
               public void ReinitProcess()
               {
                      if (this.GetState() != 1)
                      {
                             while (this.GetState() != 2)
                             {
                                    usbtool.Module1.BRALANIA_USB_Dev_Try_Scan();
                                    if (this.GetState() == 1)
                                    {
                                           break;
                                    }
                             }
                      }
               }

               /// <summary>
               /// Runs on its own thread for one device. The parameter block gives the boot type,
               /// flags and device index; the result is written back to it, and the caller reads
               /// it after the thread ends.
               /// </summary>
               public unsafe void DownloadProcessDevice(object data)
               {
                      // data must be a Download_Param whose block stays valid for the whole
                      // thread, because the result is written back through it.
                      download_param_s* param = ((Form_main.Download_Param)data).param;
                      _boot_type_t bootType = (_boot_type_t)param->boot_type;
                      uint flags = (uint)param->flags;
                      int device = param->device;
                      // State 3 marks this device busy while its download runs.
                      this.SetDevState(device, 3);
                      usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(device);
                      int result = usbtool.Module1.BRALANIA_USB_Download(device, bootType, flags);
                      // Only a successful firmware programming advances the serial number and may
                      // be checked.
                      if (result == 0 && bootType == _boot_type_t.FIRMWARE_PROGRAMMING)
                      {
                             // The serial number is shared across threads. With several devices
                             // downloading at once, each success adds one step under the lock.
                             lock (typeof(usbtool.Module1))
                             {
                                    usbtool.Module1.serial_number = usbtool.Module1.serial_increase_step + usbtool.Module1.serial_number;
                             }
                             // Flag 4 asks for a check after programming, and the check's result
                             // replaces the download result. Flag 8 also shows the library's
                             // result text.
                             if ((flags & 4u) != 0u)
                             {
                                    result = usbtool.Module1.BRALANIA_USB_Check_FWPROG(device);
                                    if ((flags & 8u) != 0u)
                                    {
                                           sbyte* value = usbtool.Module1.BRALANIA_Get_FWPROG_Result_String();
                                           if (value != null)
                                           {
                                                  // ShowMsg blocks this thread until the box is
                                                  // closed, so the device state is not set until then.
                                                  this.ShowMsg(new string(value));
                                           }
                                    }
                             }
                      }
                      param->result = result;
                      // Device state 2 on any nonzero result, otherwise 1.
                      this.SetDevState(device, result != 0 ? 2 : 1);
               }

               /// <summary>
               /// Saves data from the device bound to the calling thread by the caller's loop.
               /// Returns a negative index when no device is present. It returns the boot-loader
               /// step's result if that step fails.
               /// </summary>
               public unsafe int Upload()
               {
                      // The device index comes from the library, not from the caller's loop
                      // counter.
                      int dev = usbtool.Module1.BRALANIA_USB_Dev_Get_First_Index();
                      if (dev < 0)
                      {
                             return dev;
                      }
                      // BLD_First must succeed before anything is saved; a nonzero result from it
                      // is returned unchanged.
                      int result = usbtool.Module1.BRALANIA_USB_BLD_First(dev);
                      if (result == 0)
                      {
                             int uploadType = this.m_iUploadType;
                             // Type 0 (the else branch) clears the first character of the version
                             // message before Save_PTB, so the box below shows only a message
                             // written by that save. The box has no owner and is shown from the
                             // worker thread, which stops until it is closed.
                             if (uploadType != 0)
                             {
                                    if (uploadType == 1)
                                    {
                                           // The Firmware Saving path goes to the library as the
                                           // firmware file. A failure there skips the save and is
                                           // returned.
                                           result = this.SetupFile(this.comboBox_FWSAVE, 1);
                                           if (result == 0)
                                           {
                                                  result = usbtool.Module1.BRALANIA_Save_Kernel(dev);
                                           }
                                    }
                             }
                             else
                             {
                                    *usbtool.Module1.Get_Version_Msg() = 0;
                                    result = usbtool.Module1.BRALANIA_Save_PTB(dev);
                                    if (*usbtool.Module1.Get_Version_Msg() != 0)
                                    {
                                           string text = new string(usbtool.Module1.Get_Version_Msg());
                                           string caption = new string(usbtool.Module1.BRALANIA_Get_Version_Type());
                                           MessageBox.Show(null, text, caption, MessageBoxButtons.OK);
                                    }
                             }
                      }
                      return result;
               }

               /// <summary>
               /// Runs the memory test on every valid device with one set of parameters read from
               /// the Memory tab, then re-enables the button and sets success or failure.
               /// </summary>
               public void MemTestProcess()
               {
                      // The busy state is set first so that CalculateTime starts counting.
                      this.SetState(4);
                      uint startAddress = this.GetStartAddress();
                      uint endAddress = this.GetEndAddress();
                      uint count = this.GetCount();
                      // The pattern is taken once, so with Random on every device gets the same
                      // generated word.
                      uint pattern = this.GetPattern();
                      uint increment = this.GetIncrement();
                      int result = 0;
                      for (int i = 0; i < 32; i++)
                      {
                             if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                             {
                                    // Each device is bound before its test.
                                    usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(i);
                                    // Any device's failure makes the state failed.
                                    result |= usbtool.Module1.BRALANIA_Test_Memory(i, startAddress, endAddress, count, pattern, increment);
                             }
                      }
                      this.EndMemTest();
                      // This final state is what ends CalculateTime's loop.
                      this.SetState(result != 0 ? 2 : 1);
               }

               /// <summary>
               /// Saves from every valid device while a rescan thread runs. It then reports success
               /// or failure, signals the library to rescan, and aborts the rescan thread.
               /// </summary>
               public void UploadProcess()
               {
                      this.reinit_thread = new Thread(new ThreadStart(this.ReinitProcess));
                      // State 5 is set before the rescan thread starts, because ReinitProcess
                      // returns at once if it sees a state 1 left over from an earlier success.
                      this.SetState(5);
                      this.reinit_thread.Start();
                      int result = 0;
                      // Up to 32 device slots are tried. A failure on any device makes the overall
                      // state failed.
                      for (int i = 0; i < 32; i++)
                      {
                             if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                             {
                                    usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(i);
                                    result |= this.Upload();
                             }
                      }
                      this.EndUpload();
                      // Setting 1 or 2 also ends ReinitProcess's loop.
                      this.SetState(result != 0 ? 2 : 1);
                      // The scan signal comes after the final state and before the rescan thread
                      // is aborted.
                      usbtool.Module1.BRALANIA_USB_Dev_Signal_Scan();
                      if (this.reinit_thread != null)
                      {
                             this.reinit_thread.Abort();
                      }
               }

               /// <summary>
               /// Same sequence as UploadProcess, but for writing MAC addresses. A failure on any
               /// device sets the failed state.
               /// </summary>
               public void WriteMACProcess()
               {
                      // Same ordering as UploadProcess: the busy state is set before the rescan
                      // thread starts.
                      this.reinit_thread = new Thread(new ThreadStart(this.ReinitProcess));
                      this.SetState(5);
                      this.reinit_thread.Start();
                      int result = 0;
                      for (int i = 0; i < 32; i++)
                      {
                             if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                             {
                                    usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(i);
                                    // WriteMAC is called once per bound device; a nonzero return
                                    // from any of them marks failure.
                                    result |= this.WriteMAC();
                             }
                      }
                      this.EndWriteMAC();
                      this.SetState(result != 0 ? 2 : 1);
                      usbtool.Module1.BRALANIA_USB_Dev_Signal_Scan();
                      if (this.reinit_thread != null)
                      {
                             this.reinit_thread.Abort();
                      }
               }

               /// <summary>
               /// Same sequence as UploadProcess, reading MAC addresses with ReadMAC and
               /// re-enabling the Get button at the end.
               /// </summary>
               public void ReadMACProcess()
               {
                      this.reinit_thread = new Thread(new ThreadStart(this.ReinitProcess));
                      this.SetState(5);
                      this.reinit_thread.Start();
                      int result = 0;
                      for (int i = 0; i < 32; i++)
                      {
                             if (usbtool.Module1.BRALANIA_USB_Dev_Valid(i) != 0)
                             {
                                    usbtool.Module1.BRALANIA_USB_Dev_Bind_Task(i);
                                    result |= this.ReadMAC();
                             }
                      }
                      this.EndReadMAC();
                      this.SetState(result != 0 ? 2 : 1);
                      usbtool.Module1.BRALANIA_USB_Dev_Signal_Scan();
                      if (this.reinit_thread != null)
                      {
                             this.reinit_thread.Abort();
                      }
               }

               /// <summary>
               /// Reconnects whatever the current state is; the return value is not used.
               /// </summary>
               private void button_Connect_Click(object sender, EventArgs e)
               {
                      this.ReConnect();
               }

               /// <summary>
               /// The download starts only if Connect found at least one device. A device that
               /// failed DRAM init does not stop it from starting.
               /// </summary>
               private void button_DownLoad_Click(object sender, EventArgs e)
               {
                      if (this.ReConnect() == 0)
                      {
                             this.StartDownload();
                      }
               }

               /// <summary>
               /// Passes the new board index to SetBoard; the index is -1 when the selection is
               /// cleared.
               /// </summary>
               private void comboBox_Board_SelectedIndexChanged(object sender, EventArgs e)
               {
                      int selectedIndex = this.comboBox_Board.SelectedIndex;
                      this.SetBoard(selectedIndex);
               }

               /// <summary>
               /// Each Choose button opens the file dialog for its own combo.
               /// </summary>
               private void button_BootLoader_Click(object sender, EventArgs e)
               {
                      this.SetupCombo(this.comboBox_BootLoader);
               }

               private void button_FirmwaveProgramming_Click(object sender, EventArgs e)
               {
                      this.SetupCombo(this.comboBox_FirmwaveProgramming);
               }

               private void button_Kernel_Click(object sender, EventArgs e)
               {
                      this.SetupCombo(this.comboBox_Kernel);
               }

               /// <summary>
               /// Lets the user pick the DSP folder, starting at the current path if it is an
               /// existing folder. On OK the folder goes to the top of the combo's list and is
               /// selected; on cancel nothing changes.
               /// </summary>
               private void button_DSP_Click(object sender, EventArgs e)
               {
                      string value = this.comboBox_DSP.Text;
                      value = value.Replace('/', '\\');
                      if (Directory.Exists(value))
                      {
                             this.folderBrowserDialog1.SelectedPath = value;
                      }
                      this.folderBrowserDialog1.Description = "Choose DSP folder:";
                      string selectedPath;
                      if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                      {
                             selectedPath = this.folderBrowserDialog1.SelectedPath;
                      }
                      else
                      {
                             selectedPath = "";
                      }
                      if (!(selectedPath == ""))
                      {
                             int index = this.comboBox_DSP.Items.IndexOf(selectedPath);
                             if (index >= 0)
                             {
                                    this.comboBox_DSP.Items.RemoveAt(index);
                                    this.comboBox_DSP.Items.Insert(0, selectedPath);
                             }
                             else
                             {
                                    this.comboBox_DSP.Items.Insert(0, selectedPath);
                             }
                             this.comboBox_DSP.SelectedIndex = 0;
                             this.comboBox_DSP.Text = selectedPath;
                      }
               }

               /// <summary>
               /// The three download radios set the boot type, which also updates every section's
               /// enabled state.
               /// </summary>
               private void radioButton_BootLoader_Click(object sender, EventArgs e)
               {
                      this.SetBootType(0);
               }

               private void radioButton_FirmwaveProgramming_Click(object sender, EventArgs e)
               {
                      this.SetBootType(1);
               }

               private void radioButton_Kernel_Click(object sender, EventArgs e)
               {
                      this.SetBootType(2);
               }

               /// <summary>
               /// Toggles from the stored flag, not from the checkbox; SetCheckFW then makes
               /// Checked agree with the flag.
               /// </summary>
               private void checkBox_Verify_Click(object sender, EventArgs e)
               {
                      if (this.m_iPatchCheckFW != 0)
                      {
                             this.SetCheckFW(0);
                      }
                      else
                      {
                             this.SetCheckFW(1);
                      }
               }

               /// <summary>
               /// Toggles DSP loading; the path controls follow only under kernel boot.
               /// </summary>
               private void checkBox_DSP_Click(object sender, EventArgs e)
               {
                      if (this.m_iDownloadDSP != 0)
                      {
                             this.SetDownloadDSP(0);
                      }
                      else
                      {
                             this.SetDownloadDSP(1);
                      }
               }

               private void button_Clear_Click(object sender, EventArgs e)
               {
                      this.textBox_status.Clear();
               }

               /// <summary>
               /// Same reconnect-then-start pattern as the download button.
               /// </summary>
               private void button_MemoryTest_Click(object sender, EventArgs e)
               {
                      if (this.ReConnect() == 0)
                      {
                             this.StartMemTest();
                      }
               }

               private void button_Upload_Click(object sender, EventArgs e)
               {
                      if (this.ReConnect() == 0)
                      {
                             this.StartUpload();
                      }
               }

               private void button_Read_Click(object sender, EventArgs e)
               {
                      this.ReadAddress();
               }

               private void button_Write_Click(object sender, EventArgs e)
               {
                      this.WriteAddress();
               }

               /// <summary>
               /// Flips the stored flag; SetPreDownload sets the checkbox and the boxes to match.
               /// </summary>
               private void checkBox_PreDownload_Click(object sender, EventArgs e)
               {
                      this.SetPreDownload(!this.m_checkPreDownload);
               }

               /// <summary>
               /// The UUID and Customized radios pick the serial mode through SetUseUUID.
               /// </summary>
               private void radioButton_UUID_Click(object sender, EventArgs e)
               {
                      this.SetUseUUID(1);
               }

               private void radioButton_Customized_Click(object sender, EventArgs e)
               {
                      this.SetUseUUID(0);
               }

               /// <summary>
               /// Resets the running serial number to its start value and shows the library's
               /// serial number.
               /// </summary>
               private unsafe void button_Reset_Click(object sender, EventArgs e)
               {
                      usbtool.Module1.serial_number = usbtool.Module1.initial_serial_number;
                      this.ShowSerialNumber(usbtool.Module1.BRALANIA_Get_FWPROG_SerNum());
               }

               /// <summary>
               /// Adds two entries to the window's system menu, the second an About item with
               /// command id 101. When auto download is flagged, it then selects firmware
               /// programming with the stored ELF path and starts a download if connecting
               /// succeeds.
               /// </summary>
               private unsafe void Form_main_Load(object sender, EventArgs e)
               {
                      IntPtr handle = base.Handle;
                      HMENU__* systemMenu = usbtool.Module1.GetSystemMenu((HWND__*)handle.ToPointer(), 0);
                      usbtool.Module1.AppendMenuW(systemMenu, 0u, 0u, null);
                      IntPtr intPtr = Marshal.StringToHGlobalUni("About Direct USB(&A)...");
                      usbtool.Module1.AppendMenuW(systemMenu, 0u, 101u, (char*)intPtr);
                      Marshal.FreeHGlobal(intPtr);
                      if (usbtool.Module1.auto_download_flag)
                      {
                             this.SetFirmwaveProgrammingPath(new string(usbtool.Module1.elf_path));
                             if (this.ReConnect() == 0)
                             {
                                    this.StartDownload();
                             }
                      }
               }

               /// <summary>
               /// Tears everything down in a fixed order. The library's callbacks for this window
               /// are set to null first. Then the worker, per-device, rescan and clock threads are
               /// aborted and the devices are disconnected. Next the monitor thread is aborted and
               /// the directory handle's I/O is cancelled before the handle is closed. Last, the
               /// combo histories are saved and the library's root is freed.
               /// </summary>
               private unsafe void Form_main_FormClosed(object sender, FormClosedEventArgs e)
               {
                      IntPtr handle = base.Handle;
                      usbtool.Module1.BRALANIA_Set_Callback(handle.ToPointer(), null, null, null);
                      if (this.thread_flow != null && this.thread_flow.IsAlive)
                      {
                             this.thread_flow.Abort();
                      }
                      // usb_thread and thread_monitor must be set by the time the form closes,
                      // because both are used here without a null check.
                      for (int i = 0; i < this.usb_thread.Length; i++)
                      {
                             Thread thread = this.usb_thread[i];
                             if (thread != null && thread.IsAlive)
                             {
                                    this.usb_thread[i].Abort();
                             }
                      }
                      if (this.reinit_thread != null && this.reinit_thread.IsAlive)
                      {
                             this.reinit_thread.Abort();
                      }
                      if (this.thread_clock != null && this.thread_clock.IsAlive)
                      {
                             this.thread_clock.Abort();
                      }
                      // Disconnect runs only when the form is not already disconnected.
                      if (this.GetState() != 0)
                      {
                             this.Disconnect();
                      }
                      this.thread_monitor.Abort();
                      usbtool.Module1.CancelIo(this.hDirectory);
                      usbtool.Module1.CloseHandle(this.hDirectory);
                      this.UpdateRegistry(1);
                      usbtool.Module1.freeRoot();
               }

               /// <summary>
               /// Toggles from the stored flag; SetRandom makes the checkbox and the box agree.
               /// </summary>
               private void checkBox_Random_Click(object sender, EventArgs e)
               {
                      if (this.m_iRandom != 0)
                      {
                             this.SetRandom(0);
                      }
                      else
                      {
                             this.SetRandom(1);
                      }
               }

               /// <summary>
               /// Toggles on each change event. Because SetIncrement sets Checked to the value it
               /// already has, no second event fires: a user check moves the flag from 0 to 1 and
               /// the box stays checked.
               /// </summary>
               private void checkBox_Increment_CheckedChanged(object sender, EventArgs e)
               {
                      if (this.m_iIncrement != 0)
                      {
                             this.SetIncrement(0);
                      }
                      else
                      {
                             this.SetIncrement(1);
                      }
               }

               /// <summary>
               /// Shows the DRAM settings of device 0 once a connection exists.
               /// </summary>
               private void button_Device_Click(object sender, EventArgs e)
               {
                      if (this.CheckConnect() == 0)
                      {
                             usbtool.Module1.BRALANIA_Display_Device_DRAM(0);
                      }
               }

               /// <summary>
               /// The PTB and Firmware Saving radios set the upload type that Upload reads.
               /// </summary>
               private void radioButton_PTB_Click(object sender, EventArgs e)
               {
                      this.SetUploadType(0);
               }

               private void radioButton_Firmware_Saving_Click(object sender, EventArgs e)
               {
                      this.SetUploadType(1);
               }

               private void button_FWSAVE_Click(object sender, EventArgs e)
               {
                      this.SetupCombo(this.comboBox_FWSAVE);
               }

               private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
               {
                      this.m_iTabID = this.tabControl.SelectedIndex;
               }

               private void checkBox_HAL_Click(object sender, EventArgs e)
               {
                      if (this.m_iLoadHAL != 0)
                      {
                             this.SetLoadHAL(0);
                      }
                      else
                      {
                             this.SetLoadHAL(1);
                      }
               }

               /// <summary>
               /// Widens the drop-down so the longest item fits, adding the scrollbar width when
               /// the list has more items than it shows at once. The width only grows, because the
               /// starting value is the current width. For example, width 346 with a widest item of
               /// 420 px, 12 items, MaxDropDownItems 8 and a 17 px scrollbar gives 437.
               /// </summary>
               private void Adjust_comboBox(ComboBox senderComboBox)
               {
                      int dropDownWidth = senderComboBox.DropDownWidth;
                      Graphics graphics = senderComboBox.CreateGraphics();
                      Font font = senderComboBox.Font;
                      int scrollBarWidth;
                      if (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                      {
                             scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
                      }
                      else
                      {
                             scrollBarWidth = 0;
                      }
                      for (int i = 0; i < senderComboBox.Items.Count; i++)
                      {
                             SizeF sizeF = graphics.MeasureString(senderComboBox.Items[i].ToString(), font);
                             int width = (int)sizeF.Width + scrollBarWidth;
                             dropDownWidth = ((dropDownWidth >= width) ? dropDownWidth : width);
                      }
                      // The Graphics object used for measuring is disposed before the width is
                      // applied.
                      graphics.Dispose();
                      senderComboBox.DropDownWidth = dropDownWidth;
               }

               /// <summary>
               /// Each path combo's drop-down is widened before it opens.
               /// </summary>
               private void comboBox_BootLoader_DropDown(object sender, EventArgs e)
               {
                      this.Adjust_comboBox((ComboBox)sender);
               }

               private void comboBox_FirmwaveProgramming_DropDown(object sender, EventArgs e)
               {
                      this.Adjust_comboBox((ComboBox)sender);
               }

               private void comboBox_Kernel_DropDown(object sender, EventArgs e)
               {
                      this.Adjust_comboBox((ComboBox)sender);
               }

               private void comboBox_DSP_DropDown(object sender, EventArgs e)
               {
                      this.Adjust_comboBox((ComboBox)sender);
               }

               private void comboBox_FWSAVE_DropDown(object sender, EventArgs e)
               {
                      this.Adjust_comboBox((ComboBox)sender);
               }

               /// <summary>
               /// Every path combo accepts drops through DragEnterFile and DragDropFile.
               /// </summary>
               private void comboBox_BootLoader_DragDrop(object sender, DragEventArgs e)
               {
                      this.DragDropFile(sender, e);
               }

               private void comboBox_BootLoader_DragEnter(object sender, DragEventArgs e)
               {
                      this.DragEnterFile(e);
               }

               private void comboBox_FirmwaveProgramming_DragDrop(object sender, DragEventArgs e)
               {
                      this.DragDropFile(sender, e);
               }

               private void comboBox_FirmwaveProgramming_DragEnter(object sender, DragEventArgs e)
               {
                      this.DragEnterFile(e);
               }

               private void comboBox_Kernel_DragDrop(object sender, DragEventArgs e)
               {
                      this.DragDropFile(sender, e);
               }

               private void comboBox_Kernel_DragEnter(object sender, DragEventArgs e)
               {
                      this.DragEnterFile(e);
               }

               private void comboBox_DSP_DragDrop(object sender, DragEventArgs e)
               {
                      this.DragDropFile(sender, e);
               }

               private void comboBox_DSP_DragEnter(object sender, DragEventArgs e)
               {
                      this.DragEnterFile(e);
               }

               private void comboBox_FWSAVE_DragDrop(object sender, DragEventArgs e)
               {
                      this.DragDropFile(sender, e);
               }

               private void comboBox_FWSAVE_DragEnter(object sender, DragEventArgs e)
               {
                      this.DragEnterFile(e);
               }

               /// <summary>
               /// Ctrl+A selects the whole log and Ctrl+C copies the selection. Clipboard.SetText
               /// throws on an empty string, hence the length check.
               /// </summary>
               private void textBox_status_KeyDown(object sender, KeyEventArgs e)
               {
                      if (e.Control)
                      {
                             Keys keyCode = e.KeyCode;
                             if (keyCode != Keys.A)
                             {
                                    if (keyCode == Keys.C && this.textBox_status.SelectedText.Length > 0)
                                    {
                                           Clipboard.SetText(this.textBox_status.SelectedText);
                                    }
                             }
                             else
                             {
                                    this.textBox_status.SelectAll();
                             }
                      }
               }

               /// <summary>
               /// Reconnects and starts writing MAC addresses only if a device was found.
               /// </summary>
               private void button_Set_Click(object sender, EventArgs e)
               {
                      if (this.ReConnect() == 0)
                      {
                             this.StartWriteMAC();
                      }
               }

               /// <summary>
               /// Reconnects and starts reading MAC addresses only if a device was found.
               /// </summary>
               private void button_Get_Click(object sender, EventArgs e)
               {
                      if (this.ReConnect() == 0)
                      {
                             this.StartReadMAC();
                      }
               }

               private void checkBox_WriteWithMAC_Click(object sender, EventArgs e)
               {
               }

               /// <summary>
               /// Toggle pattern shared by the three MAC checkboxes: the stored flag is flipped,
               /// and the setter keeps the checkbox and group box in step with it.
               /// </summary>
               private void checkBox_WriteWithEthernet_Click(object sender, EventArgs e)
               {
                      if (this.m_iWriteWithEthernet != 0)
                      {
                             this.SetWriteWithEthernet(0);
                      }
                      else
                      {
                             this.SetWriteWithEthernet(1);
                      }
               }

               private void checkBox_WriteWithWIFI_Click(object sender, EventArgs e)
               {
                      if (this.m_iWriteWithWIFI != 0)
                      {
                             this.SetWriteWithWIFI(0);
                      }
                      else
                      {
                             this.SetWriteWithWIFI(1);
                      }
               }

               /// <summary>
               /// Reads the MAC file. The spinner range becomes 1..line count and the first line is
               /// shown. An empty file sets the minimum, value and maximum to 0; a value that moves
               /// to 0 clears the input box through UpDownChange. An empty file name does nothing.
               /// </summary>
               private void SetMacFile(TextBox file, NumericUpDown updown, TextBox input)
               {
                      if (file.Text.Trim() == "")
                      {
                             return;
                      }
                      // StreamReader throws FileNotFoundException when the path doesn't exist, and
                      // nothing here catches it.
                      StreamReader streamReader = new StreamReader(file.Text);
                      int lineCount = 0;
                      // One pass counts the lines and keeps the first one. For example, a
                      // three-line file gives range 1..3, value 1, and the first line in the input
                      // box.
                      string text = streamReader.ReadLine();
                      string firstLine = null;
                      if (text != null)
                      {
                             do
                             {
                                    if (lineCount == 0)
                                    {
                                           firstLine = text;
                                    }
                                    lineCount++;
                                    text = streamReader.ReadLine();
                             }
                             while (text != null);
                      }
                      streamReader.Close();
                      if (lineCount == 0)
                      {
                             updown.Minimum = 0;
                             updown.Value = 0;
                      }
                      else
                      {
                             // Setting Value raises ValueChanged when the value changes, so
                             // UpDownChange may also run here and refresh the input box.
                             updown.Minimum = 1;
                             updown.Value = 1;
                             input.Text = firstLine;
                      }
                      updown.Maximum = lineCount;
               }

               private void UpDownChange(TextBox file, NumericUpDown updown, TextBox input)
               {
                      if (!(file.Text.Trim() == ""))
                      {
                             StreamReader streamReader = new StreamReader(file.Text);
                             int lineCount = 0;
                             // remaining counts down the lines still to skip; lineCount counts the
                             // lines read after the first.
                             int remaining = decimal.ToInt32(updown.Value);
                             string text = streamReader.ReadLine();
                             if (text != null)
                             {
                                    while (remaining > 1)
                                    {
                                           lineCount++;
                                           remaining--;
                                           text = streamReader.ReadLine();
                                           if (text == null)
                                           {
                                                  break;
                                           }
                                    }
                             }
                             streamReader.Close();
                             // remaining > 1 means the file ran out before the requested line. The
                             // range is then shrunk to the lines actually read: value and maximum
                             // become that count, or 0 when only one line exists.
                             if (remaining > 1)
                             {
                                    if (lineCount == 0)
                                    {
                                           updown.Minimum = 0;
                                           updown.Value = 0;
                                    }
                                    else
                                    {
                                           updown.Minimum = 1;
                                           updown.Value = lineCount;
                                           this.SetTextBox(input, text);
                                    }
                                    updown.Maximum = lineCount;
                             }
                             else
                             {
                                    // An empty file leaves text null, which clears the box.
                                    this.SetTextBox(input, text);
                             }
                      }
               }

               /// <summary>
               /// The file is read even if the dialog is cancelled, using whatever path the text
               /// box already holds; an empty box reads nothing.
               /// </summary>
               private void button_Ethernet_Click(object sender, EventArgs e)
               {
                      this.SetupText(this.textBox_Ethernet_File);
                      this.SetMacFile(this.textBox_Ethernet_File, this.numericUpDown_Ethernet, this.textBox_Ethernet_Input);
               }

               /// <summary>
               /// Same as the Ethernet button, for the WIFI file.
               /// </summary>
               private void button_WIFI_Click(object sender, EventArgs e)
               {
                      this.SetupText(this.textBox_WIFI_File);
                      this.SetMacFile(this.textBox_WIFI_File, this.numericUpDown_WIFI, this.textBox_WIFI_Input);
               }

               /// <summary>
               /// Same as the Ethernet button, for the USB Ethernet file.
               /// </summary>
               private void button_USBEthernet_Click(object sender, EventArgs e)
               {
                      this.SetupText(this.textBox_USBEthernet_File);
                      this.SetMacFile(this.textBox_USBEthernet_File, this.numericUpDown_USBEthernet, this.textBox_USBEthernet_Input);
               }

               /// <summary>
               /// Also fires when SetMacFile or UpDownChange changes Value in code, so the shown
               /// line follows every change.
               /// </summary>
               private void numericUpDown_Ethernet_ValueChanged(object sender, EventArgs e)
               {
                      this.UpDownChange(this.textBox_Ethernet_File, this.numericUpDown_Ethernet, this.textBox_Ethernet_Input);
               }

               private void numericUpDown_WIFI_ValueChanged(object sender, EventArgs e)
               {
                      this.UpDownChange(this.textBox_WIFI_File, this.numericUpDown_WIFI, this.textBox_WIFI_Input);
               }

               /// <summary>
               /// The File and Input radios share a group box, so choosing Input unchecks File and
               /// also lands here. File mode enables the file box, its button and the spinner,
               /// disables the manual box, and shows the line for the current spinner value.
               /// </summary>
               private void radioButton_Ethernet_File_CheckedChanged(object sender, EventArgs e)
               {
                      if (this.radioButton_Ethernet_File.Checked)
                      {
                             this.textBox_Ethernet_File.Enabled = true;
                             this.button_Ethernet.Enabled = true;
                             this.numericUpDown_Ethernet.Enabled = true;
                             this.textBox_Ethernet_Input.Enabled = false;
                             this.UpDownChange(this.textBox_Ethernet_File, this.numericUpDown_Ethernet, this.textBox_Ethernet_Input);
                      }
                      else
                      {
                             this.textBox_Ethernet_File.Enabled = false;
                             this.button_Ethernet.Enabled = false;
                             this.numericUpDown_Ethernet.Enabled = false;
                             this.textBox_Ethernet_Input.Enabled = true;
                      }
               }

               /// <summary>
               /// Same as the Ethernet handler, for the WIFI group.
               /// </summary>
               private void radioButton_WIFI_File_CheckedChanged(object sender, EventArgs e)
               {
                      if (this.radioButton_WIFI_File.Checked)
                      {
                             this.textBox_WIFI_File.Enabled = true;
                             this.button_WIFI.Enabled = true;
                             this.numericUpDown_WIFI.Enabled = true;
                             this.textBox_WIFI_Input.Enabled = false;
                             this.UpDownChange(this.textBox_WIFI_File, this.numericUpDown_WIFI, this.textBox_WIFI_Input);
                      }
                      else
                      {
                             this.textBox_WIFI_File.Enabled = false;
                             this.button_WIFI.Enabled = false;
                             this.numericUpDown_WIFI.Enabled = false;
                             this.textBox_WIFI_Input.Enabled = true;
                      }
               }

               private void checkBox_WriteWithUSBEthernet_Click(object sender, EventArgs e)
               {
                      if (this.m_iWriteWithUSBEthernet != 0)
                      {
                             this.SetWriteWithUSBEthernet(0);
                      }
                      else
                      {
                             this.SetWriteWithUSBEthernet(1);
                      }
               }

               /// <summary>
               /// Same as the Ethernet handler, for the USB Ethernet group.
               /// </summary>
               private void radioButton_USBEthernet_File_CheckedChanged(object sender, EventArgs e)
               {
                      if (this.radioButton_USBEthernet_File.Checked)
                      {
                             this.textBox_USBEthernet_File.Enabled = true;
                             this.button_USBEthernet.Enabled = true;
                             this.numericUpDown_USBEthernet.Enabled = true;
                             this.textBox_USBEthernet_Input.Enabled = false;
                             this.UpDownChange(this.textBox_USBEthernet_File, this.numericUpDown_USBEthernet, this.textBox_USBEthernet_Input);
                      }
                      else
                      {
                             this.textBox_USBEthernet_File.Enabled = false;
                             this.button_USBEthernet.Enabled = false;
                             this.numericUpDown_USBEthernet.Enabled = false;
                             this.textBox_USBEthernet_Input.Enabled = true;
                      }
               }

               private void numericUpDown_USBEthernet_ValueChanged(object sender, EventArgs e)
               {
                      this.UpDownChange(this.textBox_USBEthernet_File, this.numericUpDown_USBEthernet, this.textBox_USBEthernet_Input);
               }

               private void groupBox1_Enter(object sender, EventArgs e)
               {
               }

               private void radioButton_FirmwaveProgramming_CheckedChanged(object sender, EventArgs e)
               {
               }

               /// <summary>
               /// When disposing, disposes the component container before the base form. The
               /// finally block still runs the base disposal if that step throws.
               /// </summary>
               protected override void Dispose(bool disposing)
               {
                      if (disposing)
                      {
                             try
                             {
                                    this.DisposeComponents();
                             }
                             finally
                             {
                                    base.Dispose(true);
                             }
                      }
                      else
                      {
                             base.Dispose(false);
                      }
               }

               /// <summary>
               /// Carries an unmanaged parameter block through a thread start, whose single
               /// argument is an object and cannot hold a raw pointer directly.
               /// </summary>
               public class Download_Param
               {
                      public unsafe download_param_s* param;
               }

               /// <summary>
               /// Delegate types whose signatures match the thread-safe helpers, so each helper can
               /// pass itself to Invoke.
               /// </summary>
               public delegate void AddMsgDelegate(string msg);

               public delegate void EndDownloadDelegate();

               public delegate void EndMemTestDelegate();

               public delegate void EndReadMACDelegate();

               public delegate void EndUploadDelegate();

               public delegate void EndWriteMACDelegate();

               public delegate int GetNumericUpDownDelegate(NumericUpDown ud);

               public delegate string GetTextBoxDelegate(System.Windows.Forms.TextBox tb);

               public delegate void SetNumericUpDownDelegate(NumericUpDown ud, int val);

               public delegate void SetProgPosDelegate(int pos);

               public delegate void SetProgRangeDelegate(int lower, int upper);

               public delegate void SetStateDelegate(int state);

               public delegate void SetTextBoxDelegate(System.Windows.Forms.TextBox tb, string str);

               public delegate int SetupFileDelegate(ComboBox combo, int file_type);

               public delegate void ShowMsgDelegate(string msg);

               public delegate void ShowTimeDelegate(TimeSpan time);

               public delegate void UpdateConfigdDelegate();
	}
}
