/*
 * Combines other single-section templates into one printable document: templates are gathered
 * through AddTemplate, and GetData puts all their sections, in the order they were added, under
 * one "Sections" key.
 */
using com.torroria.domain;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Listagem : TemplatePrinterSingleSection
    {
        private List<TemplatePrinterSingleSection> templates = new List<TemplatePrinterSingleSection>();

        public void AddTemplate(TemplatePrinterSingleSection template)
        {
            templates.Add(template);
        }

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            // SelectMany is deferred, so each added template's GetSections runs only when the
            // sequence is enumerated, such as during JSON serialization.
            return new Dictionary<string, object>
            {
                { "Sections", templates.SelectMany(t => t.GetSections())}
            };
        }
    }
}
