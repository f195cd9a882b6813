/*
 * Holds product label data for COM callers. Flat string properties carry header details and the
 * language fields. Raw materials, nutrients and additives are stored in arrays that grow one
 * element per Add call, while observations sit in StringArray objects. Additives are grouped by
 * functional group name, and each group keeps its own element array. Every array starts empty, so
 * the counts return 0 and the join returns an empty string before anything is added.
 */
namespace TorroRia.InteropForms
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>  
    /// Represents a product label containing information about ingredients, nutritional values, and additives.  
    /// Stores data about the composition and nutritional content of products.  
    /// </summary>  
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Etiqueta
    {
        public string COME_Nome { get; set; }
        public string COME_Morada1 { get; set; }
        public string COME_Morada2 { get; set; }
        public string COME_Localidade { get; set; }
        public string FORM_Codigo { get; set; }
        public string FORM_Radical { get; set; }
        public string FORM_Sessao { get; set; }
        public string FORM_Descricao { get; set; }
        public string FORM_Obs { get; set; }
        public string FORM_Quantidade { get; set; }
        public string FORM_Versao { get; set; }
        public string MIST { get; set; }
        public string FAMI { get; set; }
        public string SUBE { get; set; }
        public string APRE { get; set; }
        public string LINH { get; set; }
        public string TMIS { get; set; }
        public string MCOM { get; set; }
        public string TALI { get; set; }
        public string EFIS { get; set; }
        public string TANI { get; set; }
        public string ESPE { get; set; }
        public string MEMP { get; set; }
        public string UREI { get; set; }
        public string LOTE { get; set; }
        public string PESO { get; set; }
        public string CODB { get; set; }

        /// <summary>  
        /// Label language and the file name parts derived from it  
        /// </summary>  
        public string IDIOMA { get; set; } // pt-PT, en-GB  
        public string IDIOMA_FileName { get; set; } // pt-PT, en-UK  
        public string IDIOMA_FileName_Suffix { get; set; } // UK, PT

        /// <summary>  
        /// Array of raw materials.  
        /// </summary>  
        public EtiquetaElement[] MATP { get; set; } = new EtiquetaElement[0];
        /// <summary>
        /// Each call builds a new array one element longer and assigns it to MATP, so an array read
        /// from MATP earlier does not see the new element. Unit is left null.
        /// </summary>
        public void MATP_Add(string Id, string Name, string Quantity)
        {
            var element = new EtiquetaElement() { Id = Id, Name = Name, Quantity = Quantity };
            MATP = MATP.Append(element).ToArray();
        }

        /// <summary>
        /// The index is zero-based, and an index outside 0 to MATP_Count() - 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public EtiquetaElement MATP_Get(int index)
        {
            return MATP[index];
        }

        public int MATP_Count()
        {
            return MATP.Length;
        }

        /// <summary>
        /// Only the Name of each raw material is joined, in the order added. A null Name
        /// contributes empty text, so names A, null and C joined with ", " give "A, , C".
        /// </summary>
        public string MATP_Join(string separator)
        {
            return string.Join(separator, MATP.Select(m => m.Name));
        }

        /// <summary>  
        /// Genetically Modified Organisms information  
        /// </summary>  
        public StringArray OGM { get; set; } = new StringArray();

        /// <summary>  
        /// Observations regarding labeling requirements  
        /// </summary>  
        public StringArray OBS { get; set; } = new StringArray();
        public StringArray OBS_Grupos { get; set; } = new StringArray();
        public StringArray OBS_MPs { get; set; } = new StringArray();
        public StringArray OBS_Aditivos { get; set; } = new StringArray();

        /// <summary>  
        /// Array of NUTR  
        /// </summary>  
        public EtiquetaNUTR[] NUTR { get; set; } = new EtiquetaNUTR[0];
        /// <summary>
        /// Quantity and Unit stay strings while the two limits are doubles. As with MATP_Add, the
        /// array is replaced by a copy that is one element longer.
        /// </summary>
        public void NUTR_Add(string Id, string Name, string Quantity, string Unit, double LowerLimit, double UpperLimit)
        {
            var element = new EtiquetaNUTR() { Id = Id, Name = Name, Quantity = Quantity, Unit = Unit, LowerLimit = LowerLimit, UpperLimit = UpperLimit };
            NUTR = NUTR.Append(element).ToArray();
        }

        /// <summary>
        /// The index is zero-based, and an index outside 0 to NUTR_Count() - 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public EtiquetaNUTR NUTR_Get(int index)
        {
            return NUTR[index];
        }

        public int NUTR_Count()
        {
            return NUTR.Length;
        }

        /// <summary>  
        /// Array of additives with functional groups.  
        /// </summary>  
        public EtiquetaADIT[] ADIT { get; set; } = new EtiquetaADIT[0];

        /// <summary>
        /// Groups are matched by exact, case-sensitive Name. The first call for a name appends a
        /// new group at the end of ADIT, so groups keep the order in which their names first
        /// appear. Each element joins its group in call order.
        /// </summary>
        public void ADIT_Add(string GrupoFuncional, string Id, string Name, string Quantity, string Unit)
        {
            // Ensure the group exists  
            if (!ADIT.Any(e => e.Name == GrupoFuncional))
            {
                var newAdit = new EtiquetaADIT { Name = GrupoFuncional, Elements = new EtiquetaElement[0] };
                ADIT = ADIT.Append(newAdit).ToArray();
            }

            // First cannot fail here, because the step above ensures a group with this name
            // exists. If ADIT holds several groups with the same name, the first one receives the
            // element.
            var adit = ADIT.First(e => e.Name == GrupoFuncional);
            // The group object is changed in place, so ADIT itself is only replaced when a new
            // group is created. An existing group must have a non-null Elements array for this
            // append to work.
            adit.Elements = adit.Elements.Append(new EtiquetaElement { Id = Id, Name = Name, Quantity = Quantity, Unit = Unit }).ToArray();
        }

        public string GRUPO_Aditivos { get; set; }

        /// <summary>
        /// This plain holder is shared by raw materials, by additive group elements and, through
        /// inheritance, by nutrients.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class EtiquetaElement
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public string Quantity { get; set; }
            public string Unit { get; set; }
        }

        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class EtiquetaNUTR : EtiquetaElement
        {
            public double LowerLimit { get; set; }
            public double UpperLimit { get; set; }
        }

        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class EtiquetaADIT
        {
            public string Name { get; set; }
            /// <summary>
            /// ADIT_Add starts this as an empty array for the groups it creates.
            /// </summary>
            public EtiquetaElement[] Elements { get; set; }
        }
    }
}
