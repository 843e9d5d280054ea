// Stand-in for the outside WindowsShellMenu component (see README.md): the command line that a
// shell menu entry runs.


namespace WindowsShellMenu
{
   /// <summary>
   /// The command line a shell menu entry runs.
   /// </summary>
   public class ShellMenuItemCommand
   {
      internal readonly string CommandLine;

      ShellMenuItemCommand(string commandLine)
      {
         CommandLine = commandLine;
      }

      /// <summary>
      /// Starts this program's exe with /d="name", the form StartupCommand reads.
      /// </summary>
      public static ShellMenuItemCommand ToRunThisProgram(string name)
      {
         return new ShellMenuItemCommand("\"" + ShellMenu.ProgramPath + "\" " + ShellMenuStartupCommand.CommandPrefix + "\"" + name + "\"");
      }

      /// <summary>
      /// Runs the command line as given.
      /// </summary>
      public static ShellMenuItemCommand ToRunSpecifiedCommand(string commandLine)
      {
         return new ShellMenuItemCommand(commandLine);
      }
   }
}
