// Stand-in for the boards' USB library (the BRALANIA_* calls): not the device library, a plain
// simulation of boards held in memory, with no USB. DUSB_DEVICES sets how many boards are
// attached (default 1, 0 = none); DUSB_DATA_PATH the folder that holds the settings.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace usbtool
{
	public static unsafe partial class Module1
	{
               private const uint MEMORY_SIZE = 0x100000;
               private const int FLASH_SIZE = 0x100000;
               private static readonly string[] image_names = { "boot loader", "firmware", "kernel", "DSP" };
               private static readonly string[] mac_names = { "Ethernet", "WIFI", "USB Ethernet" };
               private static readonly string[] dram_names = { "ARCH", "PLL", "CFG", "EXT", "MODE", "TIM1", "TIM2", "REF", "DLL0", "DLL1", "DLL2", "DLL3", "EXT0", "EXT1", "EXT2", "EXT3", "DLL-C", "DLL-O" };

               private class Board
               {
                      public uint[] Memory = new uint[MEMORY_SIZE / 4];
                      public byte[][] Images = new byte[4][];
                      public string[] Macs = { "", "", "" };
                      public string SerNum = "";
               }

               private class BoardType
               {
                      public IntPtr Name;
                      public int[] Dram;
                      public int[] Pll;
                      public uint[] Values;

                      public BoardType(string name, int[] dram, int[] pll, uint[] values)
                      {
                             this.Name = Marshal.StringToHGlobalAnsi(name);
                             this.Dram = dram;
                             this.Pll = pll;
                             this.Values = values;
                      }
               }

               private static Board[] boards = new Board[0];
               private static int attached;
               [ThreadStatic]
               private static int bound_device;
               [ThreadStatic]
               private static IntPtr check_result;
               private static BoardType[] root;
               private static uint board_type;
               private static uint dram_set;
               private static uint pll_set;
               private static string[] files = new string[4];
               private static byte[] uuid_text;
               // The texts handed out as sbyte* are kept per thread, as the boards download at
               // once, each on its own thread.
               [ThreadStatic]
               private static IntPtr sernum_text;
               private static IntPtr version_type = Marshal.StringToHGlobalAnsi("Partition Table");
               [ThreadStatic]
               private static IntPtr data_path;
               private static AutoResetEvent scan_signal = new AutoResetEvent(false);
               private static void* callback_hwnd;
               private static Form_main.AddMsgDelegate add_msg;
               private static Form_main.SetProgRangeDelegate set_range;
               private static Form_main.SetProgPosDelegate set_pos;

               public static void BRALANIA_Set_Callback(void* hwnd, Form_main.AddMsgDelegate msg, Form_main.SetProgRangeDelegate range, Form_main.SetProgPosDelegate pos)
               {
                      callback_hwnd = hwnd;
                      add_msg = msg;
                      set_range = range;
                      set_pos = pos;
               }

               private static void Message(string text)
               {
                      add_msg?.Invoke(text + "\r\n");
               }

               private static void Progress(int pos, int upper)
               {
                      if (pos == 0)
                      {
                             set_range?.Invoke(0, upper);
                      }
                      set_pos?.Invoke(pos);
               }

               private static BoardType[] Root()
               {
                      if (root == null)
                      {
                             root = new BoardType[]{
                                    new BoardType("EVB-100", new int[]{ 400, 333, 266 }, new int[]{ 600, 528, 432 }, new uint[]{ 0x00000002, 0x00C81003, 0x0000A8D2, 0x00000040, 0x00000011, 0x2A5C4A8D, 0x4B3C0A40, 0x0000082C, 0x00000080, 0x00000080, 0x00000080, 0x00000080, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000024, 0x00000010 }),
                                    new BoardType("EVB-200", new int[]{ 533, 400 }, new int[]{ 800, 700 }, new uint[]{ 0x00000003, 0x01091003, 0x0000A9D2, 0x00000042, 0x00000013, 0x2E6D5B8E, 0x5C3D0B40, 0x00000A2C, 0x00000090, 0x00000090, 0x00000090, 0x00000090, 0x00000001, 0x00000001, 0x00000000, 0x00000000, 0x00000028, 0x00000012 })
                             };
                      }
                      return root;
               }

               public static void freeRoot()
               {
                      root = null;
               }

               public static sbyte* BRALANIA_Get_Board_Name(uint board)
               {
                      return board < Root().Length ? (sbyte*)Root()[board].Name : null;
               }

               public static int BRALANIA_Get_DRAMSet_Frequency(uint board, uint set)
               {
                      return board < Root().Length && set < Root()[board].Dram.Length ? Root()[board].Dram[set] : 0;
               }

               public static int BRALANIA_Get_PLLSet_Frequency(uint board, uint set)
               {
                      return board < Root().Length && set < Root()[board].Pll.Length ? Root()[board].Pll[set] : 0;
               }

               public static void BRALANIA_Set_DRAMSet(uint set)
               {
                      dram_set = set;
               }

               public static void BRALANIA_Set_PLLSet(uint set)
               {
                      pll_set = set;
               }

               /// <summary>
               /// One of the 18 DRAM values (the DRAM tab's order) of a board; the board becomes
               /// the one the boards are set up with.
               /// </summary>
               public static uint BRALANIA_Get_DRAM_Value(uint board, uint index)
               {
                      board_type = board;
                      return Root()[board].Values[index];
               }

               public static void BRALANIA_Set_DRAM_Value(uint board, uint index, uint value)
               {
                      board_type = board;
                      Root()[board].Values[index] = value;
               }

               public static void BRALANIA_Display_Device_DRAM(int dev)
               {
                      BoardType type = Root()[board_type];
                      Message("Device " + dev + ": " + new string((sbyte*)type.Name) + ", DRAM " + BRALANIA_Get_DRAMSet_Frequency(board_type, dram_set) + "MHz, Core " + BRALANIA_Get_PLLSet_Frequency(board_type, pll_set) + "MHz");
                      for (int i = 0; i < dram_names.Length; i++)
                      {
                             Message(dram_names[i] + ": 0x" + type.Values[i].ToString("X8"));
                      }
               }

               public static int BRALANIA_USB_Init()
               {
                      string count = Environment.GetEnvironmentVariable("DUSB_DEVICES");
                      attached = Math.Min(string.IsNullOrEmpty(count) ? 1 : int.Parse(count), 32);
                      if (boards.Length < attached)
                      {
                             Board[] grown = new Board[attached];
                             for (int i = 0; i < attached; i++)
                             {
                                    grown[i] = i < boards.Length ? boards[i] : new Board();
                             }
                             boards = grown;
                      }
                      Message(attached + " device(s) found");
                      return attached;
               }

               public static void BRALANIA_USB_Deinit()
               {
                      attached = 0;
               }

               public static int BRALANIA_USB_Dev_Valid(int dev)
               {
                      return dev >= 0 && dev < attached ? 1 : 0;
               }

               public static int BRALANIA_USB_Dev_Bind_Task(int dev)
               {
                      bound_device = dev;
                      return 0;
               }

               public static int BRALANIA_USB_Dev_Get_InitDram(int dev)
               {
                      return 0;
               }

               /// <summary>
               /// The board bound to the calling thread, -1 when it is not attached.
               /// </summary>
               public static int BRALANIA_USB_Dev_Get_First_Index()
               {
                      return BRALANIA_USB_Dev_Valid(bound_device) != 0 ? bound_device : -1;
               }

               /// <summary>
               /// Waits a little for a board to come back; BRALANIA_USB_Dev_Signal_Scan ends the wait.
               /// </summary>
               public static int BRALANIA_USB_Dev_Try_Scan()
               {
                      scan_signal.WaitOne(100);
                      return 0;
               }

               public static void BRALANIA_USB_Dev_Signal_Scan()
               {
                      scan_signal.Set();
               }

               public static int BRALANIA_Set_File(int type, sbyte* path)
               {
                      files[type] = new string(path);
                      return 0;
               }

               private static byte[] ReadImage(int dev, int type, string path)
               {
                      if (path == null || !File.Exists(path))
                      {
                             Message("Device " + dev + ": no " + image_names[type] + " file");
                             return null;
                      }
                      byte[] bytes = File.ReadAllBytes(path);
                      for (int done = 0; done < bytes.Length; done += 0x10000)
                      {
                             Progress(done, bytes.Length);
                      }
                      Progress(bytes.Length, bytes.Length);
                      Message("Device " + dev + ": " + bytes.Length + " bytes of " + image_names[type] + " " + path + " downloaded");
                      return bytes;
               }

               /// <summary>
               /// Downloads the file of the type to the board. Flags: 1 load HAL, 2 DSP images (the
               /// Ucode tab's files from the DSP folder, into memory from RAM Start), 16 pre-download
               /// data (4 and 8 are the caller's verify). Firmware programming writes at most
               /// FLASH_SIZE bytes and the serial text.
               /// </summary>
               public static int BRALANIA_USB_Download(int dev, _boot_type_t boot_type, uint flags)
               {
                      Board board = boards[dev];
                      int type = (int)boot_type;
                      Form_main form = (Form_main)Control.FromHandle((IntPtr)callback_hwnd);
                      if ((flags & 16u) != 0u)
                      {
                             uint* data;
                             uint count;
                             form.GetPreDownloadData(&data, &count);
                             for (uint i = 0; i < count; i++)
                             {
                                    board.Memory[i] = data[i];
                             }
                             Message("Device " + dev + ": " + count + " pre-download words written");
                      }
                      byte[] bytes = ReadImage(dev, type, files[type]);
                      if (bytes == null)
                      {
                             return -1;
                      }
                      if (boot_type == _boot_type_t.FIRMWARE_PROGRAMMING)
                      {
                             Array.Resize(ref bytes, Math.Min(bytes.Length, FLASH_SIZE));
                             board.SerNum = new string(BRALANIA_Get_FWPROG_SerNum());
                             Message("Device " + dev + ": serial number " + board.SerNum);
                      }
                      board.Images[type] = bytes;
                      if (boot_type == _boot_type_t.BOOT_LOADER && (flags & 1u) != 0u)
                      {
                             Message("Device " + dev + ": HAL loaded");
                      }
                      if (boot_type == _boot_type_t.KERNEL && (flags & 2u) != 0u)
                      {
                             if (files[3] == null || !Directory.Exists(files[3]))
                             {
                                    Message("Device " + dev + ": no DSP folder");
                                    return -1;
                             }
                             uint start;
                             uint size;
                             form.GetRAMInfo(&start, &size);
                             sbyte* names = stackalloc sbyte[4 * 1024];
                             form.GetFileInfo(names, names + 1024, names + 2048, names + 3072, 1024u);
                             MemoryStream dsp = new MemoryStream();
                             for (int i = 0; i < 4; i++)
                             {
                                    string name = new string(names + i * 1024);
                                    if (name == "")
                                    {
                                           continue;
                                    }
                                    byte[] part = ReadImage(dev, 3, Path.Combine(files[3], name));
                                    if (part == null)
                                    {
                                           return -1;
                                    }
                                    dsp.Write(part, 0, part.Length);
                             }
                             if (dsp.Length > size)
                             {
                                    Message("Device " + dev + ": " + dsp.Length + " bytes of DSP images pass RAM size 0x" + size.ToString("X8"));
                                    return -1;
                             }
                             if (!InMemory(dev, start, start + (uint)dsp.Length))
                             {
                                    return -1;
                             }
                             board.Images[3] = dsp.ToArray();
                             Buffer.BlockCopy(board.Images[3], 0, board.Memory, (int)start, board.Images[3].Length);
                      }
                      return 0;
               }

               public static int BRALANIA_USB_Check_FWPROG(int dev)
               {
                      byte[] image = boards[dev].Images[1] ?? new byte[0];
                      byte[] file = File.ReadAllBytes(files[1]);
                      int at = 0;
                      while (at < image.Length && at < file.Length && image[at] == file[at])
                      {
                             at++;
                      }
                      bool same = at == image.Length && at == file.Length;
                      string text = "Device " + dev + (same ? ": verify ok, " + at + " bytes" : ": verify failed at byte " + at + " of " + file.Length);
                      Message(text);
                      Marshal.FreeHGlobal(check_result);
                      check_result = Marshal.StringToHGlobalAnsi(text);
                      return same ? 0 : -1;
               }

               public static sbyte* BRALANIA_Get_FWPROG_Result_String()
               {
                      return (sbyte*)check_result;
               }

               /// <summary>
               /// uuid null: the next firmware programming writes serial_number in decimal; else the
               /// size bytes of uuid in hex.
               /// </summary>
               public static void BRALANIA_Set_FWPROG_SerNum(byte* uuid, uint size)
               {
                      uuid_text = null;
                      if (uuid != null)
                      {
                             uuid_text = new byte[size];
                             Marshal.Copy((IntPtr)uuid, uuid_text, 0, (int)size);
                      }
               }

               public static sbyte* BRALANIA_Get_FWPROG_SerNum()
               {
                      string text = uuid_text == null ? usbtool.Module1.serial_number.ToString() : BitConverter.ToString(uuid_text).Replace("-", "");
                      Marshal.FreeHGlobal(sernum_text);
                      sernum_text = Marshal.StringToHGlobalAnsi(text);
                      return (sbyte*)sernum_text;
               }

               public static int BRALANIA_USB_BLD_First(int dev)
               {
                      return 0;
               }

               /// <summary>
               /// Reports the board's partitions, one image type each, and its version line.
               /// </summary>
               public static int BRALANIA_Save_PTB(int dev)
               {
                      Board board = boards[dev];
                      Message("Device " + dev + ": partition table");
                      for (int i = 0; i < 4; i++)
                      {
                             Message("  " + image_names[i] + ": " + (board.Images[i] == null ? "empty" : board.Images[i].Length + " bytes"));
                      }
                      byte[] line = System.Text.Encoding.ASCII.GetBytes("Firmware: " + (board.Images[1] == null ? "none" : board.Images[1].Length + " bytes, serial number " + board.SerNum) + "\0");
                      Marshal.Copy(line, 0, (IntPtr)Get_Version_Msg(), Math.Min(line.Length, 1024));
                      return 0;
               }

               public static sbyte* BRALANIA_Get_Version_Type()
               {
                      return (sbyte*)version_type;
               }

               /// <summary>
               /// Writes the board's firmware image to the firmware file, which Upload sets to the
               /// Firmware Saving path.
               /// </summary>
               public static int BRALANIA_Save_Kernel(int dev)
               {
                      byte[] image = boards[dev].Images[1];
                      if (image == null)
                      {
                             Message("Device " + dev + ": no " + image_names[1] + " on the board");
                             return -1;
                      }
                      try
                      {
                             File.WriteAllBytes(files[1], image);
                      }
                      catch (Exception e)
                      {
                             Message("Device " + dev + ": cannot write " + files[1] + ": " + e.Message);
                             return -1;
                      }
                      Message("Device " + dev + ": " + image.Length + " bytes of " + image_names[1] + " saved to " + files[1]);
                      return 0;
               }

               private static bool InMemory(int dev, uint start, uint end)
               {
                      if (end > MEMORY_SIZE)
                      {
                             Message("Device " + dev + ": 0x" + start.ToString("X8") + "-0x" + end.ToString("X8") + " is outside memory 0x00000000-0x" + (MEMORY_SIZE - 1).ToString("X8"));
                             return false;
                      }
                      return true;
               }

               public static int BRALANIA_USB_Memory_Write(int dev, uint address, uint value)
               {
                      if (!InMemory(dev, address, address + 4))
                      {
                             return -1;
                      }
                      boards[dev].Memory[address / 4] = value;
                      return 0;
               }

               public static int BRALANIA_USB_Memory_Read(int dev, uint address, uint* value)
               {
                      if (!InMemory(dev, address, address + 4))
                      {
                             return -1;
                      }
                      *value = boards[dev].Memory[address / 4];
                      return 0;
               }

               /// <summary>
               /// count times: writes pattern (+increment each word) over [start, end) and reads it back.
               /// </summary>
               public static int BRALANIA_Test_Memory(int dev, uint start, uint end, uint count, uint pattern, uint increment)
               {
                      if (end <= start)
                      {
                             Message("Device " + dev + ": end address 0x" + end.ToString("X8") + " is not above start 0x" + start.ToString("X8"));
                             return -1;
                      }
                      if (!InMemory(dev, start, end))
                      {
                             return -1;
                      }
                      uint[] memory = boards[dev].Memory;
                      for (uint pass = 0; pass < count; pass++)
                      {
                             Progress((int)pass, (int)count);
                             uint value = pattern;
                             for (uint a = start / 4; a < (end + 3) / 4; a++, value += increment)
                             {
                                    memory[a] = value;
                             }
                             value = pattern;
                             for (uint a = start / 4; a < (end + 3) / 4; a++, value += increment)
                             {
                                    if (memory[a] != value)
                                    {
                                           Message("Device " + dev + ": memory test failed at 0x" + (a * 4).ToString("X8"));
                                           return -1;
                                    }
                             }
                      }
                      Progress((int)count, (int)count);
                      Message("Device " + dev + ": memory test 0x" + start.ToString("X8") + "-0x" + end.ToString("X8") + " passed " + count + " time(s), pattern 0x" + pattern.ToString("X8"));
                      return 0;
               }

               public static int BRALANIA_USB_Write_MAC(int dev, int kind, sbyte* text)
               {
                      string mac = new string(text).Trim();
                      if (!Regex.IsMatch(mac, "^[0-9A-Fa-f]{2}([:-]?[0-9A-Fa-f]{2}){5}$"))
                      {
                             Message("Device " + dev + ": \"" + mac + "\" is not a " + mac_names[kind] + " MAC address");
                             return -1;
                      }
                      boards[dev].Macs[kind] = mac.ToUpper();
                      Message("Device " + dev + ": " + mac_names[kind] + " MAC " + mac.ToUpper() + " written");
                      return 0;
               }

               /// <summary>
               /// Copies the MAC text into buffer, which holds at least 32 bytes.
               /// </summary>
               public static int BRALANIA_USB_Read_MAC(int dev, int kind, sbyte* buffer)
               {
                      byte[] text = System.Text.Encoding.ASCII.GetBytes(boards[dev].Macs[kind] + "\0");
                      Marshal.Copy(text, 0, (IntPtr)buffer, text.Length);
                      return 0;
               }

               public static sbyte* BRALANIA_Get_Data_Path()
               {
                      Marshal.FreeHGlobal(data_path);
                      data_path = Marshal.StringToHGlobalAnsi(Environment.GetEnvironmentVariable("DUSB_DATA_PATH") ?? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                      return (sbyte*)data_path;
               }
	}
}
