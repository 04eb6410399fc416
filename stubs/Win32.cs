// Stand-in for the Windows calls that Linux lacks (kernel32 / user32). Not the Windows code:
// INI profile strings on plain files, a system menu that only hands out a handle (X11 has
// none), and a folder watch on FileSystemWatcher.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace usbtool
{
	public static unsafe partial class Module1
	{
               private static string IniPath(char* path)
               {
                      return new string(path).Replace('\\', Path.DirectorySeparatorChar);
               }

               /// <summary>
               /// Sets key=val in [app] of the file, adding the section, the key or the file as needed.
               /// </summary>
               public static int WritePrivateProfileStringW(char* app, char* key, char* val, char* path)
               {
                      string file = IniPath(path);
                      List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
                      string section = "[" + new string(app) + "]";
                      string name = new string(key);
                      int at = lines.FindIndex(l => l.Trim().Equals(section, StringComparison.OrdinalIgnoreCase));
                      if (at < 0)
                      {
                             lines.Add(section);
                             at = lines.Count - 1;
                      }
                      int end = at + 1;
                      while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                      {
                             end++;
                      }
                      int found = lines.FindIndex(at + 1, end - at - 1, l => l.Split('=')[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
                      // A null val comes through here as an empty string, so the key is written as
                      // "name=" with no value, where Windows deletes the key when the value is
                      // null.
                      string line = name + "=" + new string(val);
                      if (found >= 0)
                      {
                             lines[found] = line;
                      }
                      else
                      {
                             lines.Insert(end, line);
                      }
                      File.WriteAllLines(file, lines);
                      return 1;
               }

               /// <summary>
               /// Copies the value of key in [app] (or def) into buf, cut to size - 1 characters;
               /// returns the number of characters copied.
               /// </summary>
               public static uint GetPrivateProfileStringW(char* app, char* key, char* def, char* buf, uint size, char* path)
               {
                      string file = IniPath(path);
                      string value = new string(def);
                      // A null app or key is read here as an empty name and only matches an empty
                      // section or key name, unlike Windows, which then lists the section or key
                      // names instead.
                      string section = null;
                      if (File.Exists(file))
                      {
                             foreach (string l in File.ReadAllLines(file))
                             {
                                    string t = l.Trim();
                                    if (t.StartsWith("["))
                                    {
                                           section = t.Trim('[', ']');
                                    }
                                    else if (t.Contains("=") && string.Equals(section, new string(app), StringComparison.OrdinalIgnoreCase) && t.Substring(0, t.IndexOf('=')).Trim().Equals(new string(key), StringComparison.OrdinalIgnoreCase))
                                    {
                                           value = t.Substring(t.IndexOf('=') + 1).Trim();
                                           break;
                                    }
                             }
                      }
                      int n = Math.Min(value.Length, (int)size - 1);
                      for (int i = 0; i < n; i++)
                      {
                             buf[i] = value[i];
                      }
                      buf[n] = '\0';
                      return (uint)n;
               }

               public static HMENU__* GetSystemMenu(HWND__* hwnd, int revert)
               {
                      // Gives back the window handle itself as the menu handle, where Windows
                      // returns a handle to the window's system menu.
                      return (HMENU__*)hwnd;
               }

               public static int AppendMenuW(HMENU__* menu, uint flags, uint id, char* text)
               {
                      // Adds nothing and reports success, unlike Windows, which appends the item
                      // to the menu.
                      return 1;
               }

               private class DirectoryWatch
               {
                      public FileSystemWatcher Watcher;
                      public AutoResetEvent Changed = new AutoResetEvent(false);
                      public bool Cancelled;
               }

               /// <summary>
               /// Opens a folder for ReadDirectoryChangesW; the other arguments are not used.
               /// </summary>
               public static void* CreateFileW(char* name, uint access, uint share, void* security, uint disposition, uint flags, void* template)
               {
                      DirectoryWatch watch = new DirectoryWatch();
                      watch.Watcher = new FileSystemWatcher(IniPath(name));
                      FileSystemEventHandler handler = (s, e) => watch.Changed.Set();
                      watch.Watcher.Changed += handler;
                      watch.Watcher.Created += handler;
                      watch.Watcher.Deleted += handler;
                      watch.Watcher.Renamed += (s, e) => watch.Changed.Set();
                      watch.Watcher.EnableRaisingEvents = true;
                      return (void*)GCHandle.ToIntPtr(GCHandle.Alloc(watch));
               }

               /// <summary>
               /// Blocks until something in the folder changes and returns 1 with no entries in
               /// buffer (*returned = 0, as Windows does when it does not list them); returns 0
               /// once CancelIo or CloseHandle ends the wait.
               /// </summary>
               public static int ReadDirectoryChangesW(void* dir, void* buffer, uint length, int subtree, uint filter, uint* returned, void* overlapped, void* completion)
               {
                      DirectoryWatch watch = (DirectoryWatch)GCHandle.FromIntPtr((IntPtr)dir).Target;
                      watch.Changed.WaitOne();
                      if (returned != null)
                      {
                             *returned = 0;
                      }
                      return watch.Cancelled ? 0 : 1;
               }

               public static int CancelIo(void* handle)
               {
                      DirectoryWatch watch = (DirectoryWatch)GCHandle.FromIntPtr((IntPtr)handle).Target;
                      watch.Cancelled = true;
                      watch.Changed.Set();
                      return 1;
               }

               public static int CloseHandle(void* handle)
               {
                      // Only a handle made by CreateFileW in this stub is accepted, where Windows
                      // closes any open object handle.
                      GCHandle gch = GCHandle.FromIntPtr((IntPtr)handle);
                      DirectoryWatch watch = (DirectoryWatch)gch.Target;
                      watch.Cancelled = true;
                      watch.Changed.Set();
                      watch.Watcher.Dispose();
                      gch.Free();
                      return 1;
               }
	}
}
