/*
 * Base for templates that print as a single section, named after the concrete class, whose data
 * comes from the subclass's GetData.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria
{
    public abstract class TemplatePrinterSingleSection : TemplatePrinter
    {
        public abstract Dictionary<string, object> GetData();

        [ComVisible(false)]
        public override List<TemplateSection> GetSections()
        {
            // GetType().Name gives the runtime class, so a subclass's sections carry the subclass
            // name as their template.
            return new List<TemplateSection> { new TemplateSection { template = GetType().Name, data = GetData() } };
        }
    }
}
