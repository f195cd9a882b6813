/*
 * Defines the three settings shapes that Settings reads from and writes to JSON: application
 * preferences, per-location options and the "Un" options. Each one derives from _SettingsBase, so
 * it also carries the keyed per-form stores. Property initializers supply defaults for anything a
 * file leaves out. SettingsApp also keeps a recent-path list capped at ten entries, plus a list of
 * nested SettingsLoc records that are found or created by path.
 */
using com.torroria.InteropForms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using System.Threading;
using System.Xml.Serialization;

namespace com.torroria.InteropForms.Settings
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SettingsApp : _SettingsBase
    {
        public bool ShowMsgMulti { get; set; } = true;
        /// <summary>
        /// Both default to the two-letter UI language of the thread that constructs the object, for
        /// example "pt".
        /// </summary>
        public string LocaleData { get; set; } = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        public string Locale { get; set; } = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        public int Stocks_Year { get; set; }
        public string FontName { get; set; } = "Segoe UI";
        public int FontSize { get; set; }
        public int FontDec { get; set; } = 2;                   // Nº de Decimais a Apresentar
        public bool Form_ArracPG_ImprimirCustosAnimalLeite { get; set; } = true;
        /// <summary>
        /// The default is nine offsets from -4 to 4.
        /// </summary>
        public short[] Form_ArracPG_IncrementoLeite { get; set; } = { -4, -3, -2, -1, 0, 1, 2, 3, 4 };
        /// <summary>
        /// Replaces one entry in place; an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public void Form_ArracPG_IncrementoLeite_update(short index, short value) { Form_ArracPG_IncrementoLeite[index] = value; }
        public int CorJanela { get; set; } = 15724527;          // A cor de fundo das janelas
        public int FGCorFundo { get; set; } = 14671839;         // A cor de fundo dos formulario de registo
        public int FGCorFix { get; set; } = 13619151;           // A cor de fundo dos campos fixos do formulario de registo
        public int CelActiva { get; set; } = 8454016;           // O cor de fundo para a celula actual
        public int FundoCombo { get; set; } = 16777124;         // A cor de fundo das listas suspensas
        public int CorTitulo { get; set; } = 16711680;          // O cor para titulo de categoria
        public int CorSubTitulo { get; set; } = 8388608;        // O cor para titulo de sub-categoria
        public int Form_Cores_OrdemPredefCor { get; set; }      // O valor actual do código de ordem do conteúdo duma célula (constate ou variável) para atribuicào automatica de cor
        public int CorDados { get; set; }                       // A cor de fundo da celula activa
        public int CorTitFG { get; set; }                       // A cor para titulo de categoria do formulario de registo

        public string CaminhoEtiq { get; set; }

        public string CaminhoExport { get; set; }

        public string CaminhoExcel { get; set; }

        /// <summary>
        /// The JSON key is "LocsRecent_29", not the property name, so files must use that key to
        /// restore the list.
        /// </summary>
        [JsonPropertyName("LocsRecent_29")]
        public StringArray LocsRecent { get; set; } = new StringArray();

        public void LocsRecent_Add(string filepath)
        {
            // Prepending and then applying Distinct keeps the first occurrence, so re-adding a
            // known path moves it to the front. For example, ["b","a"] plus "a" gives ["a","b"].
            // Take keeps at most ten paths, and the comparison is case-sensitive.
            LocsRecent.Value = LocsRecent.Value.Prepend(filepath).Distinct().Take(10).ToArray();
        }

        /// <summary>
        /// Hidden from COM but still serialized; inside SettingsApp the name SettingsLoc resolves
        /// to the nested class below, not the top-level one.
        /// </summary>
        [ComVisible(false)]
        public List<SettingsLoc> Locs { get; set; } = new List<SettingsLoc>();

        /// <summary>
        /// Matches Path exactly. On a miss it creates an entry and appends it, so the returned
        /// object is always in Locs and any change to it is saved with the application settings.
        /// </summary>
        public SettingsLoc LocsGet(string path)
        {
            SettingsLoc loc = Locs.Find(x => x.Path == path);
            if (loc == null)
            {
                loc = new SettingsLoc() { Path = path };
                Locs.Add(loc);
            }
            return loc;
        }


        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class SettingsLoc
        {
            public string Path { get; set; }
            public string Un { get; set; } = "0";
            public string ConvNut { get; set; }
            public string ConvMP { get; set; }
            public string ConvFF { get; set; }
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SettingsLoc : _SettingsBase
    {
        public enum BackupFrequencyEnum
        {
            NEVER,
            ALWAYS,
            DAILY,
            WEEKLY,
            MONTHLY
        }

        public string Locale { get; set; } = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        public string BackupDirectory { get; set; }
        /// <summary>
        /// A new location defaults to backing up on every occasion the frequency is checked.
        /// </summary>
        public BackupFrequencyEnum BackupFrequency { get; set; } = BackupFrequencyEnum.ALWAYS;
        /// <summary>
        /// The default header is a space-separated list of field names.
        /// </summary>
        public string FormulasExport_ETQ_TXT_HeaderFormat { get; set; } = "FORM Radical Versao Descricao Obs Quantidade Sessao";
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SettingsUn : _SettingsBase
    {
        public string LastPricesList { get; set; } = "Base.prc";
        /// <summary>
        /// Read-only, so it is derived from FormBoolean entry "FormulaList.mnuEncodingANSI"
        /// (default false) and is changed through BooleanSet("FormulaList", "mnuEncodingANSI",
        /// ...). The two properties below work the same way.
        /// </summary>
        public bool FORM_FormulaList_mnuEncodingANSI { get { return BooleanGet("FormulaList", "mnuEncodingANSI", false); } }
 
        public bool FORM_FormulaList_mnuUnitExportPercent { get { return BooleanGet("FormulaList", "mnuUnitExportPercent", false); } }
        public bool FORM_FormulaList_mnuExportEtqDatasAuto { get { return BooleanGet("FormulaList", "mnuExportEtqDatasAuto", false); } }
        public StringArray FORM_FormulaList_mnuOptionsEtqLang { get; set; } = new StringArray();

        /// <summary>
        /// The values are explicit, from 1 to 4, so a stored number keeps its meaning even if
        /// members are reordered.
        /// </summary>
        public enum FILE_NAME_PATTERN
        {
            Codigo = 1,
            Radical = 2,
            Conteudos = 3,
            Codigo_Data = 4
        }
        /// <summary>
        /// Defaults to Codigo_Data, value 4.
        /// </summary>
        public FILE_NAME_PATTERN FORM_FormulaList_mnuOptionsEtqNomes { get; set; } = FILE_NAME_PATTERN.Codigo_Data;
        public bool FORM_ProblemaList_mnuOpcoesRelOptimAnalSensibilidade { get; set; } = true;
        public bool FORM_ProblemaList_mnuOpcoesRelOptimAnalNutricional { get; set; } = true;
        public bool FORM_ProblemaList_mnuOpcoesRelOptimRecusadas { get; set; } = true;
    }
}
