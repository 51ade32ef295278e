using System.Collections.Generic;
using System.Linq;

namespace GameExplorerLite
{
    /// <summary>
    /// Die festen Rubriken.
    /// </summary>
    public static class Rubriken
    {
        /// <summary>Eigene, vom Nutzer angelegte Rubriken.</summary>
        public static List<string> Custom { get; set; } = new List<string>();

        /// <summary>„Ohne Rubrik“ – für Spiele noch ohne Rubrik.</summary>
        public const string None = "Ohne Rubrik";

        /// <summary>Eingebaute Rubriken.</summary>
        public static readonly string[] BuiltIn =
        {
            "Backup", "Office", "Programme", "Server", "USV",
            "Netzwerk", "Sicherheit", "Entwicklung",
            "Multimedia", "System-Tools", "Brennsoftware", "Festplatten-Tools"
        };

        /// <summary>
        /// Built-in names come first, then custom ones in the order they were added. The array is
        /// rebuilt on every read, so later changes to Custom show up at once.
        /// </summary>
        public static string[] Names => BuiltIn.Concat(Custom).ToArray();

        /// <summary>
        /// "Ohne Rubrik" always comes last. Keep this order, because OrderedCategories appends
        /// missing names in this same sequence.
        /// </summary>
        public static string[] All => Names.Concat(new[] { None }).ToArray();

        /// <summary>Die eingebauten Rubriken samt „Ohne Rubrik“.</summary>
        public static readonly string[] Original = BuiltIn.Concat(new[] { None }).ToArray();
    }
}
