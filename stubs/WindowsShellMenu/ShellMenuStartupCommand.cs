// Stand-in for the outside WindowsShellMenu component (see README.md): reads the command line
// that the shell gives a menu command, "<exe>" /d="<name>" "<path>" "<path>" ...
using System;


namespace WindowsShellMenu
{
   /// <summary>
   /// The command line this program was started with.
   /// </summary>
   public class ShellMenuStartupCommand
   {
      internal const string CommandPrefix = "/d=";

      readonly string[] arguments;

      internal ShellMenuStartupCommand(string[] arguments)
      {
         this.arguments = arguments;
      }

      /// <summary>
      /// True when one argument is exactly /d=name.
      /// </summary>
      public bool IsIncludingArgument(string name)
      {
         return Array.IndexOf(arguments, CommandPrefix + name) >= 0;
      }

      /// <summary>
      /// The paths the shell appended after the command, in order.
      /// </summary>
      public string[] FilesDirectoriesDrivesAddresses
      {
         get { return Array.FindAll(arguments, argument => !argument.StartsWith(CommandPrefix, StringComparison.Ordinal)); }
      }
   }
}
