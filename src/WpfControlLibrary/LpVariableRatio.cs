/*
 * Converts a bound LpVariable into its Value divided by its Problema's PrevisaoFabrico. It only
 * converts one way, because ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using com.torroria.domain;

namespace WpfControlLibrary
{
    public class LpVariableRatio : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var variable = value as LpVariable;
            return variable.Value/variable.Problema.PrevisaoFabrico;
        }

        public object ConvertBack(object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
