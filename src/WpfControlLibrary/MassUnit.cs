/*
 * Lists the mass units a caller can pass to the price windows.
 */
namespace WpfControlLibrary
{
    public enum MassUnit
    {
        Kilogram, Gram, Milligram, Microgram, Nanogram, Tonne, Pound, Ounce, Stone
    }
}
