using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShellMenuDemo.Tests
{
   /// <summary>
   /// One user with a fresh HOME (so a registry of its own under Mono) who starts the built
   /// programs with mono, finds their windows with xdotool, reads message boxes through the
   /// clipboard (Ctrl+C) with xclip and reads back the menu entries the programs saved.
   /// </summary>
   sealed class UserSession : IDisposable
   {
      static readonly string OutputDirectory = Path.GetDirectoryName(new Uri(typeof(UserSession).Assembly.CodeBase).LocalPath);

      readonly string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      readonly List<Process> started = new List<Process>();

      public Process Start(string exe, params string[] arguments)
      {
         ProcessStartInfo startInfo = new ProcessStartInfo("mono", string.Join(" ", new[] { ExePath(exe) }.Concat(arguments).Select(a => "\"" + a + "\"")));
         startInfo.UseShellExecute = false;
         startInfo.EnvironmentVariables["HOME"] = home;
         Process process = Process.Start(startInfo);
         started.Add(process);
         return process;
      }

      public void Close()
      {
         foreach (Process process in started.Where(p => !p.HasExited))
         {
            process.Kill();
            process.WaitForExit();
         }
      }

      /// <summary>
      /// Waits for a window whose name matches the regular expression and returns its id.
      /// </summary>
      public string Window(string name)
      {
         for (int attempt = 0; attempt < 150; attempt++)
         {
            string ids = Run("xdotool", "search --onlyvisible --name \"" + name + "\"");
            if (ids.Length > 0)
            {
               return ids.Split('\n')[0];
            }
            Thread.Sleep(200);
         }
         throw new TimeoutException("No window " + name);
      }

      public void Click(string buttonText)
      {
         Run("xdotool", "mousemove --window " + Window("^" + buttonText + "$") + " 5 5 click 1");
      }

      /// <summary>
      /// The text that the message box with this caption copies on Ctrl+C.
      /// </summary>
      public string MessageText(string caption)
      {
         string window = Window("^" + caption + "$");
         for (int attempt = 0; attempt < 50; attempt++)
         {
            Run("xdotool", "key --window " + window + " ctrl+c");
            string text = Run("xclip", "-o -selection clipboard");
            if (text.Contains(caption))
            {
               return text.Replace("\r\n", "\n");
            }
            Thread.Sleep(200);
         }
         throw new TimeoutException("No text from " + caption);
      }

      /// <summary>
      /// One line for each entry saved for the program, in order, indented by its depth:
      /// Kind|Name|Icon|FileTypes|IsBold|IsEnabled|Command, the command without this exe's path.
      /// </summary>
      public List<string> SavedMenu(string exe)
      {
         List<string> lines = new List<string>();
         string programKey = Path.Combine(home, ".mono/registry/CurrentUser/software/windowsshellmenu", Path.GetFileNameWithoutExtension(exe).ToLowerInvariant());
         if (Directory.Exists(programKey))
         {
            AddEntries(programKey, "", "\"" + ExePath(exe) + "\" ", lines);
         }
         return lines;
      }

      public void Dispose()
      {
         Close();
         if (Directory.Exists(home))
         {
            Directory.Delete(home, true);
         }
      }

      static void AddEntries(string key, string indent, string exeInCommand, List<string> lines)
      {
         foreach (string entry in Directory.GetDirectories(key).OrderBy(d => d, StringComparer.Ordinal))
         {
            Dictionary<string, string> values = XDocument.Load(Path.Combine(entry, "values.xml")).Root.Elements("value")
               .ToDictionary(v => (string)v.Attribute("name"), v => v.Value);
            lines.Add(indent + string.Join("|", new[] { "Kind", "Name", "Icon", "FileTypes", "IsBold", "IsEnabled", "Command" }
               .Select(name => values.ContainsKey(name) ? values[name] : "")).Replace(exeInCommand, ""));
            AddEntries(entry, indent + "  ", exeInCommand, lines);
         }
      }

      static string ExePath(string exe)
      {
         return Path.Combine(OutputDirectory, exe);
      }

      static string Run(string program, string arguments)
      {
         ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments);
         startInfo.UseShellExecute = false;
         startInfo.RedirectStandardOutput = true;
         startInfo.RedirectStandardError = true;
         using (Process process = Process.Start(startInfo))
         {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output.Trim();
         }
      }
   }
}
