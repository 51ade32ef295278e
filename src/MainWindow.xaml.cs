/*
 * Loads the program list and the settings from JSON files in App.DataDir and shows the programs
 * grouped by category, in the saved category order, limited to the visible categories. Every
 * change to the list goes through SaveGames, which writes games.json and then rebuilds the grouped
 * view. Double-clicking an entry starts it and records the start count and the last start. If a
 * process object comes back, the run time is added when that process exits. Scanning adds the
 * chosen programs with their icons stored as PNG files, and changing the language saves the
 * setting and redraws the title, the category box and the list.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace GameExplorerLite;

/// <summary>
/// Hauptfenster: die Programmliste nach Rubriken, Start, Suche, Hilfe und Sprache.
/// </summary>
public partial class MainWindow : Window
{
    /// <summary>
    /// Field initializers run before the constructor, so both files are already loaded when the
    /// constructor runs.
    /// </summary>
    private readonly List<GameItem> _games = Load<List<GameItem>>("games.json");
    private readonly AppSettings _settings = Load<AppSettings>("settings.json");

    public MainWindow()
    {
        // The saved custom categories are put in place before anything below reads Rubriken.All.
        Rubriken.Custom = _settings.CustomCategories;
        InitializeComponent();
        CategoryBox.ItemsSource = Rubriken.All;
        // An unknown saved value selects "Automatisch", as Loc.Resolve treats it the same way.
        LanguageBox.SelectedItem = LanguageBox.Items.Cast<ComboBoxItem>()
            .FirstOrDefault(i => (string)i.Tag == _settings.Language) ?? LanguageBox.Items[0];
        RefreshTitle();
        ShowList();
    }

    /// <summary>
    /// The title carries the translated trial note only while License.IsActivated() returns false.
    /// </summary>
    public void RefreshTitle() =>
        Title = License.IsActivated() ? "Programm Manager" : "Programm Manager – " + Loc.T("Testversion");

    /// <summary>Liest eine JSON-Datei aus dem Datenordner; fehlt sie oder ist sie defekt, gilt der Standard.</summary>
    private static T Load<T>(string file) where T : new()
    {
        // A missing file or broken JSON lands in the catch and yields new T(). A file holding only
        // the literal null deserializes to null and also becomes new T().
        try { return JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(App.DataDir, file))) ?? new T(); }
        catch { return new T(); }
    }

    /// <summary>
    /// Errors are reported in a message box and not rethrown, so SaveGames still rebuilds the list
    /// after a failed write.
    /// </summary>
    private static void Save(string file, object data)
    {
        try
        {
            Directory.CreateDirectory(App.DataDir);
            File.WriteAllText(Path.Combine(App.DataDir, file),
                JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
        }
        catch (Exception ex)
        {
            MessageBox.Show(Loc.T("Speichern fehlgeschlagen: ") + ex.Message);
        }
    }

    /// <summary>Eine leere oder unbekannte Rubrik zählt als „Ohne Rubrik“.</summary>
    private static string GroupOf(GameItem game) =>
        Rubriken.All.Contains(game.Category) ? game.Category : Rubriken.None;

    private sealed class CategoryGroup : GroupDescription
    {
        /// <summary>
        /// This uses the same GroupOf as the filter in ShowList, so the group headers match the
        /// categories that are shown.
        /// </summary>
        public override object GroupNameFromItem(object item, int level, CultureInfo culture) => GroupOf((GameItem)item);
    }

    /// <summary>Zeigt die sichtbaren Rubriken in der gespeicherten Reihenfolge.</summary>
    private void ShowList()
    {
        // The result is the saved category order with the hidden categories removed.
        var order = _settings.OrderedCategories().Where(_settings.VisibleCategories.Contains).ToList();
        // The groups appear in the order of their first item, so sorting the items orders the groups.
        var view = new ListCollectionView(_games.Where(g => order.Contains(GroupOf(g)))
            .OrderBy(g => order.IndexOf(GroupOf(g))).ToList());
        view.GroupDescriptions.Add(new CategoryGroup());
        GameList.ItemsSource = view;
        // The hint depends on the total count, not on the view, so it stays hidden when hidden
        // categories filter out every entry.
        EmptyHint.Visibility = _games.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private void SaveGames()
    {
        Save("games.json", _games);
        ShowList();
    }

    private void GameList_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
        CategoryBox.SelectedItem = GameList.SelectedItem is GameItem game ? GroupOf(game) : null;

    private void Category_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (GameList.SelectedItem is not GameItem game || CategoryBox.SelectedItem is not string category
            || GroupOf(game) == category) return;
        game.Category = category;
        // SaveGames replaces ItemsSource, which clears the selection. That clears also raises the
        // two selection handlers, and both return without saving.
        SaveGames();
        // The entry is selected again only if its new category is visible, because otherwise it is
        // not in the rebuilt view.
        GameList.SelectedItem = game;
    }

    private void GameList_DoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (GameList.SelectedItem is not GameItem game) return;
        if (!File.Exists(game.Path))
        {
            MessageBox.Show(Loc.T("Die Programmdatei wurde nicht gefunden."), Loc.T("Startfehler"),
                MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        Process? process;
        try
        {
            // The working directory is the program's own folder. With shell execution
            // Process.Start can return null when no new process was started.
            process = Process.Start(new ProcessStartInfo(game.Path)
            { UseShellExecute = true, WorkingDirectory = Path.GetDirectoryName(game.Path) ?? "" });
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Loc.T("Startfehler"), MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        var started = DateTime.Now;
        // The start count and the last start are saved even when no process object came back.
        game.PlayCount++;
        game.LastPlayed = started;
        SaveGames();
        // Without a process there is nothing to watch, so no run time is recorded.
        if (process is null) return;
        // Exited comes on a worker thread; the list is changed on the UI thread.
        process.EnableRaisingEvents = true;
        process.Exited += (_, _) => Dispatcher.BeginInvoke(() =>
        {
            // The closure holds the same GameItem that stays in _games, so the update survives
            // later rebuilds of the view. The cast drops fractional seconds.
            game.PlaySeconds += (long)(DateTime.Now - started).TotalSeconds;
            SaveGames();
        });
    }

    private void Scan_Click(object sender, RoutedEventArgs e)
    {
        // ScanWindow gets the paths already in the list, compared without regard to case.
        var scan = new ScanWindow(new HashSet<string>(_games.Select(g => g.Path), StringComparer.OrdinalIgnoreCase))
        { Owner = this };
        if (scan.ShowDialog() != true) return;

        var imageDir = Path.Combine(App.DataDir, "images");
        foreach (var item in scan.Chosen)
        {
            var game = new GameItem { Name = item.Name, Path = item.Path, Category = Rubriken.None };
            var icon = IconService.GetIcon(item.Path);
            if (icon is not null)
            {
                try
                {
                    Directory.CreateDirectory(imageDir);
                    // A new GUID name for each icon keeps image files from overwriting each other.
                    var image = Path.Combine(imageDir, Guid.NewGuid().ToString("N") + ".png");
                    var png = new PngBitmapEncoder();
                    png.Frames.Add(BitmapFrame.Create(icon));
                    using (var file = File.Create(image)) png.Save(file);
                    game.Image = image;
                }
                catch { /* ohne Bild aufnehmen */ }
            }
            _games.Add(game);
        }
        // The list is saved once for the whole batch.
        SaveGames();
    }

    private void Help_Click(object sender, RoutedEventArgs e) => new HelpWindow { Owner = this }.ShowDialog();

    private void Language_Changed(object sender, SelectionChangedEventArgs e)
    {
        // The equality check keeps the initial selection made in the constructor from saving again
        // when it matches the stored value.
        if (LanguageBox.SelectedItem is not ComboBoxItem { Tag: string language } || language == _settings.Language) return;
        _settings.Language = language;
        Save("settings.json", _settings);
        Loc.Apply(language);
        RefreshTitle();
        // Refresh re-renders the existing category entries after Loc.Apply.
        CategoryBox.Items.Refresh();
        ShowList();
    }
}
