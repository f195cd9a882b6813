/*
 * Collects formulas and writes them as one XML document. Every formula contributes its raw
 * materials to a single deduplicated list, with nutrient amounts converted to percentages. Each
 * formula also becomes a final product that references those raw materials by id. XmlSerializer
 * then writes the combined object to the path.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;
using System.IO;
using com.torroria.domain;
using System.Runtime.InteropServices;
using TorroRia.InteropForms;

namespace com.torroria.InteropForms {
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class ChemeterExport {

        /// <summary>
        /// Formulas are only collected here. Nothing is built until Export runs.
        /// </summary>
        protected List<Formula> formulas = new List<Formula>();
        
        public void AddFormula(Formula formula) {
            formulas.Add(formula);
        }

        /// <summary>
        /// Converts an amount in the given unit to a percentage, rounded to four places. For
        /// example, 25 g gives 2.5 and 250 mg gives 0.025. Unrecognised units are only rounded.
        /// </summary>
        private double Percent(double val, string un) {
            if (un == "g") {
                return Math.Round(val / 10, 4);
            }
            if (un == "mg") {
                return Math.Round(val / 10000, 4);
            }
            if (un == "UI(a)") {
                // The UI units are scaled by fixed factors before the same division.
                return Math.Round(val * 0.344 / 10000000, 4);
            }
            if (un == "UI(d3)") {
                return Math.Round(val * 0.025 / 10000000, 4);
            }
            return Math.Round(val, 4);
        }

        public void Export(string path) {
            ChemeterInputDataRawMaterial[] mps = formulas
                .SelectMany(formula => formula.MateriasPrimas.Select(info => info.MateriaPrima))
                .Distinct()
                .Select(mp => new ChemeterInputDataRawMaterial {
                    Code = mp.Id,
                    Description1 = mp.Name,
                    Ingredient = mp.Nutrientes.Select(info => new ChemeterInputDataRawMaterialIngredient {
                        CasNumber = info.Key.CasNumber,
                        Percentage = (decimal) Percent(Math.Round(info.Value, 4), info.Key.Unidade)
                    }).ToArray()
                })
                .ToArray();

            ChemeterInputDataFinalProduct[] foods = formulas.Select(formula => new ChemeterInputDataFinalProduct {
                Code = formula.Id,
                Description1 = formula.Name,
                Remarks = string.Join("\r\n", formula.MateriasPrimas.Where(info => info.MateriaPrima.Info != null).Select(info => info.MateriaPrima.Name + " " + info.MateriaPrima.Info)),
                Ingredient = formula.MateriasPrimas.Select(info => new ChemeterInputDataFinalProductIngredient {
                    MixtureCode = info.MateriaPrima.Id,
                    Percentage = (decimal) Math.Round(info.Percentagem, 4)
                }).ToArray()
            }).ToArray();

            ChemeterInputData data = new ChemeterInputData {
                RawMaterial = mps,
                FinalProduct = foods
            };

            XmlSerializer ser = new XmlSerializer(typeof(ChemeterInputData));
            // The StreamWriter creates or overwrites the file and closes it even if serialization
            // throws.
            using (StreamWriter writer = new StreamWriter(path)) {
                ser.Serialize(writer, data);
            }
        }
	}
}
