/*
 * Holds one library entry: its launch data, free text, and usage figures such as start count, last
 * start, total seconds and a rating. PlayInfo and ToString turn these into the multi-line text the
 * list shows, passing every phrase through Loc. PlayInfo is excluded from JSON, so only the raw
 * fields are saved.
 */
using System;
using System.Text.Json.Serialization;

namespace GameExplorerLite
{
    public class GameItem
    {
        public string Name { get; set; } = "";
        public string Path { get; set; } = "";
        public string Image { get; set; } = "";
        public string Description { get; set; } = "";
        public string Category { get; set; } = "";
        public string Notes { get; set; } = "";

        // Nutzung
        public int PlayCount { get; set; }
        public bool IsFavorite { get; set; }
        public DateTime? LastPlayed { get; set; }
        public long PlaySeconds { get; set; }
        public int Rating { get; set; } // 0..5

        // Anzeige in der Liste: Sterne + „gestartet ... Mal · Zuletzt ...“ + Nutzungszeit
        [JsonIgnore]
        public string PlayInfo
        {
            get
            {
                var lines = new System.Collections.Generic.List<string>();
                // A Rating outside 0..5 is clamped before the stars are drawn. Rating 7 gives five
                // filled stars, and a negative rating adds no star line.
                int stars = Math.Clamp(Rating, 0, 5);
                if (stars > 0) lines.Add(new string('★', stars) + new string('☆', 5 - stars));
                // Tests for non-zero rather than positive, so a negative count also takes the
                // "started" branch.
                lines.Add(PlayCount != 0
                    ? Loc.F("Gestartet: {0} Mal", PlayCount) +
                      (LastPlayed != null ? Loc.F("  ·  Zuletzt: {0:dd.MM.yyyy}", LastPlayed.Value) : "")
                    : Loc.T("Noch nie gestartet"));
                // Under one minute of use adds no time line at all.
                if (PlaySeconds >= 60) lines.Add(Loc.T("Nutzungszeit: ") + FormatPlayTime(PlaySeconds));
                return string.Join("\n", lines);
            }
        }

        public static string FormatPlayTime(long seconds)
        {
            // Whole hours and leftover minutes; leftover seconds are dropped. Example: 3725 gives
            // h=1 and m=2, and 59 gives "0 Min".
            long h = seconds / 3600, m = (seconds % 3600) / 60;
            return h > 0 ? Loc.F("{0} Std {1} Min", h, m) : Loc.F("{0} Min", m);
        }

        public override string ToString() =>
            (IsFavorite ? "★ " : "") + Name + "\n" + PlayInfo;
    }
}
