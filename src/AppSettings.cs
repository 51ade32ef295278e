/*
 * Holds the user's display, colour and category settings as plain properties with defaults, and
 * System.Text.Json serializes them; members marked JsonIgnore stay out of that output. The
 * category members work together with Rubriken. VisibleCategories starts as a copy of Rubriken.All
 * taken when the instance is created. OrderedCategories merges the stored CategoryOrder with the
 * current Rubriken.All, so categories added or removed later still give a complete list with no
 * duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace GameExplorerLite
{
    public class AppSettings
    {
        public int SettingsVersion { get; set; }

        public bool FullView { get; set; } = true;
        public string AppFont { get; set; } = "Handschrift";
        public string SortMode { get; set; } = "Name";
        public bool ShowFps { get; set; } = true;
        public int TileSize { get; set; } = 170;

        public string BackgroundColor { get; set; } = "#1F1230";
        public string BackgroundImage { get; set; } = App.DefaultBackgroundImage;
        public double BackgroundImageOpacity { get; set; } = 1.0;
        public double PanelOpacity { get; set; } = 0.25;
        public double WindowOpacity { get; set; } = 1.0;
        public string Language { get; set; } = "";

        public string TitleColor { get; set; } = "#7CC4FF";
        public string LabelColor { get; set; } = "#8CF0B4";
        public string InfoColor { get; set; } = "";
        public string ButtonColor { get; set; } = "";
        public string CategoryHeadColor { get; set; } = "";
        /// <summary>Eigene Kopffarben pro Rubrik (Rubrikname -> #RRGGBB).</summary>
        public Dictionary<string, string> CategoryColors { get; set; } = new Dictionary<string, string>();
        public string ButtonBackColor { get; set; } = "";
        public string TextColor { get; set; } = "#000000";
        public string PanelColor { get; set; } = "#191919";
        public string ImageFit { get; set; } = "Auto";

        /// <summary>Sichtbare Rubriken in Anzeige-Reihenfolge; Systemliste plus eigene.</summary>
        public List<string> VisibleCategories { get; set; } = new List<string>(Rubriken.All);

        /// <summary>Vom Nutzer angelegte Rubriken (Namen).</summary>
        public List<string> CustomCategories { get; set; } = new List<string>();

        /// <summary>
        /// Anzeige-Reihenfolge ALLER Rubriken, einschließlich der ausgeblendeten
        /// (VisibleCategories allein enthält nur die sichtbaren). Leer = wie Rubriken.All.
        /// </summary>
        public List<string> CategoryOrder { get; set; } = new List<string>();

        public List<string> KnownCategories { get; set; } = new List<string>();

        /// <summary>
        /// Computed on every read rather than stored, so a new four-element array is built each
        /// time in the order title, label, info, button, and writing into that array does not
        /// change the settings.
        /// </summary>
        [JsonIgnore]
        public string[] RoleColors => new[] { TitleColor, LabelColor, InfoColor, ButtonColor };

        /// <summary>Alle bekannten Rubriken in der gespeicherten Reihenfolge, fehlende hinten angehängt.</summary>
        public List<string> OrderedCategories()
        {
            // Keeps only stored names that still exist in Rubriken.All and drops repeats while
            // keeping first-seen order, so a deleted custom category vanishes. Example:
            // CategoryOrder ["Server","Gone","Server"] gives ["Server"].
            var list = CategoryOrder.Where(c => Rubriken.All.Contains(c)).Distinct().ToList();
            // Every category missing from the stored order is appended in Rubriken.All order, so
            // "Ohne Rubrik" ends up last unless the stored order placed it. With an empty
            // CategoryOrder the result equals Rubriken.All.
            list.AddRange(Rubriken.All.Where(c => !list.Contains(c)));
            return list;
        }
    }
}
