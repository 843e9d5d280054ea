/*
 * Checks ShellMenuDemoSimple.exe from outside, each test through a fresh UserSession with its own
 * HOME. A plain start and an unknown /d= command must both save SimpleMenu and exit. A known
 * command must show a message that names it and lists the paths after it, and /d=uninstall must
 * leave nothing saved.
 */
using Xunit;

namespace ShellMenuDemo.Tests
{
   /// <summary>
   /// 002_ShellMenuDemoSimple: the menu saved on a plain start, its commands and uninstall.
   /// </summary>
   public class ShellMenuDemoSimpleTests
   {
      const string Exe = "ShellMenuDemoSimple.exe";
      const string CommandCaption = "Command execution completed successfully";

      /// <summary>
      /// One line per saved entry, as SavedMenu builds them:
      /// Kind|Name|Icon|FileTypes|IsBold|IsEnabled|Command, indented two spaces per submenu level.
      /// A field stays empty when its value was never written, such as the icon of an entry added
      /// without one. A command that starts this exe keeps only its /d="name" part.
      /// </summary>
      static readonly string[] SimpleMenu =
      {
         "Item|Menu item without icon|||0|1|/d=\"command1\"",
         "Item|Menu item with icon|Default||0|1|/d=\"command2\"",
         "Item|Sample Command|||0|1|notepad.exe argument1 argument2",
         "Separator||||0|1|",
         "Item|Disabled menu item|||0|0|",
         "Item|Bold Menu Item|||1|1|/d=\"command3\"",
         "Item|Menu item with submenu|Arrow3DBlue||0|1|",
         "  Item|First sub-menu item - Run Command #4|CubeRainbow||0|1|/d=\"command4\"",
         "Item|This menu item is shown only for JPG, GIF, PNG files|Default|Jpg, Gif, Png|0|1|/d=\"some_command_line_argument\"",
      };

      [Fact]
      public void PlainStartSavesTheMenuWithoutAWindow()
      {
         using (UserSession user = new UserSession())
         {
            // WaitForExit(30000) returns false if the process still runs after 30 seconds, so a
            // program that opens a window and waits fails here.
            Assert.True(user.Start(Exe).WaitForExit(30000));
            Assert.Equal(SimpleMenu, user.SavedMenu(Exe));
         }
      }

      [Fact]
      public void UnknownCommandSavesTheMenuAgain()
      {
         using (UserSession user = new UserSession())
         {
            Assert.True(user.Start(Exe, "/d=some_command_line_argument", "a.jpg").WaitForExit(30000));
            Assert.Equal(SimpleMenu, user.SavedMenu(Exe));
         }
      }

      [Fact]
      public void CommandShowsItsMessageListingThePaths()
      {
         using (UserSession user = new UserSession())
         {
            // Start quotes each argument, so "my b.gif" arrives as one path despite its space.
            user.Start(Exe, "/d=command4", "a.jpg", "my b.gif");
            string text = user.MessageText(CommandCaption);
            Assert.Contains("Command \"#4 - Submenu item\" execution", text);
            // MessageText turns \r\n into \n, so two paths give "a.jpg, my b.gif, " with a comma
            // and space after each.
            Assert.Contains("\n\na.jpg, my b.gif, \n\n", text);
         }
      }

      [Fact]
      public void UninstallRemovesEverySavedItem()
      {
         using (UserSession user = new UserSession())
         {
            Assert.True(user.Start(Exe).WaitForExit(30000));
            // This run is not awaited; MessageText below waits for its message box instead.
            user.Start(Exe, "/d=uninstall");
            Assert.Contains("All shell menu items for this application were successfully deleted.", user.MessageText(CommandCaption));
            Assert.Empty(user.SavedMenu(Exe));
         }
      }
   }
}
