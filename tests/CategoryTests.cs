/*
 * Checks that OrderedCategories merges the saved order with the built-in and custom categories.
 */
using GameExplorerLite;
using Xunit;

public class CategoryTests
{
    [Fact]
    public void OrderedCategories_keeps_the_saved_order_and_appends_the_missing_ones()
    {
        // Rubriken.Custom is shared static state, so the test restores it even when the assertion
        // fails.
        var saved = Rubriken.Custom;
        try
        {
            Rubriken.Custom = new List<string> { "Spiele" };
            // The unknown "Gelöscht" and the second "Office" are dropped. Missing built-ins follow
            // in their own order, then the custom "Spiele", with "Ohne Rubrik" last.
            var settings = new AppSettings { CategoryOrder = { "Office", "Gelöscht", "Backup", "Office" } };
            Assert.Equal(new[]
            {
                "Office", "Backup", "Programme", "Server", "USV", "Netzwerk", "Sicherheit", "Entwicklung",
                "Multimedia", "System-Tools", "Brennsoftware", "Festplatten-Tools", "Spiele", "Ohne Rubrik"
            }, settings.OrderedCategories());
        }
        finally { Rubriken.Custom = saved; }
    }

}
