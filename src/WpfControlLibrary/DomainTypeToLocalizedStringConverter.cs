/*
 * One-way WPF value converter that turns a DomainTypes enum value into display text. Six members
 * map to fixed string resources. Any other member is looked up in the resource manager under a key
 * built from its enum name, falling back to the name itself. Non-enum values pass through as their
 * ToString text, and null stays null.
 */
using System;
using System.Windows.Data;
using static com.torroria.domain.Storage;

namespace WpfControlLibrary
{
    public class DomainTypeToLocalizedStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DomainTypes)
            {
                DomainTypes dt = (DomainTypes)value;
                // The switch is on the boxed value; the enum cases still match because each
                // constant pattern is tested against the boxed enum.
                switch (value)
                {
                    case DomainTypes.Formula:
                        return com.torroria.UIHelper.StringsVB6._formula;
                    case DomainTypes.Problema:
                        return com.torroria.UIHelper.StringsVB6._problema;
                    case DomainTypes.Nutriente:
                        return com.torroria.UIHelper.StringsVB6._nutriente;
                    case DomainTypes.MateriaPrima:
                        return com.torroria.UIHelper.StringsVB6._materia_prima;
                    case DomainTypes.UnProd:
                        return com.torroria.UIHelper.StringsVB6._unidade_de_producao;
                    case DomainTypes.ListaPrecos:
                        return com.torroria.UIHelper.StringsVB6._lista_de_precos;
                    default:
                        // For a member named Foo the key is "_enum_DomainType_Foo"; if the
                        // resources lack that key, GetString returns null and "Foo" is shown.
                        var resourceName = $"_enum_DomainType_{dt}";
                        return com.torroria.UIHelper.StringsVB6.ResourceManager.GetString(resourceName) ?? dt.ToString();
                }
            }
            else
            {
                return value == null ? null : value.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only source-to-target conversion is supported, so any binding that writes a value
            // back through this converter throws.
            throw new NotImplementedException();
        }
    }
}
