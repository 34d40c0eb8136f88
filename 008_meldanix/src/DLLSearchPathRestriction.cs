/*
 * Restricts where Windows looks for the DLLs that the program loads, against DLL search path
 * attacks: each program's Main configures it for its own needs and applies it before any other
 * library is loaded. The current directory is taken out of the search order and only the folders
 * that the configuration names are searched (kernel32's DLL-directory calls).
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {
  public static class DLLSearchPathRestriction {
    private const uint LOAD_LIBRARY_SEARCH_APPLICATION_DIR = 0x00000200;
    private const uint LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800;

    /// <summary>The folders that a program's libraries are loaded from; each value is its LOAD_LIBRARY_SEARCH flags.</summary>
    public enum Config : uint {
      /// <summary>System32 only: the program's own libraries are loaded by their full path.</summary>
      RESTRICT_TO_SYSTEM_ONLY = LOAD_LIBRARY_SEARCH_SYSTEM32,
      /// <summary>The application's folder, which holds velvavel's native libraries, and System32.</summary>
      VelvaVel = LOAD_LIBRARY_SEARCH_APPLICATION_DIR | LOAD_LIBRARY_SEARCH_SYSTEM32
    }

    private static Config config = Config.RESTRICT_TO_SYSTEM_ONLY;

    [DllImport("kernel32", EntryPoint = "SetDllDirectoryW", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetDllDirectory(string lpPathName);

    [DllImport("kernel32", SetLastError = true)]
    private static extern bool SetDefaultDllDirectories(uint directoryFlags);

    public static void configure(Config restriction) {
      config = restriction;
    }

    /// <summary>Applies the configured restriction; false if Windows refused a part of it.</summary>
    public static bool apply() {
      // An empty DLL directory removes the current directory from the search order, also on Windows
      // versions without SetDefaultDllDirectories.
      bool applied = SetDllDirectory("");
      try {
        return SetDefaultDllDirectories((uint)config) && applied;
      } catch (EntryPointNotFoundException) {
        return false;
      }
    }
  }
}
