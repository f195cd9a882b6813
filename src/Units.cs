using System.Collections.Generic;
using System;

/// <summary>
/// Converts amounts between unit texts (the Unit enum's units): mass to mass, energy to energy,
/// international units to international units. Texts are matched case-insensitively.
/// </summary>
public static class Units {

    /// <summary>
    /// Each unit's texts, and its size in the smallest unit of its kind so that every factor is a
    /// whole number: mass in nanograms, energy in millijoules (1 cal = 4.184 J), IU in units.
    /// </summary>
    private static readonly Dictionary<Unit, Tuple<string[], double>> units = new Dictionary<Unit, Tuple<string[], double>> {
        { Unit.Kilogram, Tuple.Create(new[] { "kg" }, 1e12) },
        { Unit.Gram, Tuple.Create(new[] { "g" }, 1e9) },
        { Unit.Milligram, Tuple.Create(new[] { "mg" }, 1e6) },
        { Unit.Microgram, Tuple.Create(new[] { "mcg", "µg", "ug" }, 1e3) },
        { Unit.Nanogram, Tuple.Create(new[] { "ng" }, 1.0) },
        { Unit.Tonne, Tuple.Create(new[] { "t", "ton" }, 1e15) },
        { Unit.Pound, Tuple.Create(new[] { "lb" }, 453592370000.0) },
        { Unit.Ounce, Tuple.Create(new[] { "oz" }, 28349523125.0) },
        { Unit.Stone, Tuple.Create(new[] { "st" }, 6350293180000.0) },
        { Unit.Joule, Tuple.Create(new[] { "j" }, 1e3) },
        { Unit.Kilojoule, Tuple.Create(new[] { "kj" }, 1e6) },
        { Unit.Megajoule, Tuple.Create(new[] { "mj" }, 1e9) },
        { Unit.Gigajoule, Tuple.Create(new[] { "gj" }, 1e12) },
        { Unit.Calorie, Tuple.Create(new[] { "cal" }, 4184.0) },
        { Unit.Kilocalorie, Tuple.Create(new[] { "kcal" }, 4184000.0) },
        { Unit.Megacalorie, Tuple.Create(new[] { "mcal" }, 4184000000.0) },
        { Unit.InternationalUnit, Tuple.Create(new[] { "ui", "iu" }, 1.0) },
        { Unit.MegaInternationalUnit, Tuple.Create(new[] { "mui", "miu" }, 1e6) },
    };

    /// <summary>
    /// Gives the factor of a unit text and its kind (mass, energy or IU, then any qualifier in
    /// brackets, as in "UI(a)"). "%" is g per 100 g and nutrient amounts are per kg, so 1 % is
    /// 10 g. Throws ArgumentException for an unknown text.
    /// </summary>
    private static double Parse(string text, out string kind) {
        string name = text.Trim().ToLowerInvariant();
        string qualifier = "";
        int open = name.IndexOf('(');
        if (open > 0 && name.EndsWith(")")) {
            qualifier = name.Substring(open);
            name = name.Substring(0, open).Trim();
        }
        if (name == "%") {
            kind = Unit.Kilogram.ToString();
            return 1e10;
        }
        foreach (var unit in units) {
            if (Array.IndexOf(unit.Value.Item1, name) >= 0) {
                kind = (unit.Key <= Unit.Stone ? Unit.Kilogram : unit.Key <= Unit.Megacalorie ? Unit.Joule : Unit.InternationalUnit) + qualifier;
                return unit.Value.Item2;
            }
        }
        throw new ArgumentException("Unknown unit \"" + text + "\".");
    }

    /// <summary>
    /// Converts value between units of the same kind; "%" counts as mass, so 2.5 "%" gives 25 "g"
    /// and 25 "g" gives 2.5 "%". Units of different kinds throw ArgumentException.
    /// </summary>
    public static double ConvertUnitWithPercent(double value, string fromUnit, string toUnit) {
        double from = Parse(fromUnit, out string fromKind);
        double to = Parse(toUnit, out string toKind);
        if (fromKind != toKind) {
            throw new ArgumentException("Cannot convert \"" + fromUnit + "\" to \"" + toUnit + "\".");
        }
        return value * from / to;
    }
}
