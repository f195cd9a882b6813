/// <summary>
/// Units of mass, energy and international units, numbered from zero in declared order.
/// </summary>
public enum Unit
{
    Kilogram,
    Gram,
    Milligram,
    Microgram,
    Nanogram,
    Tonne,
    Pound,
    Ounce,
    Stone,
    Joule,
    Kilojoule,
    Megajoule,
    Gigajoule,
    Calorie,
    Kilocalorie,
    Megacalorie,
    InternationalUnit,
    MegaInternationalUnit
}
