/*
 * Finds programs to offer for adding, in two ways, and wraps each one as a checkable ScanItem.
 * FindInstalledPrograms reads the Windows Uninstall registry entries. FindFolderGames walks a
 * chosen folder's subfolders. Both end by picking an executable: FindStartFile tries an entry's
 * icon path and then its install folder, and BestExe picks the largest executable whose name
 * contains no junk word. SkipNames filters display titles and JunkWords filters executable file
 * names. Failures are caught per hive, per entry and per folder walk, so one unreadable spot does
 * not stop the scan.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GameExplorerLite
{
    /// <summary>
    /// PropertyChanged is raised only for IsChecked, so bound check boxes follow the select-all and
    /// select-none actions. The other properties are set once when an item is created.
    /// </summary>
    public class ScanItem : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        public string Name { get; set; } = "";
        public string Path { get; set; } = "";
        public string Source { get; set; } = ""; // „Windows“ oder „Ordner“
        public bool IsChecked
        {
            get => isChecked;
            set { isChecked = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsChecked))); }
        }

        /// <summary>
        /// Every found item starts checked.
        /// </summary>
        private bool isChecked = true;
    }

    public static class ScanService
    {
        /// <summary>Namensteile von EXE-Dateien, die wir als „kein Programm zum Starten“ erkennen.</summary>
        private static readonly string[] JunkWords = { "unins", "setup", "crash", "redist", "dxsetup",
            "dotnet", "directx", "installer", "updater", "helper", "report", "dxwebsetup", "oalinst",
            "physx", "vc_redist", "vcredist", "easyanticheat" };

        /// <summary>Systemtitel, die wir schlicht nicht als Programm anbieten.</summary>
        private static readonly string[] SkipNames = { "Update for", "Security Update", "Hotfix", "Microsoft Visual C++",
            "Microsoft .NET", "Windows SDK", "Redistributable", "Runtime", "Driver Package", "Language Pack", "WebView2",
            "Windows Software Development Kit" };

        /// <summary>Findet auf diesem PC installierte Programme über das Windows-Verzeichnis.</summary>
        public static List<ScanItem> FindInstalledPrograms()
        {
            // Keyed by executable path, ignoring case, so an executable reported by several
            // entries or registry views appears once. The first entry found wins, and the 64-bit
            // machine view is read first.
            var dict = new Dictionary<string, ScanItem>(StringComparer.OrdinalIgnoreCase);

            foreach (var hiveV in new[] {
                (hive: RegistryHive.LocalMachine, view: RegistryView.Registry64),
                (hive: RegistryHive.LocalMachine, view: RegistryView.Registry32),
                (hive: RegistryHive.CurrentUser,  view: RegistryView.Default)
            })
            {
                // A hive or view that cannot be opened is skipped, and the remaining ones are
                // still read.
                try
                {
                    using var baseKey = RegistryKey.OpenBaseKey(hiveV.hive, hiveV.view);
                    using var uninstall = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
                    if (uninstall == null) continue;
                    foreach (string sub in uninstall.GetSubKeyNames())
                    {
                        // An unreadable entry is skipped without ending the loop over the other
                        // entries.
                        try
                        {
                            using var key = uninstall.OpenSubKey(sub);
                            if (key == null) continue;
                            string? disp = key.GetValue("DisplayName") as string;
                            if (string.IsNullOrWhiteSpace(disp)) continue;
                            // Registry DWORD values come back as int, so only a SystemComponent
                            // flag stored as DWORD 1 hides an entry.
                            if (key.GetValue("SystemComponent") is int sc && sc == 1) continue;
                            if (key.GetValue("ParentKeyName") != null) continue; // Zusatzeintrag eines übergeordneten
                            // Case-insensitive substring test, so a title like "Microsoft .NET
                            // Runtime" is dropped.
                            if (SkipNames.Any(n => disp.Contains(n, StringComparison.OrdinalIgnoreCase))) continue;

                            string? file = FindStartFile(key);
                            if (file == null || dict.ContainsKey(file)) continue;
                            dict[file] = new ScanItem { Name = disp.Trim(), Path = file, Source = "Windows" };
                        }
                        catch { }
                    }
                }
                catch { }
            }

            return dict.Values.ToList();
        }

        /// <summary>Zieht die EXE aus diesem Eintrag: erst das Symbol, dann den Installationsort.</summary>
        private static string? FindStartFile(RegistryKey key)
        {
            // DisplayIcon may be quoted and may end in ",index". For example,
            // "\"C:\\App\\app.exe\",0" becomes C:\App\app.exe. A comma at position 0 is not
            // treated as an index separator.
            if (key.GetValue("DisplayIcon") is string icon && icon.Length > 0)
            {
                string s = icon.Trim().Trim('"');
                int comma = s.LastIndexOf(',');
                if (comma > 0) s = s.Substring(0, comma).Trim().Trim('"');
                // The icon path is used only if it is an existing, non-junk .exe. Otherwise the
                // method falls through to InstallLocation.
                if (s.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && File.Exists(s) && !IsJunk(s)) return s;
            }
            if (key.GetValue("InstallLocation") is string loc && loc.Length > 0)
            {
                loc = loc.Trim().Trim('"');
                // Install folders inside the Windows directory are never searched for executables.
                if (Directory.Exists(loc) && !loc.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                    StringComparison.OrdinalIgnoreCase))
                    return BestExe(loc);
            }
            return null;
        }

        private static bool IsJunk(string file)
        {
            // JunkWords are all lower case and the name is lowered first, so "Unins000" matches
            // "unins".
            string name = Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
            return JunkWords.Any(w => name.Contains(w));
        }

        /// <summary>Findet die in diesem Ordner (bis 3 Ebenen tief) liegenden Programme.</summary>
        public static List<ScanItem> FindFolderGames(string root)
        {
            var result = new List<ScanItem>();
            // Each immediate subfolder yields at most one item, named after the folder. Errors
            // from listing the root itself are not caught here and reach the caller.
            foreach (string dir in Directory.EnumerateDirectories(root))
            {
                string? exe = BestExe(dir);
                if (exe != null) result.Add(new ScanItem { Name = Path.GetFileName(dir), Path = exe, Source = "Ordner" });
            }
            // If no subfolder yielded an executable, including when there are no subfolders, the
            // root itself is treated as one program. The trailing backslash is trimmed so that
            // "D:\Games\" gives the name "Games".
            if (result.Count == 0)
            {
                string? exe = BestExe(root);
                if (exe != null) result.Add(new ScanItem { Name = Path.GetFileName(root.TrimEnd('\\')), Path = exe, Source = "Ordner" });
            }
            return result;
        }

        private static string? BestExe(string dir)
        {
            string? best = null;
            long bestSize = 0;
            int tried = 0;
            try
            {
                var opt = new EnumerationOptions { RecurseSubdirectories = true, MaxRecursionDepth = 3, IgnoreInaccessible = true };
                foreach (string f in Directory.EnumerateFiles(dir, "*.exe", opt))
                {
                    // The counter also counts junk names, so at most 300 executables are examined
                    // in total, whatever the number of matches.
                    if (++tried > 300) break; // kein Endlos-Suchen in riesigen Ordnern
                    string name = Path.GetFileNameWithoutExtension(f).ToLowerInvariant();
                    if (JunkWords.Any(w => name.Contains(w))) continue;
                    long size = new FileInfo(f).Length;
                    // The strict comparison keeps the earlier file on equal sizes, and zero-byte
                    // files are never chosen.
                    if (size > bestSize) { best = f; bestSize = size; }
                }
            }
            catch { }
            // Returns whatever was found before an exception or the 300 limit, or null if nothing
            // qualified.
            return best;
        }
    }
}
