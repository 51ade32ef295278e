/*
 * Dialog that runs a scan off the UI thread and shows only programs whose path is not already in
 * the set it was given. The user adjusts the checks, and Add stores the checked items in Chosen
 * and closes with DialogResult true, which is when the caller should read Chosen. Each new scan
 * replaces the previous list along with any check changes made to it.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GameExplorerLite
{
    public partial class ScanWindow : Window
    {
        /// <summary>
        /// Held by reference from the caller, so matching uses that set's own comparer.
        /// </summary>
        private readonly HashSet<string> existing;
        private List<ScanItem> items = new List<ScanItem>();

        /// <summary>Was am Ende angehakt war.</summary>
        public List<ScanItem> Chosen { get; private set; } = new List<ScanItem>();

        public ScanWindow(HashSet<string> existingPaths)
        {
            InitializeComponent();
            existing = existingPaths;
        }

        private async void Installed_Click(object sender, RoutedEventArgs e)
        {
            StatusText.Text = Loc.T("Installierte Programme werden gesucht …");
            try
            {
                // Runs the registry scan on a worker thread to keep the window responsive. Await
                // returns to the UI thread, so ShowResults can update controls.
                var found = await System.Threading.Tasks.Task.Run(ScanService.FindInstalledPrograms);
                ShowResults(found, Loc.T("Es wurden keine (neuen) installierten Programme gefunden."));
            }
            catch (System.Exception ex) { StatusText.Text = Loc.T("Suche fehlgeschlagen: ") + ex.Message; }
        }

        private async void Folder_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFolderDialog { Title = Loc.T("Ordner mit Programmen auswählen") };
            // Cancelling the folder picker leaves the current results and status unchanged.
            if (dlg.ShowDialog(this) != true) return;
            StatusText.Text = Loc.T("Ordner wird durchsucht … (kann bei großen Ordnern etwas dauern)");
            try
            {
                string folder = dlg.FolderName;
                var found = await System.Threading.Tasks.Task.Run(() => ScanService.FindFolderGames(folder));
                ShowResults(found, Loc.T("In diesem Ordner wurden keine (neuen) Programme gefunden."));
            }
            catch (System.Exception ex) { StatusText.Text = Loc.T("Suche fehlgeschlagen: ") + ex.Message; }
        }

        private void ShowResults(List<ScanItem> found, string emptyMessage)
        {
            // nur was hinzukommt: Programme schon im Manager zählen nicht
            items = found.Where(i => !existing.Contains(i.Path)).OrderBy(i => i.Name, System.StringComparer.CurrentCultureIgnoreCase).ToList();
            ResultList.ItemsSource = items;
            StatusText.Text = items.Count == 0 ? emptyMessage
                : Loc.F("{0} neue(s) Programm(e) gefunden. Haken entfernen, was nicht dazu soll, dann „Hinzufügen“.", items.Count);
        }

        /// <summary>
        /// These loops update the list on screen only because ScanItem raises PropertyChanged for
        /// IsChecked.
        /// </summary>
        private void AllOn_Click(object sender, RoutedEventArgs e) { foreach (var i in items) i.IsChecked = true; }
        private void AllOff_Click(object sender, RoutedEventArgs e) { foreach (var i in items) i.IsChecked = false; }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            Chosen = items.Where(i => i.IsChecked).ToList();
            // With nothing checked the window stays open and Chosen is left empty.
            if (Chosen.Count == 0) { StatusText.Text = Loc.T("Es ist nichts ausgewählt."); return; }
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            DialogResult = true;
        }
    }
}
