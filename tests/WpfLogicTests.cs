/*
 * Checks two helpers that need no WPF: MassUnits, which parses text to kilograms and converts
 * between units, and NaturalComparer, which orders objects by a text key taken from each one.
 */
using System.Linq;
using WpfControlLibrary;
using Xunit;

namespace TorroRia.Tests
{
    /// <summary>
    /// The parts of the WPF library that hold no WPF type, and so run under Mono.
    /// </summary>
    public class WpfLogicTests
    {
        [Fact]
        public void MassUnitsParseAndConvert()
        {
            // The out value is always in kilograms; the unit argument is used only when the text
            // names none, so "2" with Tonne gives 2000, while "3 kilograms" overrides Gram.
            Assert.True(MassUnits.TryParse("500 g", MassUnit.Kilogram, out var kg));
            Assert.Equal(0.5, kg, 12);
            Assert.True(MassUnits.TryParse("2", MassUnit.Tonne, out kg));
            Assert.Equal(2000, kg, 12);
            // Unit names are matched without regard to case or plural form; 10 lb is 4.5359237 kg.
            Assert.True(MassUnits.TryParse("10 LBS", MassUnit.Kilogram, out kg));
            Assert.Equal(4.5359237, kg, 12);
            Assert.True(MassUnits.TryParse("3 kilograms", MassUnit.Gram, out kg));
            Assert.Equal(3, kg, 12);
            // A mass as Convert shows it, with group separators, reads back.
            Assert.True(MassUnits.TryParse("1,250.00 kg", MassUnit.Gram, out kg));
            Assert.Equal(1250, kg, 12);
            // The comma is read as a group separator, giving 1250 rather than 1.25.
            Assert.True(MassUnits.TryParse("1,250", MassUnit.Kilogram, out kg));
            Assert.Equal(1250, kg, 12);
            // Text that is not a number, and null, return false instead of throwing.
            Assert.False(MassUnits.TryParse("ten kg", MassUnit.Kilogram, out _));
            Assert.False(MassUnits.TryParse(null, MassUnit.Kilogram, out _));

            // One pound taken through kilograms comes out as 16 ounces, within nine decimals.
            Assert.Equal(16, MassUnits.FromKilograms(MassUnits.ToKilograms(1, MassUnit.Pound), MassUnit.Ounce), 9);
            Assert.Equal(new[] { "kg", "g", "t", "lb", "oz" },
                new[] { MassUnit.Kilogram, MassUnit.Gram, MassUnit.Tonne, MassUnit.Pound, MassUnit.Ounce }.Select(MassUnits.GetAbbreviation));
        }

        [Fact]
        public void NaturalComparerOrdersObjectsByTheirText()
        {
            var rows = new[] { new { Id = "M10" }, new { Id = "m9" }, new { Id = (string)null }, new { Id = "M1" } };
            // The rows are of an anonymous type, so the key selector reads Id by reflection.
            var comparer = new NaturalComparer<object>(o => (string)o.GetType().GetProperty("Id").GetValue(o));

            var sorted = rows.OrderBy(r => (object)r, comparer).Select(r => r.Id);

            // Null sorts first, letter case is ignored, and digit runs compare as numbers, so m9
            // comes before M10.
            Assert.Equal(new[] { null, "M1", "m9", "M10" }, sorted);
        }
    }
}
