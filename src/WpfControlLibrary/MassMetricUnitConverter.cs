/*
 * Formats and parses masses for WPF bindings whose source value is in kilograms. MassConverter
 * takes a kilogram value and a MassUnit from a second binding and shows the mass converted to that
 * unit with its abbreviation. On the way back it parses the user's text with MassUnits.TryParse,
 * using the unit from the last Convert call for bare numbers. MassUnits holds the kilogram factor,
 * abbreviation and accepted spellings of each unit.
 */
using System;
using System.Windows;
using System.Windows.Data;
using static com.torroria.domain.Storage;

namespace WpfControlLibrary
{
    public class MassConverter : IMultiValueConverter
    {
        /// <summary>
        /// Holds the unit from the most recent Convert call on this instance, and ConvertBack reads
        /// it; an instance shared between bindings therefore parses bare numbers in whichever unit
        /// was converted last. Before any Convert it holds the enum's default value.
        /// </summary>
        private MassUnit unit;

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Either binding may not be resolved yet.
            if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                return DependencyProperty.UnsetValue;
            }
            else
            {
                unit = (MassUnit)values[1];
                // values[0] is parsed from its ToString text in the current culture, so it may be
                // a number or a numeric string, and values[1] must be a MassUnit.
                var doubleValue = double.Parse(values[0].ToString());
                if (double.IsNaN(doubleValue) || double.IsInfinity(doubleValue))
                {
                    return doubleValue;
                }
                else
                {
                    // "N" in the invariant culture gives comma group separators and two decimals.
                    // Example: 1250 kg in Gram shows "1,250,000.00 g", and 2 kg in Pound shows
                    // "4.41 lb".
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:N} {1}", MassUnits.FromKilograms(doubleValue, unit), MassUnits.GetAbbreviation(unit));
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Empty text is handed back unchanged instead of being parsed; text that does not
            // parse is returned as the string "invalid format" instead of a number.
            if (value is string && ((string)value) == String.Empty) return new object[] { value };

            if (MassUnits.TryParse(value.ToString(), unit, out var quantity))
                value = quantity;
            else
                value = "invalid format";

            return new object[] { value };
        }
    }
    public static class MassUnits
    {
        /// <summary>
        /// Example: 3 lb is 3 × 0.45359237 = 1.36077711 kg; FromKilograms divides by the same
        /// factor, so the two undo each other up to rounding.
        /// </summary>
        public static double ToKilograms(double value, MassUnit unit)
            => value * KilogramsPerUnit(unit);

        public static double FromKilograms(double kilograms, MassUnit unit)
            => kilograms / KilogramsPerUnit(unit);

        /// <summary>
        /// Any MassUnit value other than these nine throws, and Convert then throws for it too.
        /// </summary>
        public static string GetAbbreviation(MassUnit unit) => unit switch
        {
            MassUnit.Kilogram => "kg",
            MassUnit.Gram => "g",
            MassUnit.Milligram => "mg",
            MassUnit.Microgram => "μg",
            MassUnit.Nanogram => "ng",
            MassUnit.Tonne => "t",
            MassUnit.Pound => "lb",
            MassUnit.Ounce => "oz",
            MassUnit.Stone => "st",
            _ => throw new ArgumentOutOfRangeException(nameof(unit), unit, "Unsupported mass unit.")
        };

        /// <summary>
        /// Long and plural spellings come before short ones; "μg" appears twice because the Greek
        /// small mu and the micro sign are different characters that look alike.
        /// </summary>
        private static readonly (string Text, MassUnit Unit)[] aliases =
        {
            ("kilograms", MassUnit.Kilogram),
            ("kilogram", MassUnit.Kilogram),
            ("milligrams", MassUnit.Milligram),
            ("milligram", MassUnit.Milligram),
            ("micrograms", MassUnit.Microgram),
            ("microgram", MassUnit.Microgram),
            ("nanograms", MassUnit.Nanogram),
            ("nanogram", MassUnit.Nanogram),
            ("grams", MassUnit.Gram),
            ("gram", MassUnit.Gram),
            ("pounds", MassUnit.Pound),
            ("pound", MassUnit.Pound),
            ("ounces", MassUnit.Ounce),
            ("ounce", MassUnit.Ounce),
            ("tonnes", MassUnit.Tonne),
            ("tonne", MassUnit.Tonne),
            ("stones", MassUnit.Stone),
            ("stone", MassUnit.Stone),
            ("kg", MassUnit.Kilogram),
            ("mg", MassUnit.Milligram),
            ("μg", MassUnit.Microgram),
            ("µg", MassUnit.Microgram),
            ("ng", MassUnit.Nanogram),
            ("lb", MassUnit.Pound),
            ("lbs", MassUnit.Pound),
            ("oz", MassUnit.Ounce),
            ("st", MassUnit.Stone),
            ("g", MassUnit.Gram),
            ("t", MassUnit.Tonne),
        };

        /// <summary>
        /// Accepts "&lt;number&gt; &lt;unit&gt;" or a bare number in defaultUnit; unit text is
        /// case-insensitive, numbers use the invariant culture, with or without group separators as
        /// Convert writes them. Example: "500 g" gives 0.5, "2" with Tonne gives 2000 and
        /// "1,250.00 kg" gives 1250.
        /// </summary>
        public static bool TryParse(string value, MassUnit defaultUnit, out double kilograms)
        {
            kilograms = 0;

            if (value is null)
            {
                return false;
            }

            var text = value.Trim();

            // Aliases are tried in list order and the first one whose remainder parses as a number
            // wins, so "5 kilograms" is read through "kilograms" before "grams" or "g" are
            // checked; a suffix that leaves a non-number is skipped.
            foreach (var (unitText, unit) in aliases)
            {
                // Float allows a sign, a decimal point and an exponent, and AllowThousands accepts
                // comma groups; for example "1.5e3 g" ends in "g", leaves "1.5e3" and gives 1.5
                // kg.
                if (text.EndsWith(unitText, StringComparison.OrdinalIgnoreCase) &&
                    double.TryParse(
                        text.Substring(0, text.Length - unitText.Length).Trim(),
                        System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                        System.Globalization.CultureInfo.InvariantCulture,
                        out var quantity))
                {
                    kilograms = ToKilograms(quantity, unit);
                    return true;
                }
            }

            // When no unit suffix applies, the whole text is read as a number in defaultUnit;
            // blank text, or a unit without a number, fails here and returns false with kilograms
            // left at 0.
            if (double.TryParse(
                    text,
                    System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out var defaultQuantity))
            {
                kilograms = ToKilograms(defaultQuantity, defaultUnit);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each factor is the number of kilograms in one unit; the ounce is one sixteenth of the
        /// pound's 0.45359237 kg and the stone is fourteen pounds, which gives the values below.
        /// </summary>
        private static double KilogramsPerUnit(MassUnit unit) => unit switch
        {
            MassUnit.Kilogram => 1,
            MassUnit.Gram => 0.001,
            MassUnit.Milligram => 0.000001,
            MassUnit.Microgram => 0.000000001,
            MassUnit.Nanogram => 0.000000000001,
            MassUnit.Tonne => 1000,
            // Avoirdupois lb:
            // https://en.wikipedia.org/wiki/Pound_(mass))
            MassUnit.Pound => 0.45359237,

            // International avoirdupois ounce:
            // https://en.wikipedia.org/wiki/Ounce
            MassUnit.Ounce => 0.028349523125,

            // Avoirdupois stone:
            // https://en.wikipedia.org/wiki/Stone_(unit)
            MassUnit.Stone => 6.35029318,
            _ => throw new ArgumentOutOfRangeException(nameof(unit), unit, "Unsupported mass unit.")
        };
    }
}
