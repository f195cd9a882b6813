/*
 * Holds the license data that LicenseManager deserializes from a verified token payload; with
 * default System.Text.Json options the JSON property names must match these lowercase names
 * exactly. The nested types carry version details and the module switches with their formula
 * lists. Every class is exposed to COM through an auto-dual interface, while the machine
 * dictionary stays hidden from COM.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDual)]
public class License 
{
    /// <summary>
    /// Keys have the form Table.Field, either a WMI class and property or Context plus an
    /// environment variable name; LoadLicense rejects the license if this is null or empty, or if
    /// any entry differs on the current machine.
    /// </summary>
    [ComVisible(false)]
    public Dictionary<string, string> machine { get; set; }
    public string id { get; set; }    
    public Modules modules { get; set; }
    public LicenseVersion version { get; set; }
    public bool password_disabled { get; set; }
    public string owner { get; set; }
    public string user { get; set; }
    public string logo { get; set; }
    public int expires { get; set; }   

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LicenseVersion
    {
        public string current { get; set; }
        public string url { get; set; }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Modules
    {
        public bool mod_arracoamentos_ruminantes { get; set; }
        public bool mod_controlo_fabrico { get; set; }
        public bool mod_etiquetae_fichas_tecnicas { get; set; }
        public bool gra_optimizacao_continua { get; set; }
        public bool gra_formul_cont_suavizacao { get; set; }
        public bool gra_avaliacao_simples { get; set; }
        public bool gra_avaliacao_plural { get; set; }
        public bool gra_arracoamentos_prod_leite { get; set; }
        public bool gra_arracoamentos_prod_carne { get; set; }
        public bool gra_auditoria_formulas { get; set; }        
        public int num_unidades_exploracao { get; set; }
        public int mod_multi { get; set; }

        /// <summary>
        /// Initialized so that a license whose JSON omits formulas still gives a non-null object,
        /// and likewise for the two arrays below.
        /// </summary>
        public Formulas formulas { get; set; } = new Formulas();
        
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class Formulas
        {
            public string[] exports { get; set; } = new string[0];
            public string[] imports { get; set; } = new string[0];
        }
    }   
}
