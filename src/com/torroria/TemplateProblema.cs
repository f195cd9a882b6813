/*
 * Prints a Problema by turning the whole object into a dictionary through
 * Utils.ObjectToDictionary, with no filtering.
 */
using com.torroria.domain;
using com.torroria.UIHelper;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TemplateProblema : TemplatePrinterSingleSection
    {
        public domain.Problema Problema;

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            return UIHelper.Utils.ObjectToDictionary(Problema);
        }
    }
}
