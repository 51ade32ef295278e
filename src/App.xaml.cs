using System;
using System.IO;
using System.Windows;

namespace GameExplorerLite
{
    /// <summary>
    /// Start: Sprache laden, Lizenz oder Testzeit prüfen, dann das Hauptfenster öffnen.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>Datenordner: license.dat, trial.dat, settings.json, Programmliste und Bilder.</summary>
        public static readonly string DataDir =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ProgrammManager");

        /// <summary>Kein Fenster zeichnet ein Hintergrundbild, daher leer.</summary>
        public const string DefaultBackgroundImage = "";

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Until the main window exists, closing a dialog must not end the program.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            Loc.Apply(Loc.LoadSaved());

            if (!License.IsActivated())
            {
                // null = trial over or tampered: only a valid serial code goes on.
                if (License.UpdateTrial() is null && new LicenseWindow { Expired = true }.ShowDialog() != true)
                {
                    Shutdown();
                    return;
                }
                if (License.TrialJustStarted)
                    MessageBox.Show(Loc.F("Willkommen! Du kannst Programm Manager {0} Tage lang voll testen.\n\n" +
                                          "Den Seriencode gibst du später im Menü Hilfe ein.", License.TrialDays),
                        Loc.T("Willkommen!"), MessageBoxButton.OK, MessageBoxImage.Information);
            }

            var main = new MainWindow();
            MainWindow = main;
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            main.Show();
        }
    }

    /// <summary>
    /// Category names are stored in German and used as keys. Only the displayed text passes through
    /// this converter, so saved data stays the same when the language changes.
    /// </summary>
    public class CategoryNameConverter : System.Windows.Data.IValueConverter
    {
        // Übersetzt Rubrik-Namen für die Anzeige über Loc.
        // Die Daten bleiben immer deutsch (Rubrik-Schlüssel).
        public object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
            => Loc.T(value as string ?? "");
        /// <summary>
        /// This converter is for one-way display only. A two-way binding that writes back through
        /// it would throw here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
            => throw new NotSupportedException();
    }
}
