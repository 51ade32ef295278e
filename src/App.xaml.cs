using System;

namespace GameExplorerLite
{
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
