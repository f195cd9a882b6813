namespace TorroRia.InteropForms
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the Chemeter import file: the raw materials with their ingredients, and the final
    /// products with the raw materials they are mixed from.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ChemeterInputData
    {
        [XmlElement("RawMaterial")]
        public ChemeterInputDataRawMaterial[] RawMaterial { get; set; }

        [XmlElement("FinalProduct")]
        public ChemeterInputDataFinalProduct[] FinalProduct { get; set; }
    }

    public class ChemeterInputDataRawMaterial
    {
        public string Code { get; set; }
        public string Description1 { get; set; }

        [XmlElement("Ingredient")]
        public ChemeterInputDataRawMaterialIngredient[] Ingredient { get; set; }
    }

    /// <summary>
    /// A substance of a raw material, by CAS number, as a percentage.
    /// </summary>
    public class ChemeterInputDataRawMaterialIngredient
    {
        public string CasNumber { get; set; }
        public decimal Percentage { get; set; }
    }

    public class ChemeterInputDataFinalProduct
    {
        public string Code { get; set; }
        public string Description1 { get; set; }
        public string Remarks { get; set; }

        [XmlElement("Ingredient")]
        public ChemeterInputDataFinalProductIngredient[] Ingredient { get; set; }
    }

    /// <summary>
    /// A raw material of a final product, by its code, as a percentage.
    /// </summary>
    public class ChemeterInputDataFinalProductIngredient
    {
        public string MixtureCode { get; set; }
        public decimal Percentage { get; set; }
    }
}
