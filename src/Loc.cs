/*
 * Switches the user interface between German and English without resource files: German text is
 * written directly in the code and also serves as the lookup key into the English table. The
 * chosen language is stored in Language, which starts as "de", so any lookup made before Apply
 * runs returns German. At startup LoadSaved reads the stored choice from settings.json in
 * App.DataDir, and Apply resolves it, sets Language and copies every text in the resource-key list
 * into the application resources. After that, T translates a single German text and F translates
 * and then formats it. A string can only be translated if it matches its table entry character for
 * character.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace GameExplorerLite
{
    /// <summary>
    /// Sprach-Umschaltung Deutsch (Standard) / Englisch.
    ///
    /// Der deutsche Text steht direkt im Programm — an jeder Stelle sofort lesbar.
    /// Für die englische Oberfläche gibt es zu jedem deutschen Satz den
    /// passenden Eintrag in `En`. Ohne Eintrag bleibt der deutsche Text.
    /// </summary>
    public static class Loc
    {
        /// <summary>Aktive Sprache: "de" oder "en".</summary>
        public static string Language { get; private set; } = "de";

        /// <summary>Aus der gespeicherten Einstellung: "de", "en" oder "" (= von Windows wählen).</summary>
        public static string Resolve(string? setting)
        {
            // Only the exact lowercase values "de" and "en" are kept as stored. Anything else
            // falls through to the Windows language, including null, "" (the documented "let
            // Windows choose"), "EN", or an unknown code such as "fr". Example: a stored "fr" on a
            // German Windows gives "de", and on a French Windows gives "en". The method always
            // returns one of the two supported codes, so it can safely be applied again to its own
            // result: Resolve("en") gives "en".
            if (setting == "de" || setting == "en") return setting;
            // TwoLetterISOLanguageName reduces regional cultures to their base language, so de-DE,
            // de-AT and de-CH all give "de". Every other UI culture, whatever its language, gets
            // the English interface, because English is the only other language in the table.
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ? "de" : "en";
        }

        /// <summary>Sprache aus den gespeicherten Einstellungen einlesen.</summary>
        public static string LoadSaved()
        {
            // Any failure while reading the settings is treated as "no choice saved", so startup
            // never stops here. That covers an unreadable file, invalid JSON, a root that is not
            // an object (TryGetProperty throws InvalidOperationException on arrays or values), and
            // a Language value that is a number or bool (GetString throws
            // InvalidOperationException for those). In all of these cases control reaches the
            // catch block and then the Windows-based default below. A JSON null in Language
            // returns null from GetString, which Resolve also treats as unset.
            try
            {
                // This is the same data folder App.DataDir that holds the license, trial and
                // program files. Only the Language property of settings.json is read here, and
                // every other property in the file is ignored. The language can therefore be read
                // before any other settings code has run, which matters because App.OnStartup
                // calls this before the license check and before any window exists.
                string settingsPath = System.IO.Path.Combine(App.DataDir, "settings.json");
                // A missing file is the normal case on first start and does not count as an error.
                // It skips parsing and goes straight to the default choice below, with no
                // exception to catch.
                if (System.IO.File.Exists(settingsPath))
                {
                    // The whole file is read into one string and parsed in a single step, so the
                    // file is not kept open afterwards. The using declaration disposes the
                    // JsonDocument, which releases its pooled parse buffers, when the method
                    // returns. That happens on the early return just below as well as on the
                    // normal path. A parse failure throws JsonException, which the surrounding
                    // catch handles.
                    using var doc = JsonDocument.Parse(System.IO.File.ReadAllText(settingsPath));
                    // The property lookup is case-sensitive, so a key written as "language" is not
                    // found and the system default applies. A present value still goes through
                    // Resolve, so a stored "fr" or "" ends up as the Windows-based choice rather
                    // than being returned as it is.
                    if (doc.RootElement.TryGetProperty("Language", out var l))
                        return Resolve(l.GetString());
                }
            }
            catch { /* count as unset */ }
            // Reached when the file is missing, the Language property is absent, or any exception
            // was caught above. Passing null makes Resolve decide purely from the current Windows
            // UI culture.
            return Resolve(null);
        }

        // ---------- Texte zur Laufzeit ----------
        // Im Programmcode steht der deutsche Text direkt da. Diese Helfer liefern ihn
        // oder seine englische Übersetzung. Ohne Treffer wird der deutsche Text angezeigt.
        public static string T(string de) => Language == "en" && En.TryGetValue(de, out var e) ? e : de;
        /// <summary>
        /// Translates first and formats afterwards, so callers must pass the unformatted German
        /// template as the key, not text that has already been filled in. Example: F("{0} Tage", 5)
        /// in English finds "{0} days" and gives "5 days", and in German gives "5 Tage". Format
        /// specifiers travel with the translation: the German "{0:dd.MM.yyyy}" entry maps to
        /// "{0:yyyy-MM-dd}", so the date order changes along with the words. If args has fewer
        /// items than a placeholder index needs, string.Format throws FormatException. This applies
        /// to both languages, so a translation must never use a higher placeholder index than its
        /// German key.
        /// </summary>
        public static string F(string de, params object[] args) => string.Format(T(de), args);

        // ---------- statische Oberflächentexte ----------
        // Ressourcen-Schlüssel und deutscher Text der statischen Oberflächentexte.
        private static readonly (string Key, string De)[] XamlTexts =
        {
            ("S_900","Sprache"),
            ("S_901","📁  Ordner hinzufügen …"),
            ("S_902","📁 Ordner"),
            ("S_904","Version"),
            ("S_905","🔑  Seriencode eingeben …"),
            ("S_001","Programme durchsuchen"),
            ("S_002","Sortierung"),
            ("S_003","Hinzugefügt"),
            ("S_004","Zuletzt gestartet"),
            ("S_005","Meist gestartet"),
            ("S_006","Nutzungszeit"),
            ("S_007","Bewertung"),
            ("S_008","★ Favoriten"),
            ("S_009","＋ Programm"),
            ("S_010","☰ Mehr"),
            ("S_011","🔎  Programme automatisch suchen …"),
            ("S_012","💾  Sicherung erstellen …"),
            ("S_013","📂  Sicherung wiederherstellen …"),
            ("S_014","⚙ Einstellungen"),
            ("S_015","❓ Hilfe"),
            ("S_016","Meine Programme"),
            ("S_017","Noch keine Programme hinzugefügt"),
            ("S_018","Rubrik"),
            ("S_019","Notizen"),
            ("S_020","▶  PROGRAMM STARTEN"),
            ("S_021","☆ Zu Favoriten"),
            ("S_913","📝 Beschreibung ändern …"),
            ("S_022","🔍 Bild suchen (Internet)"),
            ("S_023","Bild ändern"),
            ("S_024","📁 Bilder-Ordner öffnen"),
            ("S_025","Entfernen"),
            ("S_026","Einstellungen"),
            ("S_027","Abbrechen"),
            ("S_028","Komplettansicht (alle Programme als Kacheln)"),
            ("S_029","Zeigt alle Programme auf einmal, nach Rubriken sortiert. Klick wählt ein Programm aus, Doppelklick startet es."),
            ("S_030","Kachelgröße"),
            ("S_031","Klein"),
            ("S_032","Mittel"),
            ("S_033","Groß"),
            ("S_034","Bildanpassung"),
            ("S_035","Automatisch (alle gleich groß)"),
            ("S_036","Originalformat (ganz anzeigen)"),
            ("S_037","Schriftart"),
            ("S_038","Standard (Segoe UI)"),
            ("S_039","Handschrift (Ink Free)"),
            ("S_040","Schreibschrift (Segoe Script)"),
            ("S_041","Kalligrafie (Lucida Handwriting)"),
            ("S_042","Rubriken anzeigen und Reihenfolge festlegen (▲ ▼)"),
            ("S_906","Reihenfolge zurücksetzen"),
            ("S_909","Eigene Rubrik hinzufügen (Namen eintippen)"),
            ("S_910","＋ Rubrik"),
            ("S_043","FPS anzeigen (Fußzeile)"),
            ("S_044","Zeigt die Bildrate der Programmoberfläche unten rechts an."),
            ("S_045","Hintergrundfarben"),
            ("S_046","Fenster (Hex-Wert oder Farbfeld)"),
            ("S_047","Panels, Kopf- und Fußzeile"),
            ("S_048","Schriftfarbe (A = automatisch passend zum Hintergrund)"),
            ("S_049","Hex-Wert wie #FFE66D eintippen. Leer = automatisch"),
            ("S_050","Achtung: Diese Schrift ist auf der gewählten Panelfarbe schlecht lesbar."),
            ("S_051","Fenster-Transparenz"),
            ("S_052","Hintergrundbild"),
            ("S_053","Bild wählen…"),
            ("S_054","Bild-Transparenz (Deckkraft des Bildes)"),
            ("S_055","Panel-Deckkraft (niedriger = Bild scheint durch)"),
            ("S_056","Standardfarben"),
            ("S_057","Änderungen sind sofort sichtbar. Bei „A“ passt sich die Schrift automatisch an (z. B. dunkel bei Weiß)."),
            ("S_058","© 2027 Taltelio Calnovel. Alle Rechte vorbehalten. Weitergabe und Veröffentlichung sind nicht gestattet."),
            ("S_059","Hilfe und Kontakt"),
            ("S_060","Hilfe"),
            ("S_061","Anleitung"),
            ("S_062","Das Benutzerhandbuch mit Bildern und Schritt-für-Schritt-Erklärungen öffnet sich als PDF."),
            ("S_063","📖  Anleitung öffnen"),
            ("S_064","Kontakt"),
            ("S_065","E-Mail:"),
            ("S_066","✉  E-Mail schreiben"),
            ("S_067","Adresse kopieren"),
            ("S_068","Bei Problemen"),
            ("S_069","Gab es eine Fehlermeldung? Öffne den Datenordner und hänge die Datei crash.log an deine E-Mail, falls sie dort liegt."),
            ("S_070","📁  Datenordner öffnen"),
            ("S_071","Programm Manager by Taltelio Calnovel · Version 4.0\n© 2027 Taltelio Calnovel. Alle Rechte vorbehalten."),
            ("S_072","Schließen"),
            ("S_073","Programm Manager – Aktivierung"),
            ("S_074","Willkommen!"),
            ("S_075","Bitte gib beim ersten Start deinen Seriencode ein, um Programm Manager zu aktivieren."),
            ("S_076","Beispiel: PROG-ABCD-EFGH-JKLM"),
            ("S_077","© 2027 Taltelio Calnovel – Eigentum des Urhebers. Weitergabe und Veröffentlichung sind nicht gestattet."),
            ("S_078","Aktivieren"),
            ("S_079","Beenden"),
            ("S_080","Bild suchen"),
            ("S_081","🔍 Suchen"),
            ("S_082","Tipp: Das Symbol des Programms wird automatisch angeboten. Weitere Bilder findest du über die Google-Bildersuche."),
            ("S_083","Übernehmen"),
            ("S_084","🌐 Google-Bildersuche"),
            ("S_085","📋 Aus Zwischenablage"),
            ("S_086","Programme automatisch suchen"),
            ("S_087","📋 Installierte Programme suchen"),
            ("S_088","📁 Ordner durchsuchen …"),
            ("S_089","Wähle eine Quelle: die in Windows installierten Programme oder einen Ordner. Bei „Ordner“ gilt jeder Unterordner als ein Programm (z. B. D:\\Tools)."),
            ("S_090","Hinzufügen"),
            ("S_091","Alle"),
            ("S_092","Keine"),
        };

        /// <summary>
        /// Setzt die aktive Sprache und schreibt die statischen Oberflächentexte
        /// in die Ressourcen der Anwendung.
        /// </summary>
        public static void Apply(string? setting)
        {
            // Language has to be set before the loop below, because T reads it for every entry.
            // Resolve normalises the value again, so Apply(null) or Apply("") picks the language
            // from Windows. Passing a value that LoadSaved has already resolved returns it
            // unchanged. Calling Apply again later switches Language for every T and F call made
            // after that point.
            Language = Resolve(setting);
            // This needs a running Application instance, because it writes to
            // Application.Current.Resources. App.OnStartup calls Apply at the very beginning,
            // before any dialog or main window is created. As a result, the license and welcome
            // dialogs shown afterwards can already read the translated texts.
            var dict = System.Windows.Application.Current.Resources;
            // The resource indexer adds a missing key or replaces an existing one, so repeated
            // calls overwrite the previous language's text instead of creating duplicate entries.
            // Example: with Language "en", key S_027 gets "Cancel", looked up from "Abbrechen",
            // and with "de" it gets "Abbrechen" itself. An entry whose German text has no exact
            // match in En keeps its German text even in English mode. Because the entries are
            // written in array order, a key listed twice would end up with the value of its last
            // entry.
            foreach (var (key, de) in XamlTexts)
                dict[key] = T(de);
        }

        // ---------- Text-Tabelle (Deutsch → Englisch) ----------
        // Platzhalter {0} {1} … und Zeilenumbrüche \n werden unverändert übernommen.
        private static readonly Dictionary<string, string> En = new()
        {
                ["📁  Ordner hinzufügen …"] = "📁  Add folder …",
                ["📁 Ordner"] = "📁 Folder",
                ["Version"] = "Version",
                ["🔑  Seriencode eingeben …"] = "🔑  Enter serial code …",
                ["Registrierte Version"] = "Registered version",
                ["Testversion abgelaufen"] = "Trial expired",
                ["Testversion"] = "Trial version",
                ["Nur in der registrierten Version. Seriencode im Menü Hilfe eingeben."] = "Registered version only. Enter your serial code in the Help menu.",
                ["Die Sicherung gibt es nur in der registrierten Version.\n\nDen Seriencode gibst du im Menü Hilfe ein."] = "Backup is available in the registered version only.\n\nEnter your serial code in the Help menu.",
                ["1 Tag"] = "1 day",
                ["{0} Tage"] = "{0} days",
                ["{0} Std."] = "{0} h",
                ["Testversion – noch {0}"] = "Trial version – {0} left",
                ["Willkommen! Du kannst Programm Manager {0} Tage lang voll testen.\n\nDen Seriencode gibst du später im Menü Hilfe ein."] = "Welcome! You can test Programm Manager with all features for {0} days.\n\nYou can enter your serial code later in the Help menu.",
                ["Die {0} Tage Testzeit sind abgelaufen. Bitte gib deinen Seriencode ein, um Programm Manager weiter zu nutzen."] = "The {0}-day trial has ended. Please enter your serial code to keep using Programm Manager.",
                ["Gib hier deinen Seriencode ein, um die Vollversion freizuschalten."] = "Enter your serial code here to unlock the full version.",
                ["Button-Farbe (A = Standard)"] = "Button color (A = default)",
                ["Hex-Wert wie #3B6EA8 eintippen. Leer = Standard"] = "Type a hex value like #3B6EA8. Empty = default",
                ["Ordner auswählen"] = "Choose folder",
                ["Dieser Ordner ist schon in der Liste."] = "This folder is already in the list.",
                ["Automatisch"] = "Automatic",
                ["Einzelne Schriftfarben"] = "Individual text colors",
                ["Titel und Namen"] = "Titles and names",
                ["Beschriftungen"] = "Labels",
                ["Infotexte (Programminfo, Beschreibung)"] = "Info texts (program info, description)",
                ["Button-Beschriftung"] = "Button text",
                ["Leer = wie die Schriftfarbe oben"] = "Empty = same as the text color above",
                ["Programme durchsuchen"] = "Search programs",
                ["Sortierung"] = "Sort by",
                ["Hinzugefügt"] = "Date added",
                ["Zuletzt gestartet"] = "Recently started",
                ["Meist gestartet"] = "Most started",
                ["Nutzungszeit"] = "Usage time",
                ["Bewertung"] = "Rating",
                ["★ Favoriten"] = "★ Favorites",
                ["＋ Programm"] = "＋ Program",
                ["☰ Mehr"] = "☰ More",
                ["🔎  Programme automatisch suchen …"] = "🔎  Find programs automatically …",
                ["💾  Sicherung erstellen …"] = "💾  Create backup …",
                ["📂  Sicherung wiederherstellen …"] = "📂  Restore backup …",
                ["⚙ Einstellungen"] = "⚙ Settings",
                ["❓ Hilfe"] = "❓ Help",
                ["Meine Programme"] = "My programs",
                ["Noch keine Programme hinzugefügt"] = "No programs added yet",
                ["Rubrik"] = "Category",
                ["Notizen"] = "Notes",
                ["▶  PROGRAMM STARTEN"] = "▶  START PROGRAM",
                ["☆ Zu Favoriten"] = "☆ Add to favorites",
                ["★ Aus Favoriten entfernen"] = "★ Remove from favorites",
                ["🔍 Bild suchen (Internet)"] = "🔍 Find image (internet)",
                ["Bild ändern"] = "Change image",
                ["📁 Bilder-Ordner öffnen"] = "📁 Open images folder",
                ["Entfernen"] = "Remove",
                ["Einstellungen"] = "Settings",
                ["Abbrechen"] = "Cancel",
                ["Speichern"] = "Save",
                ["📝 Beschreibung ändern …"] = "📝 Edit description …",
                ["Beschreibung"] = "Description",
                ["Beschreibung (ein paar Sätze, leer = keine Beschreibung)"] = "Description (a few sentences, empty = no description)",
                ["Komplettansicht (alle Programme als Kacheln)"] = "Full view (all programs as tiles)",
                ["Zeigt alle Programme auf einmal, nach Rubriken sortiert. Klick wählt ein Programm aus, Doppelklick startet es."] = "Shows all programs at once, sorted by category. Click selects a program, double-click starts it.",
                ["Kachelgröße"] = "Tile size",
                ["Klein"] = "Small",
                ["Mittel"] = "Medium",
                ["Groß"] = "Large",
                ["Bildanpassung"] = "Image fit",
                ["Automatisch (alle gleich groß)"] = "Automatic (all the same size)",
                ["Originalformat (ganz anzeigen)"] = "Original format (show whole image)",
                ["Schriftart"] = "Font",
                ["Standard (Segoe UI)"] = "Default (Segoe UI)",
                ["Handschrift (Ink Free)"] = "Handwriting (Ink Free)",
                ["Schreibschrift (Segoe Script)"] = "Script (Segoe Script)",
                ["Kalligrafie (Lucida Handwriting)"] = "Calligraphy (Lucida Handwriting)",
                ["Rubriken anzeigen und Reihenfolge festlegen (▲ ▼)"] = "Show categories and set their order (▲ ▼)",
                ["Reihenfolge zurücksetzen"] = "Reset order",
                ["Eigene Rubrik hinzufügen (Namen eintippen)"] = "Add your own category (type a name)",
                ["＋ Rubrik"] = "＋ Category",
                ["Eigene Rubrik löschen"] = "Delete custom category",
                ["Bitte einen Namen für die neue Rubrik eingeben."] = "Please enter a name for the new category.",
                ["Diese Rubrik gibt es schon."] = "This category already exists.",
                ["Mehr als 30 eigene Rubriken sind nicht möglich."] = "More than 30 custom categories are not possible.",
                ["Rubrik „{0}“ löschen?\n\nDie Einträge darin bleiben erhalten und stehen danach unter „Ohne Rubrik“."] = "Delete category “{0}”?\n\nThe entries in it are kept and will appear under “No category”.",
                ["Nach oben"] = "Move up",
                ["Nach unten"] = "Move down",
                ["Rubrikfarbe wählen"] = "Choose category color",
                ["Standardfarbe"] = "Default color",
                ["Rubrik-Überschriften (A = Standard)"] = "Category headings (A = default)",
                ["Einzelne Rubriken können oben in der Rubrikliste über das Farbfeld eine eigene Farbe bekommen."] = "Individual categories can get their own color above in the category list via the color box.",
                ["FPS anzeigen (Fußzeile)"] = "Show FPS (footer)",
                ["Zeigt die Bildrate der Programmoberfläche unten rechts an."] = "Shows the frame rate of the program window at the bottom right.",
                ["Hintergrundfarben"] = "Background colors",
                ["Fenster (Hex-Wert oder Farbfeld)"] = "Window (hex value or color swatch)",
                ["Panels, Kopf- und Fußzeile"] = "Panels, header and footer",
                ["Schriftfarbe (A = automatisch passend zum Hintergrund)"] = "Text color (A = automatically matches the background)",
                ["Hex-Wert wie #FFE66D eintippen. Leer = automatisch"] = "Type a hex value like #FFE66D. Empty = automatic",
                ["Achtung: Diese Schrift ist auf der gewählten Panelfarbe schlecht lesbar."] = "Warning: this text color is hard to read on the chosen panel color.",
                ["Fenster-Transparenz"] = "Window transparency",
                ["Hintergrundbild"] = "Background image",
                ["Bild wählen…"] = "Choose image…",
                ["Bild-Transparenz (Deckkraft des Bildes)"] = "Image transparency (opacity of the image)",
                ["Panel-Deckkraft (niedriger = Bild scheint durch)"] = "Panel opacity (lower = image shows through)",
                ["Standardfarben"] = "Default colors",
                ["Änderungen sind sofort sichtbar. Bei „A“ passt sich die Schrift automatisch an (z. B. dunkel bei Weiß)."] = "Changes are visible immediately. With “A” the text color adapts automatically (e.g. dark on white).",
                ["© 2027 Taltelio Calnovel. Alle Rechte vorbehalten. Weitergabe und Veröffentlichung sind nicht gestattet."] = "© 2027 Taltelio Calnovel. All rights reserved. Sharing and publishing are not permitted.",
                ["Sprache"] = "Language",
                ["Hilfe und Kontakt"] = "Help and contact",
                ["Hilfe"] = "Help",
                ["Anleitung"] = "Manual",
                ["Das Benutzerhandbuch mit Bildern und Schritt-für-Schritt-Erklärungen öffnet sich als PDF."] = "The user manual with pictures and step-by-step instructions opens as a PDF (currently available in German only).",
                ["📖  Anleitung öffnen"] = "📖  Open manual",
                ["Kontakt"] = "Contact",
                ["E-Mail:"] = "Email:",
                ["✉  E-Mail schreiben"] = "✉  Write an email",
                ["Adresse kopieren"] = "Copy address",
                ["Bei Problemen"] = "If you have problems",
                ["Gab es eine Fehlermeldung? Öffne den Datenordner und hänge die Datei crash.log an deine E-Mail, falls sie dort liegt."] = "Was there an error message? Open the data folder and attach the file crash.log to your email, if it is there.",
                ["📁  Datenordner öffnen"] = "📁  Open data folder",
                ["Programm Manager by Taltelio Calnovel · Version 4.0\n© 2027 Taltelio Calnovel. Alle Rechte vorbehalten."] = "Programm Manager by Taltelio Calnovel · Version 4.0\n© 2027 Taltelio Calnovel. All rights reserved.",
                ["Schließen"] = "Close",
                ["Programm Manager – Aktivierung"] = "Programm Manager – Activation",
                ["Willkommen!"] = "Welcome!",
                ["Bitte gib beim ersten Start deinen Seriencode ein, um Programm Manager zu aktivieren."] = "Please enter your serial code on first start to activate Programm Manager.",
                ["Beispiel: PROG-ABCD-EFGH-JKLM"] = "Example: PROG-ABCD-EFGH-JKLM",
                ["© 2027 Taltelio Calnovel – Eigentum des Urhebers. Weitergabe und Veröffentlichung sind nicht gestattet."] = "© 2027 Taltelio Calnovel – property of the author. Sharing and publishing are not permitted.",
                ["Aktivieren"] = "Activate",
                ["Beenden"] = "Exit",
                ["Bild suchen"] = "Find image",
                ["🔍 Suchen"] = "🔍 Search",
                ["Tipp: Das Symbol des Programms wird automatisch angeboten. Weitere Bilder findest du über die Google-Bildersuche."] = "Tip: the program's icon is offered automatically. You can find more images with the Google image search.",
                ["Übernehmen"] = "Apply",
                ["🌐 Google-Bildersuche"] = "🌐 Google image search",
                ["📋 Aus Zwischenablage"] = "📋 From clipboard",
                ["Programme automatisch suchen"] = "Find programs automatically",
                ["📋 Installierte Programme suchen"] = "📋 Find installed programs",
                ["📁 Ordner durchsuchen …"] = "📁 Search folder …",
                ["Wähle eine Quelle: die in Windows installierten Programme oder einen Ordner. Bei „Ordner“ gilt jeder Unterordner als ein Programm (z. B. D:\\Tools)."] = "Choose a source: the programs installed in Windows or a folder. With “Folder”, every subfolder counts as one program (e.g. D:\\Tools).",
                ["Hinzufügen"] = "Add",
                ["Alle"] = "All",
                ["Keine"] = "None",
                ["Keine Programme in den gewählten Rubriken"] = "No programs in the selected categories",
                ["Programm aus der Liste auswählen"] = "Select a program from the list",
                ["{0} Programm(e)"] = "{0} program(s)",
                ["{0} Stern(e)"] = "{0} star(s)",
                ["Sicherung"] = "Backup",
                ["Sicherung erstellen"] = "Create backup",
                ["Sicherung (*.zip)|*.zip"] = "Backup (*.zip)|*.zip",
                ["ProgrammManager_Sicherung_{0:yyyy-MM-dd}.zip"] = "ProgrammManager_Backup_{0:yyyy-MM-dd}.zip",
                ["Sicherung gespeichert:\n{0}\n\nEnthalten: {1} Programm(e), Einstellungen und Bilder."] = "Backup saved:\n{0}\n\nContains: {1} program(s), settings and images.",
                ["Die Sicherung ist fehlgeschlagen:\n"] = "The backup failed:\n",
                ["Sicherung auswählen"] = "Choose backup",
                ["Die aktuelle Programmliste und die Einstellungen werden durch die Sicherung ersetzt.\n\nFortfahren?"] = "The current program list and settings will be replaced by the backup.\n\nContinue?",
                ["Sicherung wiederherstellen"] = "Restore backup",
                ["Wiederhergestellt: {0} Programm(e)."] = "Restored: {0} program(s).",
                ["Die Wiederherstellung ist fehlgeschlagen:\n"] = "The restore failed:\n",
                ["Keine Beschreibung vorhanden."] = "No description available.",
                ["Programm oder Anwendung auswählen"] = "Choose program or application",
                ["Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*"] = "Programs (*.exe)|*.exe|All files (*.*)|*.*",
                ["Die Programmdatei wurde nicht gefunden."] = "The program file was not found.",
                ["Startfehler"] = "Launch error",
                ["„{0}“ aus der Liste entfernen?"] = "Remove “{0}” from the list?",
                ["Bitte zuerst ein Programm auswählen."] = "Please select a program first.",
                ["Vorschaubild auswählen"] = "Choose preview image",
                ["Bilder|*.jpg;*.jpeg;*.png;*.bmp;*.webp|Alle Dateien|*.*"] = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.webp|All files|*.*",
                ["Bilder-Ordner"] = "Images folder",
                ["Noch nie gestartet"] = "Never started",
                ["Gestartet: {0} Mal"] = "Started: {0} time(s)",
                ["  ·  Zuletzt: {0:dd.MM.yyyy}"] = "  ·  Last: {0:yyyy-MM-dd}",
                ["Nutzungszeit: "] = "Usage time: ",
                ["{0} Std {1} Min"] = "{0} h {1} min",
                ["{0} Min"] = "{0} min",
                ["Programme"] = "Software",
                ["Server"] = "Servers",
                ["USV"] = "UPS (backup power)",
                ["Netzwerk"] = "Network",
                ["Sicherheit"] = "Security",
                ["Entwicklung"] = "Development",
                ["System-Tools"] = "System tools",
                ["Brennsoftware"] = "Burning software",
                ["Festplatten-Tools"] = "Disk tools",
                ["Installierte Programme suchen"] = "Find installed programs",
                ["Das Symbol wird aus der Programmdatei angeboten. Anklicken und „Übernehmen“, oder ein Bild im Internet suchen."] = "The icon of the program file is offered. Click it and press “Apply”, or search for an image on the internet.",
                ["Symbol: {0}"] = "Icon: {0}",
                ["Das Symbol konnte nicht gelesen werden. Du kannst ein Bild im Internet suchen oder eine eigene Datei wählen."] = "The icon could not be read. You can search for an image on the internet or choose your own file.",
                ["Ohne Rubrik"] = "No category",
                ["(kein Bild)"] = "(no image)",
                ["Hintergrundbild auswählen"] = "Choose background image",
                ["Die Anleitung ({0}) wurde im Programmordner nicht gefunden.\n\nBitte installiere das Programm neu oder schreibe an {1}."] = "The manual ({0}) was not found in the program folder.\n\nPlease reinstall the program or write to {1}.",
                ["Die Anleitung konnte nicht geöffnet werden:\n"] = "The manual could not be opened:\n",
                ["\n\nTipp: Du brauchst ein Programm, das PDF-Dateien öffnet (z. B. Microsoft Edge)."] = "\n\nTip: you need a program that opens PDF files (e.g. Microsoft Edge).",
                ["Es ist kein E-Mail-Programm eingerichtet. Kopiere die Adresse und schreibe in deinem Postfach."] = "No email program is set up. Copy the address and write from your mailbox.",
                ["E-Mail-Adresse kopiert."] = "Email address copied.",
                ["Kopieren nicht möglich. Markiere die Adresse und kopiere sie mit Strg + C."] = "Copying failed. Select the address and copy it with Ctrl + C.",
                ["Datenordner"] = "Data folder",
                ["Dieser Seriencode ist ungültig. Bitte prüfe die Eingabe."] = "This serial code is invalid. Please check your input.",
                ["Der Code konnte nicht gespeichert werden: "] = "The code could not be saved: ",
                ["Suche läuft …"] = "Searching …",
                ["Nichts gefunden. Versuche den englischen Namen, oder nutze die Google-Bildersuche bzw. die Zwischenablage."] = "Nothing found. Try the English name, or use the Google image search or the clipboard.",
                ["{0} Treffer – Bild anklicken und „Übernehmen“ (oder Doppelklick)."] = "{0} result(s) – click an image and press “Apply” (or double-click).",
                ["Die Suche ist fehlgeschlagen (Internetverbindung?). Du kannst stattdessen die Google-Bildersuche nutzen."] = "The search failed (internet connection?). You can use the Google image search instead.",
                ["Bitte zuerst ein Bild aus der Liste anklicken."] = "Please click an image in the list first.",
                ["Speichern fehlgeschlagen: "] = "Saving failed: ",
                ["Im Browser: Bild mit Rechtsklick → „Bild kopieren“, dann hier auf „Aus Zwischenablage“ klicken."] = "In the browser: right-click the image → “Copy image”, then click “From clipboard” here.",
                ["Browser konnte nicht geöffnet werden: "] = "The browser could not be opened: ",
                ["Bild wird geladen …"] = "Loading image …",
                ["Unter dieser Adresse wurde kein Bild gefunden."] = "No image was found at this address.",
                ["In der Zwischenablage ist kein Bild. Kopiere ein Bild (Rechtsklick → „Bild kopieren“) und versuche es erneut."] = "There is no image on the clipboard. Copy an image (right-click → “Copy image”) and try again.",
                ["Zwischenablage konnte nicht gelesen werden: "] = "The clipboard could not be read: ",
                ["Installierte Programme werden gesucht …"] = "Searching for installed programs …",
                ["Es wurden keine (neuen) installierten Programme gefunden."] = "No (new) installed programs were found.",
                ["Suche fehlgeschlagen: "] = "Search failed: ",
                ["Ordner mit Programmen auswählen"] = "Choose folder with programs",
                ["Ordner wird durchsucht … (kann bei großen Ordnern etwas dauern)"] = "Searching folder … (can take a while for large folders)",
                ["In diesem Ordner wurden keine (neuen) Programme gefunden."] = "No (new) programs were found in this folder.",
                ["{0} neue(s) Programm(e) gefunden. Haken entfernen, was nicht dazu soll, dann „Hinzufügen“."] = "{0} new program(s) found. Untick what should not be added, then press “Add”.",
                ["Es ist nichts ausgewählt."] = "Nothing is selected.",
                ["Unerwarteter Fehler:\n\n{0}\n\nDetails: {1}"] = "Unexpected error:\n\n{0}\n\nDetails: {1}",
        };
    }
}
