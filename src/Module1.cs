using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace usbtool
{
	/// <summary>
	/// The program's global functions and variables. The boards' USB library (BRALANIA_*) and
	/// the Windows calls are further parts of this class.
	/// </summary>
	public static unsafe partial class Module1
	{
               public static uint serial_number;
               public static uint initial_serial_number;
               public static uint serial_increase_step = 1;
               public static bool auto_download_flag;
               public static sbyte* elf_path;
               private static sbyte* version_msg = (sbyte*)Marshal.AllocHGlobal(1024);

               /// <summary>
               /// A first argument is the path of an ELF file, downloaded by firmware programming
               /// as soon as the window has loaded.
               /// </summary>
               [STAThread]
               public static void Main(string[] args)
               {
                      if (args.Length > 0)
                      {
                             usbtool.Module1.elf_path = (sbyte*)Marshal.StringToHGlobalAnsi(args[0]);
                             usbtool.Module1.auto_download_flag = true;
                      }
                      Application.Run(new Form_main());
               }

               /// <summary>
               /// The buffer that BRALANIA_Save_PTB fills with the board's version line.
               /// </summary>
               public static sbyte* Get_Version_Msg()
               {
                      return usbtool.Module1.version_msg;
               }

               [DllImport("libc", EntryPoint = "strstr")]
               public static extern sbyte* _strstr(sbyte* str, sbyte* sub);

               [DllImport("libc")]
               public static extern void srand(uint seed);

               [DllImport("libc")]
               public static extern int rand();

               [DllImport("libc", EntryPoint = "time")]
               public static extern long _time64(long* t);

               [DllImport("libc", EntryPoint = "printf")]
               public static extern int _cprintf(string format, sbyte* arg);
	}

	/// <summary>
	/// One download job: four ints read and written by DownloadProcessDevice.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct download_param_s
	{
               public int boot_type;
               public int flags;
               public int device;
               public int result;
	}

	public enum _boot_type_t
	{
               BOOT_LOADER = 0,
               FIRMWARE_PROGRAMMING = 1,
               KERNEL = 2,
               DSP = 3
	}

	public struct dusb_tab_map_s
	{
	}

	public struct HWND__
	{
	}

	public struct HMENU__
	{
	}
}
