/*
 * Modal dialog that checks an entered serial code with License.IsValid, stores it with
 * License.Save and closes with DialogResult true. The caller sets Expired beforehand to switch the
 * intro text.
 */
using System.Windows;
using System.Windows.Controls;

namespace GameExplorerLite;

/// <summary>
/// Eingabe des Seriencodes zur Freischaltung.
/// </summary>
public partial class LicenseWindow : Window
{
    /// <summary>Ist die Testzeit abgelaufen? Dann wird der passende Hinweis gezeigt.</summary>
    public bool Expired { get; set; }

    public LicenseWindow()
    {
        InitializeComponent();
        // The texts are set on Loaded, not in the constructor, because Expired is assigned in an
        // object initializer only after the constructor has run.
        Loaded += (_, _) =>
        {
            if (Expired)
            {
                IntroText.Text = Loc.F("Die {0} Tage Testzeit sind abgelaufen. Bitte gib deinen Seriencode ein, " +
                                       "um Programm Manager weiter zu nutzen.", License.TrialDays);
            }
            else
            {
                IntroText.Text = Loc.T("Gib hier deinen Seriencode ein, um die Vollversion freizuschalten.");
                CancelButton.Content = Loc.T("Abbrechen");
            }
            CodeBox.Focus();
        };
    }

    private void CodeBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        ErrorText.Text = "";
    }

    private void Activate_Click(object sender, RoutedEventArgs e)
    {
        if (!License.IsValid(CodeBox.Text))
        {
            ErrorText.Text = Loc.T("Dieser Seriencode ist ungültig. Bitte prüfe die Eingabe.");
            // Selecting the whole text lets the next input replace the rejected code.
            CodeBox.SelectAll();
            CodeBox.Focus();
            return;
        }

        try
        {
            License.Save(CodeBox.Text);
        }
        catch (Exception ex)
        {
            ErrorText.Text = Loc.T("Der Code konnte nicht gespeichert werden: ") + ex.Message;
            return;
        }

        // Setting DialogResult closes the dialog and makes ShowDialog return true.
        DialogResult = true;
    }
}
