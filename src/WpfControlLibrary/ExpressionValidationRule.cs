/*
 * Validates binding input as an expression: the value's text, or an empty string when the value is
 * null, goes to Nutriente.ExpressionTest, and any exception it throws becomes an invalid result
 * carrying its message.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using com.torroria.domain;

namespace WpfControlLibrary
{
    public class ExpressionValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                var valueAsString = value?.ToString() ?? string.Empty;
                Nutriente.ExpressionTest(valueAsString);
                return ValidationResult.ValidResult;
            }
            catch (Exception ex)
            {
                return new ValidationResult(false, ex.Message);
            }
        }
    }
}
