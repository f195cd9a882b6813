namespace TorroRia.InteropForms
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the M3 formula import file: one Formula element per formula.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Formulas
    {
        [XmlElement("Formula")]
        public FormulasFormula[] Formula { get; set; }
    }

    public class FormulasFormula
    {
        public string PlantCode { get; set; }
        public string FormulaCode { get; set; }
        public string FormulaVersion { get; set; }
        public string FormulaDescription { get; set; }
        public string FormulaDate { get; set; }
        public float TvaCode { get; set; }
        public int ICPECode { get; set; }
        public int CodeUN { get; set; }

        [XmlArrayItem("Component", IsNullable = false)]
        public FormulasFormulaComponent[] ComponentSections { get; set; }

        [XmlArrayItem("Family", IsNullable = false)]
        public FormulasFormulaFamily[] CompatibilitySections { get; set; }

        public FormulasFormulaLabels Labels { get; set; }
    }

    public class FormulasFormulaComponent
    {
        public string ComponentItemCode { get; set; }
        public double ComponentQuantity { get; set; }
        public string ComponentQuantityUOM { get; set; }
    }

    public class FormulasFormulaFamily
    {
        public string ComponentFamilyCode { get; set; }
        public string FamilyUOM { get; set; }
    }

    /// <summary>
    /// A formula's label texts in one language, as sections.
    /// </summary>
    public class FormulasFormulaLabels
    {
        public string LanguageCode { get; set; }

        [XmlArrayItem("LabelSection", IsNullable = false)]
        public FormulasFormulaLabelsLabelSection[] LabelSectionTypes { get; set; }
    }

    public class FormulasFormulaLabelsLabelSection
    {
        public string LabelSectionTitle { get; set; }
        public string LabelSectionType { get; set; }
        public int LabelSectionOrdre { get; set; }

        [XmlElement("LabelSectionLines")]
        public FormulasFormulaLabelsLabelSectionLabelSectionLines[] LabelSectionLines { get; set; }
    }

    /// <summary>
    /// Either plain lines or groups of subtitle, value and unit.
    /// </summary>
    public class FormulasFormulaLabelsLabelSectionLabelSectionLines
    {
        [XmlElement("LabelLine")]
        public string[] LabelLine { get; set; }

        [XmlElement("LabelSectionGroup")]
        public FormulasFormulaLabelsLabelSectionLabelSectionLinesLabelSectionGroup[] LabelSectionGroup { get; set; }
    }

    public class FormulasFormulaLabelsLabelSectionLabelSectionLinesLabelSectionGroup
    {
        public string LabelLineSubTitle { get; set; }
        public string LabelValue { get; set; }
        public string LabelUnit { get; set; }
    }
}
