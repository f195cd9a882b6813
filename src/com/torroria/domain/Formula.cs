/*
 * A feed formula: a list of MateriaPrimaInfo lines with quantities and prices, plus its species,
 * problem type and Solucao. Totals and costs are computed live from the lines. Round snaps the
 * quantities to each scale's precision and puts the drift back onto one line.
 * GetAnaliseNutricional asks Solucao for the nutrient analysis of the current quantities. COM
 * callers get copies of the lists as arrays through the Get methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;
using NCalc;

namespace com.torroria.domain
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class Formula : Base
	{
		public PrecosLista Precos = new PrecosLista();
		public Especie Especie;
		public DateTime DataAtualizacao = DateTime.Now;
		public string ProbOrigem;
		public ProblemaType Tipo;
		public double Quantidade => MateriasPrimas.Sum(mp => mp.Quantidade);
		public double CustoTotal => MateriasPrimas.Sum(mp => mp.Quantidade * mp.Preco);
		public string Produtor { get; set; }
		public string Observacoes;
		public string Anotacoes;
		public string Sessao;
		public Solucao Solucao { get; set; }
		/// <summary>
		/// Cost per unit of Quantidade. For example, a cost of 35 over a quantity of 100 gives
		/// 0.35, and CustoTon is then 350.
		/// </summary>
		public double CustoKg => CustoTotal / Quantidade;

		public double CustoTon => CustoKg * 1000;

		public string Metadata1 { get; set; }
		public string Metadata2 { get; set; }

		[ComVisible(false)] 
		public List<MateriaPrimaInfo> MateriasPrimas = new List<MateriaPrimaInfo>();

		[ComVisible(false)]
		public IEnumerable<NutrienteInfo> GetAnaliseNutricional()
		{
			// ToDictionary throws if the same MateriaPrima appears on two lines.
			var mpsQtd = MateriasPrimas.ToDictionary(mpi => mpi.MateriaPrima, mpi => mpi.Quantidade);

			// For these two types the analysis is asked for a quantity of 1 rather than the batch
			// total, and percentage nutrients are rescaled to grams, so 2 % becomes 20 g.
			if (Tipo == ProblemaType.CRESCIMENTO || Tipo == ProblemaType.LEITE)
            {
				return Solucao.GetAnaliseNutricional(mpsQtd, 1, Especie.Id)
					.Where(ni => ni.Nutriente.Especies.ContainsKey(Especie.Id))
					.Select(ni =>
					{
						if(ni.Nutriente.Unidade == "%")
                        {
							// This changes the NutrienteInfo objects returned by Solucao in place,
							// inside a lazy Select.
							ni.Teor *= 10;
							ni.Unidade = "g";
						}
						return ni;
					});
			}
			else
            {
				return Solucao.GetAnaliseNutricional(mpsQtd, Quantidade, Especie.Id)
					.Where(ni => ni.Nutriente.Especies.ContainsKey(Especie.Id));
			}
			
		}

		/// <summary>
		/// Keeps the batch total unchanged after rounding. Every line is rounded, and the
		/// difference is added to the first line whose code appears in mpsAcerto. If none match, it
		/// goes to the line with the smallest quantity. Percentages are then recomputed. Example: a
		/// total of 100 that rounds to 99.8 adds 0.2 to the reference line.
		/// </summary>
		public void Round(string[] mpsAcerto)
		{
			// Captured before rounding, because Quantidade is recomputed from the lines on each
			// read.
			var ori = Quantidade;

			foreach (var mp in MateriasPrimas)
			{
				mp.Quantidade = _round(mp.Quantidade, mp.MateriaPrima.Balanca.Precisao);
			}


            MateriaPrimaInfo mpRef = null;

            foreach (var mpCodigo in mpsAcerto)
            {
	            mpRef = MateriasPrimas.Find(mpInfo => mpInfo.MateriaPrima.Codigo == mpCodigo);
	            if (mpRef != null) break;
            }

            if (mpRef == null)
            {
	            // First throws if the formula has no lines.
	            mpRef = MateriasPrimas.OrderBy(mpInfo => mpInfo.Quantidade).First();
            }

            mpRef.Quantidade += ori - Quantidade;

			foreach (var mp in MateriasPrimas)
			{
				mp.Percentagem = mp.Quantidade / Quantidade * 100;
			}
		}

		private double _round(double value, double precisao)
		{
			// Rounds half up to a multiple of precisao, then to 5 decimals to drop floating-point
			// noise. For example, 12.34 with precision 0.5 gives floor(25.18) * 0.5 = 12.5.
			return Math.Round(Math.Floor((value + precisao / 2) / precisao) * precisao, 5);
		}

		[ComVisible(false)]
		public List<FormulaInfo> Custos = new List<FormulaInfo>();

		[ComVisible(false)]
		public List<FormulaInfo> PrecosVenda = new List<FormulaInfo>();

		public void AddCusto(string Name, double Value)
		{
			Custos.Add(new FormulaInfo() { Name = Name, Value = Value });
		}
		public void AddPreco(string Name, double Value)
		{
			PrecosVenda.Add(new FormulaInfo() { Name = Name, Value = Value });
		}

		public void AddMateriaPrima(MateriaPrimaInfo mp)
		{
			MateriasPrimas.Add(mp);
		}

		/// <summary>
		/// Sorts numerically, so nutrient 10 follows nutrient 9. int.Parse throws on a non-numeric
		/// Id.
		/// </summary>
		public NutrienteInfo[] GetAnaliseNutricionalVB6()
		{
			return GetAnaliseNutricional()
				.OrderBy(info => int.Parse(info.Nutriente.Id))
				.ToArray();
		}

		public MateriaPrimaInfo[] GetMateriasPrimas()
		{
			return MateriasPrimas.ToArray();
		}

		public MateriaPrimaInfo[] GetMateriasPrimasOrderByQuantidade()
		{
			return MateriasPrimas.OrderByDescending(i => i.Quantidade).ToArray();
		}
	}

	public class FormulaInfo
	{
		public string Name;
		public double Value;
	}
}
