namespace TorroRia.InteropForms
{
    using System;
    using System.Text.Json;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ChemeterInputDataPackage
    {

        private string nameField;

        private decimal capacityField;

        private byte capacityUnitField;

        private bool capacityUnitFieldSpecified;

        private decimal weightField;

        private bool weightFieldSpecified;

        private string packageTypeField;

        private string descriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte CapacityUnit
        {
            get
            {
                return this.capacityUnitField;
            }
            set
            {
                this.capacityUnitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacityUnitSpecified
        {
            get
            {
                return this.capacityUnitFieldSpecified;
            }
            set
            {
                this.capacityUnitFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightSpecified
        {
            get
            {
                return this.weightFieldSpecified;
            }
            set
            {
                this.weightFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PackageType
        {
            get
            {
                return this.packageTypeField;
            }
            set
            {
                this.packageTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ChemeterInputDataDelete
    {

        private string[] rawMaterialField;

        private string[] intermediateProductField;

        private string[] finalProductField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RawMaterial", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] RawMaterial
        {
            get
            {
                return this.rawMaterialField;
            }
            set
            {
                this.rawMaterialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IntermediateProduct", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] IntermediateProduct
        {
            get
            {
                return this.intermediateProductField;
            }
            set
            {
                this.intermediateProductField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FinalProduct", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] FinalProduct
        {
            get
            {
                return this.finalProductField;
            }
            set
            {
                this.finalProductField = value;
            }
        }
    }
}
