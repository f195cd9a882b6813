/*
 * Builds an XML export of formulas, with optional per-formula label sections, and writes it to a
 * file. Callers fill the formula and label lists through AddFormula and AddEtiqueta, then call
 * Export. Export maps each formula to a FormulasFormula: a header, components whose codes may be
 * converted, and a compatibility family. It pairs each formula with the label at the same index,
 * turns that label into sections with GetSections, and serializes the whole Formulas object to the
 * given path. GetSections adds four fixed sections, then up to five additive categories through
 * GetSectionKMS, each of which contributes two sections or none. Nothing clears the lists, so a
 * second Export writes everything added so far.
 */
using com.torroria.domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using TorroRia.InteropForms;
using static TorroRia.InteropForms.Etiqueta;

namespace com.torroria.InteropForms
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class M3Export
    {
        /// <summary>
        /// Export looks up each raw-material code here; a code with no entry in MateriasPrimas is
        /// written as it is.
        /// </summary>
        public ConversaoCodigos ConversaoCodigos = new ConversaoCodigos();

        /// <summary>
        /// The caller adds one label per formula, in the formulas' order: Export writes each
        /// formula with the label added in its place.
        /// </summary>
        protected List<Etiqueta> etiquetas = new List<Etiqueta>();
        /// <summary>
        /// Index i of this list is paired with index i of etiquetas, so insertion order matters.
        /// </summary>
        protected List<Formula> formulas = new List<Formula>();

        public void AddFormula(Formula formula) => formulas.Add(formula);
        /// <summary>
        /// A null label may be added to keep later labels aligned; Export skips labels for that
        /// formula.
        /// </summary>
        public void AddEtiqueta(Etiqueta etiqueta) => etiquetas.Add(etiqueta);

        /// <summary>
        /// Returns either no sections or exactly two for one additive category: one section with a
        /// group per element, and a flattened "_KMS" copy whose order is shifted by 1000.
        /// </summary>
        private List<FormulasFormulaLabelsLabelSection> GetSectionKMS(string type, string title, int order, Etiqueta etq)
        {
            List<FormulasFormulaLabelsLabelSection> sections = new List<FormulasFormulaLabelsLabelSection>();
            // The trailing space stops a prefix match across categories: with type "FAD_A1", a
            // name "FAD_A10 x" does not match, but "FAD_A1 x" does. Only the first matching entry
            // is used, and a missing entry or null Elements yields an empty list.
            EtiquetaElement[] elements = etq.ADIT.FirstOrDefault(add => add.Name.StartsWith(type + " "))?.Elements;

            if (elements != null)
            {
                sections.Add(new FormulasFormulaLabelsLabelSection()
                {
                    LabelSectionTitle = title,
                    LabelSectionType = type,
                    LabelSectionOrdre = order,
                    LabelSectionLines = new FormulasFormulaLabelsLabelSectionLabelSectionLines[] { new FormulasFormulaLabelsLabelSectionLabelSectionLines() {
                                        // One group per element, in element order, carrying name,
                                        // quantity and unit separately.
                                        LabelSectionGroup = elements.Select(elem => new FormulasFormulaLabelsLabelSectionLabelSectionLinesLabelSectionGroup()
                                        {
                                            LabelLineSubTitle = elem.Name,
                                            LabelValue = elem.Quantity,
                                            LabelUnit = elem.Unit
                                        }).ToArray() }
                                    }
                });

                // The same elements repeated as a single text line; for order 5 the section order
                // becomes 1005 and the type becomes "FAD_A1_KMS".
                sections.Add(new FormulasFormulaLabelsLabelSection()
                {
                    LabelSectionTitle = title,
                    LabelSectionType = type + "_KMS",
                    LabelSectionOrdre = 1000 + order,
                    LabelSectionLines = new FormulasFormulaLabelsLabelSectionLabelSectionLines[] { new FormulasFormulaLabelsLabelSectionLabelSectionLines() {
                                        // Elements ("A", 10, "mg") and ("B", 2, "g") produce the
                                        // one line "A 10 mg, B 2 g".
                                        LabelLine = new string[] { string.Join(", ", elements.Select(elem => elem.Name + " " + elem.Quantity + " " + elem.Unit)) } }
                                    }
                });
            }

            // An empty list lets the caller's AddRange add nothing for an absent category.
            return sections;
        }

        /// <summary>
        /// Produces sections with orders 1 to 4, always present, followed by 0 or 2 sections for
        /// each of orders 5 to 9, so 4 to 14 sections in all.
        /// </summary>
        private FormulasFormulaLabels GetSections(Formula formula, Etiqueta etq)
        {
            List<FormulasFormulaLabelsLabelSection> sections = new List<FormulasFormulaLabelsLabelSection>();
            // The usage section holds exactly one line, the label's MEMP text.
            sections.Add(new FormulasFormulaLabelsLabelSection()
            {
                LabelSectionTitle = "MODE D'EMPLOI",
                LabelSectionType = "MOE",
                LabelSectionOrdre = 1,
                LabelSectionLines = new FormulasFormulaLabelsLabelSectionLabelSectionLines[] { new FormulasFormulaLabelsLabelSectionLabelSectionLines() { LabelLine = new string[] { etq.MEMP } } }
            });

            sections.Add(new FormulasFormulaLabelsLabelSection()
            {
                LabelSectionTitle = "MENTIONS SPECIALES",
                LabelSectionType = "MS",
                LabelSectionOrdre = 2,
                LabelSectionLines = new FormulasFormulaLabelsLabelSectionLabelSectionLines[] { new FormulasFormulaLabelsLabelSectionLabelSectionLines{
                  // The lines from OBS come first, followed by the lines from OGM.
                  LabelLine = etq.OBS.Value.Concat(etq.OGM.Value).ToArray() } }
            });

            sections.Add(new FormulasFormulaLabelsLabelSection()
            {
                LabelSectionTitle = "COMPOSITION",
                LabelSectionType = "COM",
                LabelSectionOrdre = 3,
                LabelSectionLines = new FormulasFormulaLabelsLabelSectionLabelSectionLines[] { new FormulasFormulaLabelsLabelSectionLabelSectionLines{
                  // One line per entry of MATP, holding only its name.
                  LabelLine = etq.MATP.Select(m => m.Name).ToArray() } }
            });

            // The additives heading is written with no lines; the additive details come from the
            // category sections that follow.
            sections.Add(new FormulasFormulaLabelsLabelSection()
            {
                LabelSectionTitle = "ADDITIFS",
                LabelSectionType = "ADD",
                LabelSectionOrdre = 4,
                LabelSectionLines = new FormulasFormulaLabelsLabelSectionLabelSectionLines[0] 
            });

            // Each category is searched for in ADIT by its type prefix, so a label without that
            // entry simply lacks these two sections.
            sections.AddRange(GetSectionKMS("FAD_A1", "VITAMINES", 5, etq));
            sections.AddRange(GetSectionKMS("FAD_A5", "OLIGO-ELEMENTS", 6, etq));
            sections.AddRange(GetSectionKMS("FAD_A11", "CONSERVATEURS", 7, etq));
            sections.AddRange(GetSectionKMS("FAD_A2", "ANTIOXYGENES", 8, etq));
            sections.AddRange(GetSectionKMS("FAD_A10", "MELANGE DE SUBSTANCES AROMATIQUES", 9, etq));

            // The label's IDIOMA becomes the language code of the whole label block.
            return new FormulasFormulaLabels()
            {
                LanguageCode = etq.IDIOMA,
                LabelSectionTypes = sections.ToArray()
            };
        }

        public void Export(string path)
        {
            // The index overload provides i to pair each formula with its label. The projection is
            // lazy and runs only when ToArray is called below, so any exception from a formula
            // surfaces there.
            IEnumerable<FormulasFormula> ffs = formulas.Select((formula, i) =>
            {
                FormulasFormula ff = new FormulasFormula();
                
                // Header
                ff.PlantCode = "PT1680";
                // Id must contain a dot. For Id "1234.5", FormulaCode is "1234", and the next line
                // gives FormulaVersion "Y000005". A version longer than six digits is not padded,
                // and text after a second dot is ignored.
                ff.FormulaCode = formula.Id.Split('.')[0];
                ff.FormulaVersion = "Y" + formula.Id.Split('.')[1].PadLeft(6, '0');
                ff.FormulaDescription = formula.Name;
                // Day, month and four-digit year are written with no separators.
                ff.FormulaDate = formula.DataAtualizacao.ToString("ddMMyyyy");

                // These three values are the same for every exported formula.
                ff.TvaCode = 4.662F;
                ff.ICPECode = 4510;
                ff.CodeUN = 3077;
 
                // One component per raw material in the formula's order, with the quantity always
                // labelled in KG.
                ff.ComponentSections = formula.MateriasPrimas.Select(mp => new FormulasFormulaComponent()
                {
                    ComponentItemCode = ConversaoCodigos.MateriasPrimas.ContainsKey(mp.MateriaPrima.Codigo) ? ConversaoCodigos.MateriasPrimas.GetValue(mp.MateriaPrima.Codigo) : mp.MateriaPrima.Codigo,
                    ComponentQuantity = mp.Quantidade,
                    ComponentQuantityUOM = "KG",
                }).ToArray();

                ff.CompatibilitySections = new FormulasFormulaFamily[] {
                    new FormulasFormulaFamily() {
                        // Metadata1 "12" yields the family code "S12".
                        ComponentFamilyCode = "S" + formula.Metadata1,
                        FamilyUOM = "INC"
                    }
                };

                // A formula with no label in its place gets no Labels.
                if (i < etiquetas.Count && etiquetas[i] != null)
                    ff.Labels = GetSections(formula, etiquetas[i]);

                return ff;
            });

            Formulas export = new Formulas()
            {
                Formula = ffs.ToArray()
            };
    
            // The serializer maps the Formulas type graph to XML elements through its XML
            // serialization attributes.
            XmlSerializer serializer = new XmlSerializer(typeof(Formulas));
            // StreamWriter creates the file or overwrites an existing one, writing UTF-8; the
            // using block flushes and closes it even if serialization throws.
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, export);
            }
        }
    }
}
