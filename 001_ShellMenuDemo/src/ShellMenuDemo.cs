using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WindowsShellMenu;


namespace ShellMenuDemo
{
   /// <summary>
   /// WindowsShellMenu Demo form.
   /// </summary>
   public class ShellMenuDemo : System.Windows.Forms.Form
   {
      #region ● ● L O C A L   V A R I A B L E S ● ●

      private System.Windows.Forms.GroupBox groupBox4;
      private System.Windows.Forms.Button button_Install;
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Button button_Uninstall;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label1;

      #endregion


      #region ● ● C O N S T R U C T O R   &   D E S T R U C T O R ● ●

      /// <summary>
      /// Create demo application form.
      /// </summary>
      public ShellMenuDemo()
      {
         InitializeComponent();
      }

      #endregion


      #region ● ● M E T H O D S ● ●

      /// <summary>
      /// Add this application menu items command into Windows Explorer shell context menu
      /// </summary>
      void AddThisApplicationItemsToShellMenu()
      {         
         // Both licence values are assigned before AllMenuItems is first read below.
         ShellMenu.LicenseOwner = "Demo Version";
         ShellMenu.LicenseKey   = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
 
         // Creating reference to all menu items.
         ShellMenuItems allMenuItems = ShellMenu.AllMenuItems; // WindowsShellMenu.ShellMenuItems
         
         // Clear previous menu items if visible after Exception error or forced close.
         allMenuItems.Clear();
 
         // With each newly created menu item method 'Add' will return  
         // reference to newly created menu item. (WindowsShellMenu.ShellMenuItem)
         string              name;
         // These four locals are reused for every item. Each block sets the ones its Add overload
         // takes, so a value left over from the block before is never passed on by mistake.
         ShellMenuItemCommand command;
         ShellMenuItemIcon   icon;
         ShellMenuItem       newlyAddedMenuItem;
                              // Shell menu item name
         name = "Bold Menu Item";
                              // Command to run, if user click on this menu item
         command  = ShellMenuItemCommand.ToRunThisProgram("BoldMenuItem");  
                              // Default icon - ".exe" or ".lnk" file, if menu item command is a file, 
                              // or default menu item icon, if command is not specified.
         icon = ShellMenuItemIcon.Default;
                              // Add this .NET application menu item to Windows Explorer
                              // shell context menu (allMenuItems.Add)
         newlyAddedMenuItem = allMenuItems.Add(name, command, icon);
                              // Make menu item appear in bold
         newlyAddedMenuItem.IsBold = true;
            
         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
         
         name = "Menu item with icon";
         // The returned item is not kept because no property is changed after adding it.
         command  = ShellMenuItemCommand.ToRunThisProgram("MenuItemWithIcon");
         icon     = ShellMenuItemIcon.Default;
         allMenuItems.Add(name, command, icon);
 
         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
 
         // Creating main sub menu boxes
         ShellMenuItem mainSubmenuBox1 = null;
         name    = "Menu item with submenu";
         // A null command makes this item a submenu box rather than a runnable entry. Main
         // therefore has no branch for it.
         command = null;
         icon    = ShellMenuItemIcon.Arrow3DBlue;
         mainSubmenuBox1 = allMenuItems.Add(name, command, icon);

         // Create menu items in to night submenu box 1
           name    = "Run Command #1";
           command = ShellMenuItemCommand.ToRunThisProgram("RunCommand1");
           icon    = ShellMenuItemIcon.CubeRainbow;
           // The parent is passed as the item reference in the last argument. fileAttributes is
           // left null, so no file-type filter applies.
           string fileAttributes = null;
           // Every ToRunThisProgram argument here must match the string tested in Main exactly. If
           // one side is renamed, the click falls through to the demo form.
           allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);
           name    = "Run Command #2";
           command = ShellMenuItemCommand.ToRunThisProgram("RunCommand2");
           icon    = ShellMenuItemIcon.CubeBlueDecorated;
           fileAttributes = null;
           allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);
           name    = "Run Command #3";
           command = ShellMenuItemCommand.ToRunThisProgram("RunCommand3");
           icon    = ShellMenuItemIcon.CubeBlueBorder;
           fileAttributes = null;
           allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);
 
         // Creating sub menu box 1
         ShellMenuItem subSubmenuBox1 = null;
         // This nested box has the same name as its parent. It is kept apart by the parent
         // reference mainSubmenuBox1, not by its name.
         name = "Menu item with submenu";
         command  = null;
         fileAttributes = null;
         icon = ShellMenuItemIcon.Arrow3DBlue;
         // The returned reference is kept so the next three items land one level deeper, inside
         // this box.
         subSubmenuBox1 = allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);

         // Creating menu items in to night submenu box 1
         name = "Run Command #4";
         command  = ShellMenuItemCommand.ToRunThisProgram("RunCommand4");
         icon = ShellMenuItemIcon.AppleBlue;
         fileAttributes = null;
         allMenuItems.Add(name, command, icon, fileAttributes, subSubmenuBox1);
 
         // Run Command #4 to #6 share one icon. Only the argument string tells them apart in Main.
         name = "Run Command #5";
         command  = ShellMenuItemCommand.ToRunThisProgram("RunCommand5");
         icon = ShellMenuItemIcon.AppleBlue;
         fileAttributes = null;
         allMenuItems.Add(name, command, icon, fileAttributes, subSubmenuBox1);
 
         name = "Run Command #6";
         command  = ShellMenuItemCommand.ToRunThisProgram("RunCommand6");
         icon = ShellMenuItemIcon.AppleBlue;
         fileAttributes = null;
         allMenuItems.Add(name, command, icon, fileAttributes, subSubmenuBox1);

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         // Add '------------' separator to shell context menu

         allMenuItems.AddSeparator();
 
         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         
         // Add one menu item with substitution parameters
         // Insert substitution parameter '__SelectedFilesParentDirectory__' in to commandfile's name.
         // '__SelectedFilesParentDirectory__' parameter will show Windows name
         // of parent directory of first selected file or folder.

         // Menu item name
         name    = "DEMO : Add to \"__SelectedFilesParentDirectory__.zip\"";
         // Set menu item command to run
         command = ShellMenuItemCommand.ToRunThisProgram("AddFileToZipArchive");
         // Set menu item command file icon
         icon    = ShellMenuItemIcon.Archive;
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         allMenuItems.Add(name, command, icon);
 
         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
 
         // Insert substitution parameter '__SelectedFileName__'
         // '__SelectedFileName__' parameter will show Windows name first
         // selected file or folder under right-mouse click.

         // Menu item name
         name    = "DEMO : Add to \"__SelectedFileName__.zip\" and e-mail";
         // Set menu item command to run
         command = ShellMenuItemCommand.ToRunThisProgram("AddFileToZipArchiveAndEmail");
         // Set menu item command file icon
         icon    = ShellMenuItemIcon.Archive;
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         allMenuItems.Add(name, command, icon);

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         
         // Insert substitution parameter '__SelectedFilesCount__'
         // '__SelectedFilesCount__' parameter will show count of selected 
         // files or folders in Windows Explorer that user selected with mouse.

         // Menu item name
         name    = "DEMO : Add __SelectedFilesCount__ selected files to archive and backup";
         // Set menu item command to run
         command = ShellMenuItemCommand.ToRunThisProgram("AddFileToZipArchiveAndBackup");
         // Set menu item command file icon
         icon    = ShellMenuItemIcon.Archive;
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         allMenuItems.Add(name, command, icon);

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

         // Creating main sub menu boxes
         mainSubmenuBox1 = null;
         // Reusing mainSubmenuBox1 only repoints the variable. The first submenu box stays in
         // allMenuItems, and the following three items go under "Checked menu items".
         name    = "Checked menu items";
         command = null;
         icon    = ShellMenuItemIcon.Arrow3DBlue;
         mainSubmenuBox1 = allMenuItems.Add(name, command, icon);

         // Creating menu items in to night submenu box 1
           name    = "Standard";
           // The tick icons are only pictures. No checked state is read, stored or toggled
           // anywhere in this program.
           command = ShellMenuItemCommand.ToRunThisProgram("CheckedMenuItemStandard");
           icon    = ShellMenuItemIcon.TickStandardBlack;
           fileAttributes  = null;
           allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);
           
           name    = "3D Green";
           command = ShellMenuItemCommand.ToRunThisProgram("CheckedMenuItem3DGreen");
           icon    = ShellMenuItemIcon.Tick3DGreen;
           fileAttributes  = null;
           allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);
           
           name    = "Round Green";
           command = ShellMenuItemCommand.ToRunThisProgram("CheckedMenuItemRoundGreen");
           icon    = ShellMenuItemIcon.TickRoundGreen;
           fileAttributes  = null;
           allMenuItems.Add(name, command, icon, fileAttributes, mainSubmenuBox1);

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         // Add '------------' separator to shell context menu

         allMenuItems.AddSeparator();

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
 
         // Add default Cut, Copy, Paste, and other menu items
         allMenuItems.AddStandardItems();

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         // Add '------------' separator to shell context menu

         allMenuItems.AddSeparator();

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

         // Menu item name
         name    = "Menu item without icon";
         // Set menu item command to run
         command = ShellMenuItemCommand.ToRunThisProgram("MenuItemWithoutIcon");
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         allMenuItems.Add(name, command);

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

         // Menu item name
         name    = "Disabled menu item";
         // Set menu item command to run
         command = null;
         // Set menu item command file icon by default file icon
         icon    = ShellMenuItemIcon.Default;
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         newlyAddedMenuItem = allMenuItems.Add(name, command, icon);
         // Make menu item disabled
         newlyAddedMenuItem.IsEnabled = false;
                
         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         // Add this menu item only when user will select Jpg, Gif and PNG files

         // Menu item name
         name    = "This menu item is shown only for JPG, GIF, PNG files";
         // Set menu item command to run
         command = ShellMenuItemCommand.ToRunThisProgram("ThisMenuItemIsShownOnlyForJpgGifPngFiles");
         // Set menu item command file icon by default file icon
         icon    = ShellMenuItemIcon.Default;
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         // The fourth optional parameter is a list of file extensions for that
         // this menu item will be included in to Windows Explorer
         // shell context menu when user will select any files which extensions
         // are included in this fourth optional parameter.
         newlyAddedMenuItem = allMenuItems.Add(name, command, icon, "Jpg, Gif, Png");

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
         // Add this menu item only when user will select any directories or folders in Windows Explorer

         // Menu item name
         name    = "This menu item is shown for Any Directory";
         // Set menu item command to run
         command = ShellMenuItemCommand.ToRunThisProgram("ThisMenuItemIsShownOnlyForDirectoriesNotFiles");
         // Set menu item command file icon by default file icon
         icon    = ShellMenuItemIcon.Default;
         // Add this .NET application menu item to Windows Explorer
         // shell context menu (ShellMenu.ShellMenuItem add)
         // The fourth optional parameter is a list of file extensions for that
         // this menu item will be included in to Windows Explorer
         // shell context menu when user will select any files which extensions
         // are included in this fourth optional parameter.
         newlyAddedMenuItem = allMenuItems.Add(name, command, icon, "Directory");

         // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
 
         // Save and activate new Windows Explorer shell context menu items
         allMenuItems.SaveChanges();
      }


      /// <summary>
      /// Convert string array to formatted string
      /// </summary>
      /// <param name="_arrayToConvert">
      /// Array of strings to convert in to text
      /// </param>
      /// <returns>
      /// Formatted text
      /// </returns>
      public static string ArrayToString(IEnumerable _arrayToConvert)
      {
         // Every element is followed by ", ", including the last. For {"C:\a.txt", "D:\b"} the
         // result is "C:\a.txt, D:\b, ". An empty sequence gives "". A null element throws
         // NullReferenceException from ToString.
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         foreach (object arrayElement in _arrayToConvert)
         {
            sb.Append(arrayElement.ToString());
            sb.Append(", ");
         }
         return sb.ToString();
      }

      #endregion 


      #region ● ● H  A  N  D  L  E  R  S ● ●

      /// <summary>
      /// Adds the menu items when the program is started for the first time.
      /// </summary>
      private void ShellMenuDemo_Load(object sender, System.EventArgs e)
      {
         // Check for first application start
         if (ShellMenu.ProgramIsStartedAtTheFirstTime)
         {
            // Add this application items to shell context menu
            AddThisApplicationItemsToShellMenu();
         }
      }

      /// <summary>
      /// Clicking Install more than once does not pile up items, because
      /// AddThisApplicationItemsToShellMenu clears all items before adding them again.
      /// </summary>
      private void button_Install_Click(object sender, System.EventArgs e)
      {
         // The success message is shown without a check. Any exception from the menu calls leaves
         // this handler before the message box.
         AddThisApplicationItemsToShellMenu();
         MessageBox.Show("Congratulations!" +Environment.NewLine + Environment.NewLine +
                         "This Demo application menu items were successfully installed."+Environment.NewLine + Environment.NewLine + 
                         "Now will be opened folder with your documents and you will be"+Environment.NewLine + 
                         "able to right-click on any file or folder in it to view "+Environment.NewLine + 
                         "updated Windows Explorer shell context menu.", 
                         "Menu items were installed Successfully");

         // Failing to open the folder is ignored on purpose. The menu change has already been
         // saved and reported by this point.
         try
         {
            // Get and activate my documents path
            string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Process myProcess = new Process();
            // Starting a folder path relies on UseShellExecute, which defaults to true in .NET
            // Framework. The folder then opens in Windows Explorer.
            myProcess.StartInfo.FileName               = myDocuments;
            // Redirection would require UseShellExecute to be false, and a folder cannot be
            // started that way.
            myProcess.StartInfo.RedirectStandardOutput = false;
            myProcess.Start();
         }
         catch {}
      }  

      /// <summary>
      /// This removes every item in ShellMenu.AllMenuItems, not just the ones this demo added.
      /// </summary>
      private void button_Uninstall_Click(object sender, System.EventArgs e)
      {
         // Delete all menu items
         ShellMenu.AllMenuItems.Clear();
         // Like the install path, the emptied list takes effect through SaveChanges.
         ShellMenu.AllMenuItems.SaveChanges();
         
         MessageBox.Show("This Demo application menu items were successfully uninstalled." + Environment.NewLine + Environment.NewLine + 
                         "Now will be opened folder with your documents and you will be"+Environment.NewLine + 
                         "able to right-click on any file or folder in it to view "+Environment.NewLine + 
                         "updated Windows Explorer shell context menu.", 
                         "Menu items were uninstalled Successfully");

         // As with Install, an error while opening the documents folder is swallowed after the
         // message is shown.
         try
         {
            // Get and activate my documents path
            string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Process myProcess = new Process();
            myProcess.StartInfo.FileName               = myDocuments;
            myProcess.StartInfo.RedirectStandardOutput = false;
            myProcess.Start();
         }
         catch {}
      }
           
       #endregion      


      #region ● ● O T H E R   M E T H O D S ● ●

      /// <summary>
      /// Cleanup used resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // InitializeComponent never assigns components, so it stays null here and the check keeps
         // Dispose from throwing.
         if(disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }


      #region ● ● C O M P O N E N T   D E S I G N E R   C O D E ● ●

      /// <summary>
      /// Initializes visual components.
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellMenuDemo));
         this.groupBox4 = new System.Windows.Forms.GroupBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this.button_Uninstall = new System.Windows.Forms.Button();
         this.label9 = new System.Windows.Forms.Label();
         this.button_Install = new System.Windows.Forms.Button();
         this.groupBox4.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox4
         // 
         this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBox4.Controls.Add(this.label1);
         this.groupBox4.Controls.Add(this.label10);
         this.groupBox4.Controls.Add(this.button_Uninstall);
         this.groupBox4.Controls.Add(this.label9);
         this.groupBox4.Controls.Add(this.button_Install);
         this.groupBox4.Location = new System.Drawing.Point(13, 14);
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.Size = new System.Drawing.Size(416, 155);
         this.groupBox4.TabIndex = 2;
         this.groupBox4.TabStop = false;
         this.groupBox4.Text = "About This Demo";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(24, 20);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(353, 39);
         this.label1.TabIndex = 5;
         this.label1.Text = resources.GetString("label1.Text");
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(117, 118);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(238, 13);
         this.label10.TabIndex = 4;
         this.label10.Text = " - Uninstall this demo application shell menu items";
         // 
         // button_Uninstall
         // 
         this.button_Uninstall.Location = new System.Drawing.Point(36, 113);
         this.button_Uninstall.Name = "button_Uninstall";
         this.button_Uninstall.Size = new System.Drawing.Size(75, 23);
         this.button_Uninstall.TabIndex = 1;
         this.button_Uninstall.Text = "Uninstall";
         this.button_Uninstall.UseVisualStyleBackColor = true;
         this.button_Uninstall.Click += new System.EventHandler(this.button_Uninstall_Click);
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(117, 86);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(225, 13);
         this.label9.TabIndex = 3;
         this.label9.Text = " - Install this demo application shell menu items";
         // 
         // button_Install
         // 
         this.button_Install.Location = new System.Drawing.Point(36, 81);
         this.button_Install.Name = "button_Install";
         this.button_Install.Size = new System.Drawing.Size(75, 23);
         this.button_Install.TabIndex = 0;
         this.button_Install.Text = "Install";
         this.button_Install.UseVisualStyleBackColor = true;
         this.button_Install.Click += new System.EventHandler(this.button_Install_Click);
         // 
         // ShellMenuDemo
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(441, 181);
         this.Controls.Add(this.groupBox4);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "ShellMenuDemo";
         this.Text = "Windows Explorer Context Menu Platinum - DEMO";
         this.Load += new System.EventHandler(this.ShellMenuDemo_Load);
         this.groupBox4.ResumeLayout(false);
         this.groupBox4.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      #endregion
   }
}
