/*
 * Checks the text GameItem builds for display: rating stars, start statistics, play time and the
 * favourite marker.
 */
using GameExplorerLite;
using Xunit;

public class GameItemTests
{
    [Fact]
    public void PlayInfo_clamps_the_rating()
    {
        // A rating of 7 is clamped to five stars, and -1 to none.
        Assert.Equal("★★★★★\nNoch nie gestartet", new GameItem { Rating = 7 }.PlayInfo);
        Assert.Equal("Noch nie gestartet", new GameItem { Rating = -1 }.PlayInfo);
    }

    [Fact]
    public void PlayInfo_shows_starts_last_start_and_usage_of_a_minute_or_more()
    {
        // The last start is shown as dd.MM.yyyy, and 150 seconds shows as "2 Min".
        Assert.Equal("Gestartet: 2 Mal  ·  Zuletzt: 05.03.2026\nNutzungszeit: 2 Min",
            new GameItem { PlayCount = 2, LastPlayed = new DateTime(2026, 3, 5), PlaySeconds = 150 }.PlayInfo);
        // With 59 seconds the usage line is omitted, and without a last start there is no
        // "Zuletzt" part.
        Assert.Equal("Gestartet: 1 Mal", new GameItem { PlayCount = 1, PlaySeconds = 59 }.PlayInfo);
    }

    [Theory]
    [InlineData(3725, "1 Std 2 Min")]
    [InlineData(150, "2 Min")]
    public void FormatPlayTime_drops_the_seconds(long seconds, string expected) =>
        Assert.Equal(expected, GameItem.FormatPlayTime(seconds));

    [Fact]
    public void ToString_puts_the_favourite_star_before_the_name()
    {
        Assert.Equal("★ Editor\nNoch nie gestartet", new GameItem { Name = "Editor", IsFavorite = true }.ToString());
        Assert.Equal("Editor\nNoch nie gestartet", new GameItem { Name = "Editor" }.ToString());
    }
}
