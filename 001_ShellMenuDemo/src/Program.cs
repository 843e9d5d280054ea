/*
 * Entry point that decides at startup whether the process was launched by a shell context menu
 * click or opened directly. It tests ShellMenu.StartupCommand against each known command argument
 * in a fixed order. The first match shows a message box listing the selected paths, formatted by
 * ShellMenuDemo.ArrayToString, and Main then returns without opening any window. Each argument
 * string must equal the one passed to ShellMenuItemCommand.ToRunThisProgram in
 * ShellMenuDemo.AddThisApplicationItemsToShellMenu; a mismatch makes the click fall through to the
 * demo form. When no argument matches, the demo form runs, and its Install and Uninstall buttons
 * write or clear the menu items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsShellMenu;


namespace ShellMenuDemo
{
   /// <summary>
   /// Holds only Main, so every launch, whether from the shell menu or directly, passes through the
   /// same if/else chain below.
   /// </summary>
   static class Program
   {
       
      /// <summary>
      /// Windows Forms needs a single-threaded apartment on the UI thread for message boxes and
      /// forms. Without this attribute, shell and COM-backed dialogs can fail.
      /// </summary>
      [STAThread]
      static void Main()
      {

            #region ● ● R E S P O N S E   F O R   R I G H T   C L I C K   S H E L L   M E N U   C O M M A N D S ● ●
         
         // 'BoldMenuItem' command was clicked and reseives this argument from 
         // Windows Explorer shell context menu.            
         if ( ShellMenu.StartupCommand.IsIncludingArgument("BoldMenuItem") )
         {
            // Branches are tried top to bottom, and only the first argument found is handled. The
            // path list comes from ArrayToString, which appends ", " after every element, so two
            // paths render as "C:\a.txt, C:\b, " with a trailing separator. An empty selection
            // gives an empty string between the blank lines. Menu entries that have a null
            // command, such as the submenu boxes and "Disabled menu item", have no branch here
            // because they never launch this program.
            MessageBox.Show("Command \"Bold Menu Item\" execution" + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }  
         // 'AddFileToZipArchive' command was clicked and reseives this argument from 
         // Windows Explorer shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("AddFileToZipArchive") )
         {
            // Matches the item whose displayed name contains the __SelectedFilesParentDirectory__
            // placeholder. The substitution only affects the menu text, so the argument checked
            // here stays the fixed string "AddFileToZipArchive".
            MessageBox.Show("Command \"Add File to ZIP archive\" execution" + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }
         // 'AddFileToZipArchiveAndBackup' command was clicked and reseives this argument from 
         // Windows Explorer shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("AddFileToZipArchiveAndBackup") )
         {
            // Matches the item labelled with __SelectedFilesCount__. The count shown in the menu
            // is not passed along; the listed paths are the only selection data used in this
            // branch.
            MessageBox.Show("Command \"Add File to ZIP archive and backup\" execution" + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }
         // 'AddFileToZipArchiveAndEmail' command was clicked and reseives this argument from 
         // Windows Explorer shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("AddFileToZipArchiveAndEmail") )
         {
            // Matches the item labelled with __SelectedFileName__. Like the other archive
            // branches, it only reports the selection and performs no archiving or mailing.
            MessageBox.Show("Command \"Add File to ZIP archive and e-mail\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }          
         // 'CheckedMenuItem3DGreen' command was clicked and reseives this argument from 
         // Windows Explorer shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("CheckedMenuItem3DGreen") )
         {
            // This is one of three entries in the "Checked menu items" submenu. Their tick
            // appearance comes from the icon chosen at install time, and nothing here stores or
            // toggles a checked state.
            MessageBox.Show("Command \"Was clicked 3D Green menu item\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }  
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("CheckedMenuItemRoundGreen") )
         {
            // Same submenu as the 3D Green entry. This is the only one of the three checked-item
            // branches without a preceding comment, but its argument still pairs with
            // "CheckedMenuItemRoundGreen" in the install code.
            MessageBox.Show("Command \"Was clicked Round Green menu item\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");              
         }  
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("CheckedMenuItemStandard") )
         {
            // Last of the checked-item branches. Renaming its argument requires changing both this
            // string and the ToRunThisProgram call for the "Standard" item.
            MessageBox.Show("Command \"Was clicked Standard check box menu item\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");           
         }
         // 'RunCommand1' was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("RunCommand1") )
         {
            // RunCommand1 through RunCommand3 are registered directly under the first "Menu item
            // with submenu" box. Their position in the menu tree makes no difference here, since
            // only the argument string is compared.
            MessageBox.Show("Command \"#1\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }  
         // 'RunCommand2' was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("RunCommand2") )
         {
            // Second entry of the first-level submenu. Its handling is identical to RunCommand1
            // apart from the command label in the text.
            MessageBox.Show("Command \"#2\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }  
         // 'RunCommand3' was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("RunCommand3") )
         {
            // Last entry registered directly under the first submenu box, before the nested
            // submenu box is added.
            MessageBox.Show("Command \"#3\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }  
         // 'RunCommand4' was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("RunCommand4") )
         {
            // RunCommand4 through RunCommand6 live in the nested submenu box that is itself a
            // child of the first submenu. Nesting depth does not change the argument the program
            // receives.
            MessageBox.Show("Command \"#4\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }  
         // 'RunCommand5' was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("RunCommand5") )
         {
            // Nested submenu entry. It shares the same icon as its siblings at install time, and
            // only its argument string distinguishes it here.
            MessageBox.Show("Command \"#5\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }  
         // 'RunCommand6' was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("RunCommand6") )
         {
            // Final nested submenu command. Any new RunCommand added at install time needs its own
            // branch placed before the closing else; otherwise it opens the demo form instead.
            MessageBox.Show("Command \"#6\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");               
         }               
         // 'MenuItemWithIcon' command was clicked and reseives this argument from Windows Explorer 
         // shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("MenuItemWithIcon") )
         {
            // Pairs with "Menu item with icon". The icon is chosen at install time, so nothing
            // icon-related is needed here.
            MessageBox.Show("Command \"Menu Icon With Icon\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }  
         
         // 'MenuItemWithoutIcon' command was clicked and reseives this argument from 
         // Windows Explorer shell context menu.            
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("MenuItemWithoutIcon") )
         {
            // Pairs with the item added through the two-argument Add overload, which is given no
            // icon.
            MessageBox.Show("Command \"Menu Item Without Icon\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");                
         }  
         // 'ThisMenuItemIsShownOnlyForJpgGifPngFiles' command was clicked and reseives this argument 
         // from Windows Explorer shell context menu.           
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("ThisMenuItemIsShownOnlyForJpgGifPngFiles") )
         {
            // This item was registered with the extension filter "Jpg, Gif, Png", so the shell
            // offers it only when the selection matches those extensions. This branch itself does
            // not check extensions again.
            MessageBox.Show("Command \"Some operation, executed under JPG, GIF and PNG files.\" execution " + Environment.NewLine +
                            "successfully completed for following files and folders:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under files, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }  
         // 'ThisMenuItemIsShownOnlyForDirectoriesNotFiles' command was clicked and reseives this argument 
         // from Windows Explorer shell context menu.          
         else if ( ShellMenu.StartupCommand.IsIncludingArgument("ThisMenuItemIsShownOnlyForDirectoriesNotFiles") )
         {
            // This item was registered with the "Directory" filter, which is why its message text
            // speaks of directories rather than files and folders.
            MessageBox.Show("Command \"Some operation, executed under directories.\" execution " + Environment.NewLine +
                            "successfully completed for following directories:" + Environment.NewLine +
                            Environment.NewLine +
                            ShellMenuDemo.ArrayToString(ShellMenu.StartupCommand.FilesDirectoriesDrivesAddresses) +
                            Environment.NewLine +
                            Environment.NewLine +
                            "No operations were made under directories, listed above," + Environment.NewLine +
                            "because this command is for demonstration purposes only.",
                            "Command execution completed successfully");
         }

            #endregion

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         
         else
         {
            // Start Demo
            Application.EnableVisualStyles();
            // Must run before any window is created in the process. Calling it after the first
            // window exists throws InvalidOperationException, so it has to stay ahead of
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the form closes. On first start the form's Load handler installs the
            // menu items without any button press, because
            // ShellMenu.ProgramIsStartedAtTheFirstTime is checked there.
            Application.Run(new ShellMenuDemo());
         }
      }
   }
}
