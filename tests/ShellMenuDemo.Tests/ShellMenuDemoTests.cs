/*
 * Checks ShellMenuDemo.exe, the program with a window, through a fresh UserSession per test. The
 * tests cover the menu saved on a first start, the Install and Uninstall buttons, and what a later
 * start in the same HOME leaves saved. They also cover the message a /d= command shows, and the
 * window that an unknown command opens instead.
 */
using Xunit;

namespace ShellMenuDemo.Tests
{
   /// <summary>
   /// 001_ShellMenuDemo: the demo window, its Install and Uninstall buttons and its menu commands.
   /// </summary>
   public class ShellMenuDemoTests
   {
      const string Exe = "ShellMenuDemo.exe";
      const string Title = "Windows Explorer Context Menu Platinum - DEMO";
      const string CommandCaption = "Command execution completed successfully";

      /// <summary>
      /// Names keep their __Selected...__ placeholders verbatim, because entries are saved as
      /// given. Four spaces mark an entry two submenus deep, and StandardItems has neither name nor
      /// command.
      /// </summary>
      static readonly string[] DemoMenu =
      {
         "Item|Bold Menu Item|Default||1|1|/d=\"BoldMenuItem\"",
         "Item|Menu item with icon|Default||0|1|/d=\"MenuItemWithIcon\"",
         "Item|Menu item with submenu|Arrow3DBlue||0|1|",
         "  Item|Run Command #1|CubeRainbow||0|1|/d=\"RunCommand1\"",
         "  Item|Run Command #2|CubeBlueDecorated||0|1|/d=\"RunCommand2\"",
         "  Item|Run Command #3|CubeBlueBorder||0|1|/d=\"RunCommand3\"",
         "  Item|Menu item with submenu|Arrow3DBlue||0|1|",
         "    Item|Run Command #4|AppleBlue||0|1|/d=\"RunCommand4\"",
         "    Item|Run Command #5|AppleBlue||0|1|/d=\"RunCommand5\"",
         "    Item|Run Command #6|AppleBlue||0|1|/d=\"RunCommand6\"",
         "Separator||||0|1|",
         "Item|DEMO : Add to \"__SelectedFilesParentDirectory__.zip\"|Archive||0|1|/d=\"AddFileToZipArchive\"",
         "Item|DEMO : Add to \"__SelectedFileName__.zip\" and e-mail|Archive||0|1|/d=\"AddFileToZipArchiveAndEmail\"",
         "Item|DEMO : Add __SelectedFilesCount__ selected files to archive and backup|Archive||0|1|/d=\"AddFileToZipArchiveAndBackup\"",
         "Item|Checked menu items|Arrow3DBlue||0|1|",
         "  Item|Standard|TickStandardBlack||0|1|/d=\"CheckedMenuItemStandard\"",
         "  Item|3D Green|Tick3DGreen||0|1|/d=\"CheckedMenuItem3DGreen\"",
         "  Item|Round Green|TickRoundGreen||0|1|/d=\"CheckedMenuItemRoundGreen\"",
         "Separator||||0|1|",
         "StandardItems||||0|1|",
         "Separator||||0|1|",
         "Item|Menu item without icon|||0|1|/d=\"MenuItemWithoutIcon\"",
         "Item|Disabled menu item|Default||0|0|",
         "Item|This menu item is shown only for JPG, GIF, PNG files|Default|Jpg, Gif, Png|0|1|/d=\"ThisMenuItemIsShownOnlyForJpgGifPngFiles\"",
         "Item|This menu item is shown for Any Directory|Default|Directory|0|1|/d=\"ThisMenuItemIsShownOnlyForDirectoriesNotFiles\"",
      };

      [Fact]
      public void FirstStartOpensTheWindowAndInstallsTheMenu()
      {
         using (UserSession user = new UserSession())
         {
            user.Start(Exe);
            user.Window(Title);
            // The ^ and $ anchors make the pattern match only the exact button text, so "Install"
            // cannot also match the Uninstall button.
            user.Window("^Install$");
            user.Window("^Uninstall$");
            Assert.Equal(DemoMenu, user.SavedMenu(Exe));
         }
      }

      [Fact]
      public void UninstallRemovesAllItems()
      {
         using (UserSession user = new UserSession())
         {
            user.Start(Exe);
            user.Click("Uninstall");
            Assert.Contains("menu items were successfully uninstalled", user.MessageText("Menu items were uninstalled Successfully"));
            Assert.Empty(user.SavedMenu(Exe));
         }
      }

      [Fact]
      public void LaterStartInstallsNothingUntilInstallIsClicked()
      {
         using (UserSession user = new UserSession())
         {
            user.Start(Exe);
            user.Click("Uninstall");
            // Waiting for this message makes sure the uninstall has finished before Close kills
            // the running process.
            user.MessageText("Menu items were uninstalled Successfully");
            user.Close();

            // The second start keeps the same HOME, so it sees only what the first run left in the
            // registry: nothing.
            user.Start(Exe);
            user.Window(Title);
            // The window appearing is the point where the check runs; the menu must still be empty
            // until Install is clicked.
            Assert.Empty(user.SavedMenu(Exe));
            user.Click("Install");
            Assert.Contains("menu items were successfully installed", user.MessageText("Menu items were installed Successfully"));
            Assert.Equal(DemoMenu, user.SavedMenu(Exe));
         }
      }

      [Fact]
      public void MenuCommandShowsItsMessageListingThePaths()
      {
         using (UserSession user = new UserSession())
         {
            user.Start(Exe, "/d=RunCommand2", "a.txt", "b.txt");
            string text = user.MessageText(CommandCaption);
            Assert.Contains("Command \"#2\" execution", text);
            Assert.Contains("\n\na.txt, b.txt, \n\n", text);
         }
      }

      /// <summary>
      /// IsIncludingArgument matches "/d=" + name exactly, so /d=AddFileToZipArchiveAndEmail must
      /// not be taken for the shorter AddFileToZipArchive command it begins with.
      /// </summary>
      [Fact]
      public void CommandWhoseNameExtendsAnotherGetsItsOwnMessage()
      {
         using (UserSession user = new UserSession())
         {
            user.Start(Exe, "/d=AddFileToZipArchiveAndEmail", "a.txt");
            Assert.Contains("Command \"Add File to ZIP archive and e-mail\" execution", user.MessageText(CommandCaption));
         }
      }

      [Fact]
      public void UnknownCommandOpensTheWindow()
      {
         using (UserSession user = new UserSession())
         {
            // Unlike the simple program, which saves and exits, an unknown command here must bring
            // up the main window.
            user.Start(Exe, "/d=NoSuchCommand", "a.txt");
            user.Window(Title);
         }
      }
   }
}
