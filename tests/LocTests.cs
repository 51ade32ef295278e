/*
 * Checks how Loc picks the UI language from the setting and the Windows UI culture, and how it
 * formats text.
 */
using System.Globalization;
using GameExplorerLite;
using Xunit;

public class LocTests
{
    [Theory]
    [InlineData("de", "fr-FR", "de")]
    [InlineData("en", "de-DE", "en")]
    [InlineData("", "de-DE", "de")]
    [InlineData(null, "fr-FR", "en")]
    [InlineData("DE", "fr-FR", "en")]
    [InlineData("fr", "de-DE", "de")]
    public void Resolve_keeps_de_and_en_and_else_follows_Windows(string? setting, string ui, string expected)
    {
        // The UI culture is process-wide here, so it is restored after the test.
        var saved = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo(ui);
            Assert.Equal(expected, Loc.Resolve(setting));
        }
        finally { CultureInfo.CurrentUICulture = saved; }
    }

    [Fact]
    public void F_formats_the_German_text() =>
        Assert.Equal("3 Tage", Loc.F("{0} Tage", 3));
}
