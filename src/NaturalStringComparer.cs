using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;

// Based on: https://stackoverflow.com/a/880785
// Implements: StrCmpLogicalW (Logical string comparer - compares alphabetically, but number in the string are compared by value, i.e. Test10 comes after Test9
public sealed class NaturalStringComparer : System.Collections.Generic.IComparer<string>
{
    private readonly ListSortDirection _direction;

    public NaturalStringComparer(ListSortDirection direction = ListSortDirection.Ascending)
    {
        _direction = direction;
    }
    
    public int Compare(string x, string y)
    {
        // Descending order swaps the arguments, which reverses the sign of the native result
        // without negating it.
        return _direction == ListSortDirection.Ascending
            ? SafeNativeMethods.StrCmpLogicalW(x, y)
            : SafeNativeMethods.StrCmpLogicalW(y, x);
    }
    
    [SuppressUnmanagedCodeSecurity]
    private static class SafeNativeMethods
    {
        /// <summary>
        /// CharSet.Unicode marshals the strings as UTF-16, which the wide-character StrCmpLogicalW
        /// entry point expects.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(string psz1, string psz2);
    }
}
