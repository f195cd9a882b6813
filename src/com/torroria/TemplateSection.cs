/*
 * The unit that is serialized for the print page: a template name, its data, and options that
 * GetDataJSON fills in. No naming policy is set, so property names reach the JSON exactly as
 * written here.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace com.torroria
{
    public class TemplateSection
    {
        public class TemplateOptions
        {
            public string lang { get; set; }
            public string footer { get; set; }
            public string logo { get; set; }
            public string massUnit { get; set; }
            public TemplatePrinterHeader header { get; set; }
            public Dictionary<string, string> resources { get; set; }
        }

        public class TemplatePrinterHeader
        {
            public string Nome { get; set; }
            public string Morada { get; set; }
            public string Localidade { get; set; }
            public string CodigoPostal { get; set; }
            public string Produtor { get; set; }
        }

        /// <summary>
        /// The page uses this name to choose how to render the section; it is the producing class's
        /// type name.
        /// </summary>
        public string template { get; set; }
        public object data { get; set; }
        /// <summary>
        /// Left empty by GetSections; GetDataJSON sets it on every section just before
        /// serialization.
        /// </summary>
        public TemplateOptions options { get; set; }
    }
}
