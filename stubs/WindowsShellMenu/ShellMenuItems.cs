// Stand-in for the outside WindowsShellMenu component (see README.md): the list of this
// program's shell menu entries, saved to the registry by SaveChanges.
using System.Collections.Generic;
using Microsoft.Win32;


namespace WindowsShellMenu
{
   /// <summary>
   /// This program's shell menu entries, in order, with their submenus.
   /// </summary>
   public class ShellMenuItems
   {
      readonly List<ShellMenuItem> entries;

      internal ShellMenuItems(List<ShellMenuItem> entries)
      {
         this.entries = entries;
      }

      /// <summary>
      /// Adds an entry without an icon.
      /// </summary>
      public ShellMenuItem Add(string name, ShellMenuItemCommand command)
      {
         return Add(new ShellMenuItem(ShellMenuItem.ItemKind, name, command, null, null), null);
      }

      public ShellMenuItem Add(string name, ShellMenuItemCommand command, ShellMenuItemIcon icon)
      {
         return Add(name, command, icon, null, null);
      }

      /// <summary>
      /// fileTypes, such as "Jpg, Gif, Png" or "Directory", limits where the entry is shown;
      /// null shows it for everything.
      /// </summary>
      public ShellMenuItem Add(string name, ShellMenuItemCommand command, ShellMenuItemIcon icon, string fileTypes)
      {
         return Add(name, command, icon, fileTypes, null);
      }

      /// <summary>
      /// A parent puts the entry beneath that submenu box; null puts it at the top level.
      /// </summary>
      public ShellMenuItem Add(string name, ShellMenuItemCommand command, ShellMenuItemIcon icon, string fileTypes, ShellMenuItem parent)
      {
         return Add(new ShellMenuItem(ShellMenuItem.ItemKind, name, command, icon.ToString(), fileTypes), parent);
      }

      public void AddSeparator()
      {
         Add(new ShellMenuItem(ShellMenuItem.SeparatorKind, null, null, null, null), null);
      }

      /// <summary>
      /// The place where the shell puts its own Cut, Copy, Paste and the like.
      /// </summary>
      public void AddStandardItems()
      {
         Add(new ShellMenuItem(ShellMenuItem.StandardItemsKind, null, null, null, null), null);
      }

      public void Clear()
      {
         entries.Clear();
      }

      /// <summary>
      /// Replaces what was saved before with the whole list.
      /// </summary>
      public void SaveChanges()
      {
         using (RegistryKey programKey = ShellMenu.OpenProgramKey())
         {
            foreach (string entryName in programKey.GetSubKeyNames())
            {
               programKey.DeleteSubKeyTree(entryName);
            }
            ShellMenuItem.Save(programKey, entries);
         }
      }

      ShellMenuItem Add(ShellMenuItem entry, ShellMenuItem parent)
      {
         (parent == null ? entries : parent.Children).Add(entry);
         return entry;
      }
   }
}
