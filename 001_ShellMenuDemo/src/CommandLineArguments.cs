namespace ShellMenuDemo
{
    /// <summary>
    /// Holds the command names the menu passes in for each demo entry. A value must stay identical
    /// to the name the menu sends, so changing a string breaks its entry, while renaming the
    /// constant does not.
    /// Command names that arrive on the command line when a shell menu entry is chosen. Each value
    /// must match, character for character, the name the entry was registered with, or the chosen
    /// entry will not be recognised.
    /// </summary>
    internal class CommandLineArguments
    {
        #region Constants

        // Regular menu items
        public const string Command_BoldMenuItem = "BoldMenuItem";
        public const string Command_MenuItemWithoutIcon = "MenuItemWithoutIcon";
        public const string Command_MenuItemWithIcon = "MenuItemWithIcon";

        // Menu items that each run different command
        public const string Command_MenuItemRunCommand1 = "RunCommand1";
        /// <summary>
        /// Being const, these strings are compiled into every caller, so changing one means
        /// rebuilding those callers.
        /// </summary>
        public const string Command_MenuItemRunCommand2 = "RunCommand2";
        public const string Command_MenuItemRunCommand3 = "RunCommand3";
        public const string Command_MenuItemRunCommand4 = "RunCommand4";
        public const string Command_MenuItemRunCommand5 = "RunCommand5";
        public const string Command_MenuItemRunCommand6 = "RunCommand6";

        // Menu items that run several commands
        public const string Command_AddFileToZipArchive = "AddFileToZipArchive";
        public const string Command_AddFileToZipArchiveAndEmail = "AddFileToZipArchiveAndEmail";
        public const string Command_AddFileToZipArchiveAndBackup = "AddFileToZipArchiveAndBackup";

        // Checked menu items
        public const string Command_CheckedMenuItemStandard = "CheckedMenuItemStandard";
        public const string Command_CheckedMenuItem3DGreen = "CheckedMenuItem3DGreen";
        public const string Command_CheckedMenuItemRoundGreen = "CheckedMenuItemRoundGreen";

        // Menu items that are hidden
        /// <summary>
        /// Extension filtering happens where the entry is registered; this name only identifies the
        /// command.
        /// </summary>
        public const string Command_ThisMenuItemIsShownOnlyForJpgGifPngFiles = "ThisMenuItemIsShownOnlyForJpgGifPngFiles";
        public const string Command_ThisMenuItemIsShownOnlyForDirectoriesNotFiles = "ThisMenuItemIsShownOnlyForDirectoriesNotFiles";

        #endregion
    }
}
