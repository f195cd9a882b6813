/*
 * Abstract base for table reports: subclasses push arbitrary objects through add, and GetData
 * exposes them, in insertion order, as the single "elements" entry.
 */
using com.torroria.domain;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public abstract class Tabela : TemplatePrinterSingleSection
    {
        /// <summary>
        /// Holds whatever subclasses add; nothing is filtered or deduplicated before it reaches the
        /// page.
        /// </summary>
        protected List<object> elements = new List<object>();

        protected void add(object element)
        {
            elements.Add(element);
        }

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            return new Dictionary<string, object>
            {
                { "elements", elements }
            };
        }
    }
}
