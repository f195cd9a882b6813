namespace TorroRia.InteropForms
{
    using System;

    /// <summary>
    /// Root of the M3 formula import file.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Formulas
    {

        private FormulasFormula[] formulaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Formula", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FormulasFormula[] Formula
        {
            get
            {
                return this.formulaField;
            }
            set
            {
                this.formulaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormula
    {

        private string plantCodeField;

        private string formulaCodeField;

        private string formulaVersionField;

        private string formulaDescriptionField;

        private string formulaDateField;

        private float tvaCodeField;

        private int iCPECodeField;

        private int codeUNField;

        private FormulasFormulaComponent[] componentSectionsField;

        private FormulasFormulaFamily[] compatibilitySectionsField;

        private FormulasFormulaLabels labelsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PlantCode
        {
            get
            {
                return this.plantCodeField;
            }
            set
            {
                this.plantCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FormulaCode
        {
            get
            {
                return this.formulaCodeField;
            }
            set
            {
                this.formulaCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FormulaVersion
        {
            get
            {
                return this.formulaVersionField;
            }
            set
            {
                this.formulaVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FormulaDescription
        {
            get
            {
                return this.formulaDescriptionField;
            }
            set
            {
                this.formulaDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FormulaDate
        {
            get
            {
                return this.formulaDateField;
            }
            set
            {
                this.formulaDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float TvaCode
        {
            get
            {
                return this.tvaCodeField;
            }
            set
            {
                this.tvaCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ICPECode
        {
            get
            {
                return this.iCPECodeField;
            }
            set
            {
                this.iCPECodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CodeUN
        {
            get
            {
                return this.codeUNField;
            }
            set
            {
                this.codeUNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Component", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public FormulasFormulaComponent[] ComponentSections
        {
            get
            {
                return this.componentSectionsField;
            }
            set
            {
                this.componentSectionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Family", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public FormulasFormulaFamily[] CompatibilitySections
        {
            get
            {
                return this.compatibilitySectionsField;
            }
            set
            {
                this.compatibilitySectionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FormulasFormulaLabels Labels
        {
            get
            {
                return this.labelsField;
            }
            set
            {
                this.labelsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormulaComponent
    {

        private string componentItemCodeField;

        private double componentQuantityField;

        private string componentQuantityUOMField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComponentItemCode
        {
            get
            {
                return this.componentItemCodeField;
            }
            set
            {
                this.componentItemCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double ComponentQuantity
        {
            get
            {
                return this.componentQuantityField;
            }
            set
            {
                this.componentQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComponentQuantityUOM
        {
            get
            {
                return this.componentQuantityUOMField;
            }
            set
            {
                this.componentQuantityUOMField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormulaFamily
    {

        private string componentFamilyCodeField;

        private string familyUOMField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComponentFamilyCode
        {
            get
            {
                return this.componentFamilyCodeField;
            }
            set
            {
                this.componentFamilyCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FamilyUOM
        {
            get
            {
                return this.familyUOMField;
            }
            set
            {
                this.familyUOMField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormulaLabels
    {

        private string languageCodeField;

        private FormulasFormulaLabelsLabelSection[] labelSectionTypesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LanguageCode
        {
            get
            {
                return this.languageCodeField;
            }
            set
            {
                this.languageCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LabelSection", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public FormulasFormulaLabelsLabelSection[] LabelSectionTypes
        {
            get
            {
                return this.labelSectionTypesField;
            }
            set
            {
                this.labelSectionTypesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormulaLabelsLabelSection
    {

        private string labelSectionTitleField;

        private string labelSectionTypeField;

        private int labelSectionOrdreField;

        private FormulasFormulaLabelsLabelSectionLabelSectionLines[] labelSectionLinesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LabelSectionTitle
        {
            get
            {
                return this.labelSectionTitleField;
            }
            set
            {
                this.labelSectionTitleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LabelSectionType
        {
            get
            {
                return this.labelSectionTypeField;
            }
            set
            {
                this.labelSectionTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LabelSectionOrdre
        {
            get
            {
                return this.labelSectionOrdreField;
            }
            set
            {
                this.labelSectionOrdreField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LabelSectionLines", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FormulasFormulaLabelsLabelSectionLabelSectionLines[] LabelSectionLines
        {
            get
            {
                return this.labelSectionLinesField;
            }
            set
            {
                this.labelSectionLinesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormulaLabelsLabelSectionLabelSectionLines
    {

        private string[] labelLineField;

        private FormulasFormulaLabelsLabelSectionLabelSectionLinesLabelSectionGroup[] labelSectionGroupField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LabelLine", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] LabelLine
        {
            get
            {
                return this.labelLineField;
            }
            set
            {
                this.labelLineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LabelSectionGroup", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FormulasFormulaLabelsLabelSectionLabelSectionLinesLabelSectionGroup[] LabelSectionGroup
        {
            get
            {
                return this.labelSectionGroupField;
            }
            set
            {
                this.labelSectionGroupField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class FormulasFormulaLabelsLabelSectionLabelSectionLinesLabelSectionGroup
    {

        private string labelLineSubTitleField;

        private string labelValueField;

        private string labelUnitField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LabelLineSubTitle
        {
            get
            {
                return this.labelLineSubTitleField;
            }
            set
            {
                this.labelLineSubTitleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LabelValue
        {
            get
            {
                return this.labelValueField;
            }
            set
            {
                this.labelValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LabelUnit
        {
            get
            {
                return this.labelUnitField;
            }
            set
            {
                this.labelUnitField = value;
            }
        }
    }
}
