using System;
using System.Collections.Generic;
using System.Text;

namespace ShellMenuDemoSimple
{
  /// <summary>
  /// Shell Menu Demo Project
  /// </summary>
  /// 
  /// <remarks>
  /// <para>
  /// Minimal user interface has deliberately been created for the sake of demonstrating this component.
  /// </para>
  /// </remarks>
  /// 
  /// <example>
  /// <para>
  /// The sample shows the possibility to simply add shell menu to your application.
  /// </para>
  /// 
  /// <para>
  /// <h1>Working with component:</h1>
  /// </para>
  /// 
  /// <para>
  /// To include and control your shell menu items, you should use <see cref="WindowsShellMenu.ShellMenu" /> component.
  /// </para>
  /// </example>

  static class Program
  {
    /// <summary>
    /// Demonstrates simply add shell menu items in windows context menu
    /// </summary>

    [STAThread]
    static void Main()
    {
      // "StartupCommand" accepts all command-line arguments 
      // that were passed when this application started
      //
      // For example, can be:
      // @"c:\ShellMenuDemoSimple.exe" /d="command2" "c:\fake_directory\test.jpg" "c:\fake_directory\test.gif"
      // or
      // @"c:\ShellMenuDemoSimple.exe" /d="command3" "c:\fake_directory\test.zip" "c:\fake_directory\test.mp3"
      // or
      // @"c:\ShellMenuDemoSimple.exe" /d="uninstall" "c:\fake_directory\test.zip" "c:\fake_directory\test.mp3"

      if (WindowsShellMenu.ShellMenu.StartupCommand.IsIncludingArgument("command1"))
      {
        // The selected paths arrive in FilesDirectoriesDrivesAddresses. No file is touched; the
        // paths are only listed.
        System.Windows.Forms.MessageBox.Show("Command \"#1\" execution " + "\r\n" +
            "successfully completed for following files and folders:" + "\r\n\r\n" +
            ArrayToString(WindowsShellMenu.ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) + "\r\n\r\n" +
            "No operations were made under files, listed above," + "\r\n" +
            "because this command is for demonstration purposes only.",
            "Command execution completed successfully");
      }
      else if (WindowsShellMenu.ShellMenu.StartupCommand.IsIncludingArgument("command2"))
      {
        System.Windows.Forms.MessageBox.Show("Command \"Menu Icon With Icon\" execution " + "\r\n" +
            "successfully completed for following files and folders:" + "\r\n\r\n" +
            ArrayToString(WindowsShellMenu.ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) + "\r\n\r\n" +
            "No operations were made under files, listed above," + "\r\n" +
            "because this command is for demonstration purposes only.",
            "Command execution completed successfully");
      }
      else if (WindowsShellMenu.ShellMenu.StartupCommand.IsIncludingArgument("command3"))
      {
        System.Windows.Forms.MessageBox.Show("Command \"Command #3 - Bold Menu item was clicked\" execution " + "\r\n" +
            "successfully completed for following files and folders:" + "\r\n\r\n" +
            ArrayToString(WindowsShellMenu.ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) + "\r\n\r\n" +
            "No operations were made under files, listed above," + "\r\n" +
            "because this command is for demonstration purposes only.",
            "Command execution completed successfully");
      }
      else if (WindowsShellMenu.ShellMenu.StartupCommand.IsIncludingArgument("command4"))
      {
        System.Windows.Forms.MessageBox.Show("Command \"#4 - Submenu item\" execution " + "\r\n" +
            "successfully completed for following files and folders:" + "\r\n\r\n" +
            ArrayToString(WindowsShellMenu.ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) + "\r\n\r\n" +
            "No operations were made under files, listed above," + "\r\n" +
            "because this command is for demonstration purposes only.",
            "Command execution completed successfully");
      }
      else if (WindowsShellMenu.ShellMenu.StartupCommand.IsIncludingArgument("uninstall"))
      {
        // uninstall shell menu items
        WindowsShellMenu.ShellMenu.Uninstall();

        // Uninstall runs before this message, so the entries are already gone by the time it
        // shows.
        System.Windows.Forms.MessageBox.Show("Shell menu support for this application was uninstalled." + "\r\n" +
        "All shell menu items for this application were successfully deleted.",
        "Command execution completed successfully");
      }
      else	// default
        AddThisApplicationItemsToShellMenu();
    }

    /// <summary>
    /// Rebuilds the whole menu on each plain launch. It clears the existing entries, adds the full
    /// set again and saves, so running it repeatedly does not pile up duplicates.
    /// </summary>
    private static void AddThisApplicationItemsToShellMenu()
    {
      // How to customize "Licensed to, License key" information at the bottom of Shell Menu dialogs

      WindowsShellMenu.ShellMenu.LicenseOwner = "Demo Version";
      // These values only set the text at the bottom of the Shell Menu dialogs.
      WindowsShellMenu.ShellMenu.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";


      // Working with WindowsShellMenu.ShellMenu component

      WindowsShellMenu.ShellMenuItems shellMenuItems = WindowsShellMenu.ShellMenu.AllMenuItems;

      // clears previous shell entries
      shellMenuItems.Clear();

      // adds new menu items
      {
        String text;
        WindowsShellMenu.ShellMenuItemCommand shellMenuItemCommand;
        WindowsShellMenu.ShellMenuItemIcon shellMenuItemIcon;

        text = "Menu item without icon";
        // Each "commandN" argument must match one of the IsIncludingArgument checks in Main. If it
        // matches none, the click rebuilds the menu instead of reporting the selected files.
        shellMenuItemCommand = WindowsShellMenu.ShellMenuItemCommand.ToRunThisProgram("command1");
        shellMenuItems.Add(text, shellMenuItemCommand);

        text = "Menu item with icon";
        shellMenuItemCommand = WindowsShellMenu.ShellMenuItemCommand.ToRunThisProgram("command2");
        shellMenuItemIcon = WindowsShellMenu.ShellMenuItemIcon.Default;
        shellMenuItems.Add(text, shellMenuItemCommand, shellMenuItemIcon);

        text = "Sample Command";
        // This entry runs an external program rather than relaunching this application, so Main
        // never sees its arguments.
        shellMenuItemCommand = WindowsShellMenu.ShellMenuItemCommand.ToRunSpecifiedCommand("notepad.exe argument1 argument2");
        shellMenuItems.Add(text, shellMenuItemCommand);

        shellMenuItems.AddSeparator();

        text = "Disabled menu item";
        // With a null command this entry runs nothing. It is also disabled below, so it only shows
        // as text.
        shellMenuItemCommand = null;
        WindowsShellMenu.ShellMenuItem shellMenuItem = shellMenuItems.Add(text, shellMenuItemCommand);
        shellMenuItem.IsEnabled = false;

        text = "Bold Menu Item";
        shellMenuItemCommand = WindowsShellMenu.ShellMenuItemCommand.ToRunThisProgram("command3");
        shellMenuItem = shellMenuItems.Add(text, shellMenuItemCommand);
        shellMenuItem.IsBold = true;

        WindowsShellMenu.ShellMenuItem parentShellMenuItem = null;
        text = "Menu item with submenu";
        shellMenuItemCommand = null;
        shellMenuItemIcon = WindowsShellMenu.ShellMenuItemIcon.Arrow3DBlue;
        // Giving no command to this item makes it act as a container, and the entry added next
        // hangs beneath it.
        parentShellMenuItem = shellMenuItems.Add(text, shellMenuItemCommand, shellMenuItemIcon);

        text = "First sub-menu item - Run Command #4";
        shellMenuItemCommand = WindowsShellMenu.ShellMenuItemCommand.ToRunThisProgram("command4");
        shellMenuItemIcon = WindowsShellMenu.ShellMenuItemIcon.CubeRainbow;
        String fileAttributes = null;
        // Passing parentShellMenuItem places this entry inside the submenu instead of at top
        // level. A null fileAttributes applies no file-type filter.
        shellMenuItem = shellMenuItems.Add(text, shellMenuItemCommand, shellMenuItemIcon, fileAttributes, parentShellMenuItem);

        // This item is added at top level and is shown only for the listed file types. Its
        // argument matches none of the branches in Main, so launching from it falls through to the
        // default branch and reinstalls the menu.
        text = "This menu item is shown only for JPG, GIF, PNG files";
        shellMenuItemCommand = WindowsShellMenu.ShellMenuItemCommand.ToRunThisProgram("some_command_line_argument");
        shellMenuItemIcon = WindowsShellMenu.ShellMenuItemIcon.Default;
        fileAttributes = "Jpg, Gif, Png";
        shellMenuItem = shellMenuItems.Add(text, shellMenuItemCommand, shellMenuItemIcon, fileAttributes);
      }

      // save changes to registry
      shellMenuItems.SaveChanges();
    }

    /// <summary>
    /// Converts any enumerated collection to single string. 
    /// Returns ", " to separate all values into collection.
    /// </summary>
    /// 
    /// <param name="_arrayToConvert">Array to convert</param>
    /// <returns>Result string</returns>
    /// 
    /// <remarks>
    /// Don't use "myArray.ToString()", because this method returns array type as "System.String[]"
    /// </remarks>

    public static String ArrayToString(System.Collections.IEnumerable _arrayToConvert)
    {
      // Joins every element's ToString() with ", " after each one, so the result always ends in a
      // trailing ", " (for "a.jpg", "b.gif" it gives "a.jpg, b.gif, "). An empty collection gives
      // an empty string.
      StringBuilder stringBuilder = new StringBuilder();

      foreach (Object currentValue in _arrayToConvert)
      {
        // A null element throws here, because ToString() is called on it directly.
        stringBuilder.Append(currentValue.ToString());
        stringBuilder.Append(", ");
      }

      return stringBuilder.ToString();
    }

  } // end of class Program
} // end of namespace ShellMenuDemoSimple
