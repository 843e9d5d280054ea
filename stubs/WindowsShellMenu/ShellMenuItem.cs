// Stand-in for the outside WindowsShellMenu component (see README.md): one shell menu entry and
// how it is kept in the registry. Names are saved as given; the shell fills in placeholders.
using System;
using System.Collections.Generic;
using Microsoft.Win32;


namespace WindowsShellMenu
{
   /// <summary>
   /// One shell menu entry: a command, a submenu box (null command), a separator or the
   /// shell's standard items.
   /// </summary>
   public class ShellMenuItem
   {
      internal const string ItemKind = "Item";
      internal const string SeparatorKind = "Separator";
      internal const string StandardItemsKind = "StandardItems";

      readonly string kind;
      readonly string name;
      readonly string commandLine;
      readonly string icon;
      readonly string fileTypes;
      internal readonly List<ShellMenuItem> Children = new List<ShellMenuItem>();

      internal ShellMenuItem(string kind, string name, ShellMenuItemCommand command, string icon, string fileTypes)
      {
         this.kind        = kind;
         this.name        = name;
         this.commandLine = command == null ? null : command.CommandLine;
         this.icon        = icon;
         this.fileTypes   = fileTypes;
         IsEnabled = true;
      }

      public bool IsBold { get; set; }
      public bool IsEnabled { get; set; }

      /// <summary>
      /// Writes the entries under parentKey as subkeys 000, 001, ... in order, each with its
      /// values and its own entries beneath it.
      /// </summary>
      internal static void Save(RegistryKey parentKey, List<ShellMenuItem> entries)
      {
         for (int i = 0; i < entries.Count; i++)
         {
            ShellMenuItem entry = entries[i];
            using (RegistryKey entryKey = parentKey.CreateSubKey(i.ToString("D3")))
            {
               entryKey.SetValue("Kind", entry.kind);
               SetValueIfAny(entryKey, "Name", entry.name);
               SetValueIfAny(entryKey, "Command", entry.commandLine);
               SetValueIfAny(entryKey, "Icon", entry.icon);
               SetValueIfAny(entryKey, "FileTypes", entry.fileTypes);
               entryKey.SetValue("IsBold", entry.IsBold ? 1 : 0);
               entryKey.SetValue("IsEnabled", entry.IsEnabled ? 1 : 0);
               Save(entryKey, entry.Children);
            }
         }
      }

      /// <summary>
      /// Reads back the entries that Save wrote under parentKey.
      /// </summary>
      internal static List<ShellMenuItem> Load(RegistryKey parentKey)
      {
         List<ShellMenuItem> entries = new List<ShellMenuItem>();
         string[] entryNames = parentKey.GetSubKeyNames();
         Array.Sort(entryNames, StringComparer.Ordinal);
         foreach (string entryName in entryNames)
         {
            using (RegistryKey entryKey = parentKey.OpenSubKey(entryName))
            {
               string commandLine = (string)entryKey.GetValue("Command");
               ShellMenuItem entry = new ShellMenuItem((string)entryKey.GetValue("Kind"),
                                                       (string)entryKey.GetValue("Name"),
                                                       commandLine == null ? null : ShellMenuItemCommand.ToRunSpecifiedCommand(commandLine),
                                                       (string)entryKey.GetValue("Icon"),
                                                       (string)entryKey.GetValue("FileTypes"));
               entry.IsBold    = (int)entryKey.GetValue("IsBold") != 0;
               entry.IsEnabled = (int)entryKey.GetValue("IsEnabled") != 0;
               entry.Children.AddRange(Load(entryKey));
               entries.Add(entry);
            }
         }
         return entries;
      }

      static void SetValueIfAny(RegistryKey key, string valueName, string value)
      {
         if (value != null)
         {
            key.SetValue(valueName, value);
         }
      }
   }
}
