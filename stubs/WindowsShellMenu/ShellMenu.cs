// Stand-in for the outside WindowsShellMenu component (see README.md): keeps this program's
// shell menu entries in the current user's registry; the shell that shows them is not rebuilt.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;


namespace WindowsShellMenu
{
   /// <summary>
   /// Entry point to the shell menu entries of the running program.
   /// </summary>
   public static class ShellMenu
   {
      /// <summary>
      /// Full path of the running program's exe, which ToRunThisProgram commands start.
      /// </summary>
      internal static readonly string ProgramPath = Assembly.GetEntryAssembly().Location;

      // One key for this program, named after its exe; each saved entry is a subkey of it.
      static readonly string ProgramKeyPath = @"Software\WindowsShellMenu\" + Path.GetFileNameWithoutExtension(ProgramPath);

      static ShellMenuItems allMenuItems;
      static bool? programIsStartedAtTheFirstTime;

      /// <summary>
      /// Display text only: no licence is checked here.
      /// </summary>
      public static string LicenseOwner { get; set; }
      public static string LicenseKey { get; set; }

      /// <summary>
      /// The command line this process was started with, less the exe itself.
      /// </summary>
      public static readonly ShellMenuStartupCommand StartupCommand =
         new ShellMenuStartupCommand(Environment.GetCommandLineArgs().Skip(1).ToArray());

      /// <summary>
      /// The entries saved for this program, read back from storage on first use.
      /// </summary>
      public static ShellMenuItems AllMenuItems
      {
         get
         {
            if (allMenuItems == null)
            {
               using (RegistryKey programKey = OpenProgramKey())
               {
                  allMenuItems = new ShellMenuItems(ShellMenuItem.Load(programKey));
               }
            }
            return allMenuItems;
         }
      }

      /// <summary>
      /// True on the first start of this program for this user, false on every later start.
      /// </summary>
      public static bool ProgramIsStartedAtTheFirstTime
      {
         get
         {
            if (programIsStartedAtTheFirstTime == null)
            {
               using (RegistryKey programKey = OpenProgramKey())
               {
                  programIsStartedAtTheFirstTime = programKey.GetValue("Started") == null;
                  programKey.SetValue("Started", 1);
               }
            }
            return programIsStartedAtTheFirstTime.Value;
         }
      }

      /// <summary>
      /// Removes everything saved for this program.
      /// </summary>
      public static void Uninstall()
      {
         Registry.CurrentUser.DeleteSubKeyTree(ProgramKeyPath, false);
         allMenuItems = null;
      }

      internal static RegistryKey OpenProgramKey()
      {
         return Registry.CurrentUser.CreateSubKey(ProgramKeyPath);
      }
   }
}
