/*
 * Shows the license status, opens the user guide found beside the executable, offers the support
 * mail address and opens the data folder. The status is set once in the constructor and then every
 * 30 seconds until the window closes. Shell calls catch their failures and report them in a
 * message box or the status line.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Threading;

namespace GameExplorerLite;

/// <summary>
/// Hilfe, Anleitung und Registrierung.
/// </summary>
public partial class HelpWindow : Window
{
    private const string ContactMail = "support@mail.example";

    /// <summary>Dateiname der Anleitung, die neben der EXE liegt.</summary>
    private const string GuideFile = "Benutzerhandbuch.pdf";

    // Solange das Fenster offen ist, wird die Anzeige der Restzeit laufend aktualisiert.
    private readonly DispatcherTimer _licenseTimer = new() { Interval = TimeSpan.FromSeconds(30) };

    public HelpWindow()
    {
        InitializeComponent();
        RefreshLicense();

        // Each tick goes through StatusText, which for an unregistered copy runs UpdateTrial and
        // so rewrites the stored trial records.
        _licenseTimer.Tick += (_, _) => RefreshLicense();
        _licenseTimer.Start();
        // Stop the timer on close so it no longer refreshes a window that is gone.
        Closed += (_, _) => _licenseTimer.Stop();
    }

    private void RefreshLicense()
    {
        LicenseState.Text = License.StatusText();
        // Der Seriencode-Knopf verschwindet, sobald das Programm freigeschaltet ist.
        EnterCodeButton.Visibility = License.IsActivated() ? Visibility.Collapsed : Visibility.Visible;
    }

    private void EnterCode_Click(object sender, RoutedEventArgs e)
    {
        new LicenseWindow { Owner = this }.ShowDialog();
        // The dialog result is ignored; refreshing after a cancel simply shows the unchanged
        // status.
        RefreshLicense(); // Nach erfolgreicher Eingabe neue Statusmeldung anzeigen.
        (Owner as MainWindow)?.RefreshTitle();
    }

    /// <summary>
    /// Sucht die Anleitung neben der Programmdatei – so funktioniert es als EXE,
    /// aus Visual Studio heraus und auch nach dem Umbenennen des Ordners.
    /// </summary>
    private static string? FindGuide()
    {
        // The process path comes first and AppContext.BaseDirectory is the fallback; the first
        // folder that really contains the guide wins.
        foreach (var folder in new[] { Path.GetDirectoryName(Environment.ProcessPath), AppContext.BaseDirectory })
        {
            // GetDirectoryName returns null when ProcessPath is null, so such entries are skipped.
            if (string.IsNullOrEmpty(folder)) continue;
            var path = Path.Combine(folder, GuideFile);
            if (File.Exists(path)) return path;
        }
        return null;
    }

    private void OpenGuide_Click(object sender, RoutedEventArgs e)
    {
        var guide = FindGuide();
        if (guide is null)
        {
            MessageBox.Show(
                Loc.F("Die Anleitung ({0}) wurde im Programmordner nicht gefunden.\n\n" +
                       "Bitte installiere das Programm neu oder schreibe an {1}.", GuideFile, ContactMail),
                Loc.T("Anleitung"), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }

        try
        {
            // UseShellExecute lets Windows open the PDF with its associated viewer; without it
            // Process.Start would try to run the PDF as a program.
            Process.Start(new ProcessStartInfo(guide) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            MessageBox.Show(Loc.T("Die Anleitung konnte nicht geöffnet werden:\n") + ex.Message
                            + Loc.T("\n\nTipp: Du brauchst ein Programm, das PDF-Dateien öffnet (z. B. Microsoft Edge)."),
                Loc.T("Anleitung"), MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    private void Mail_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The subject is percent-escaped, so its spaces become %20 in the mailto link.
            Process.Start(new ProcessStartInfo(
                $"mailto:{ContactMail}?subject={Uri.EscapeDataString("Programm Manager - Hilfe")}")
            { UseShellExecute = true });
        }
        catch
        {
            // Without a mail handler the shell call throws, and the hint goes to the status line
            // instead of a message box.
            StatusText.Text = Loc.T("Es ist kein E-Mail-Programm eingerichtet. Kopiere die Adresse und schreibe in deinem Postfach.");
        }
    }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            Clipboard.SetText(ContactMail);
            StatusText.Text = Loc.T("E-Mail-Adresse kopiert.");
        }
        catch
        {
            StatusText.Text = Loc.T("Kopieren nicht möglich. Markiere die Adresse und kopiere sie mit Strg + C.");
        }
    }

    private void OpenData_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The folder may not exist yet; CreateDirectory does nothing when it already exists,
            // and the shell needs an existing folder to open.
            Directory.CreateDirectory(App.DataDir);
            Process.Start(new ProcessStartInfo(App.DataDir) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Loc.T("Datenordner"), MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
