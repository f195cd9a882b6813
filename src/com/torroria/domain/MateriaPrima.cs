/*
 * A raw material with prices by name and nutrient contents keyed by Nutriente. A nutrient that has
 * an Expression is computed through NCalc from this material's other nutrients, each bound as N
 * followed by the nutrient Id. Otherwise the stored value is used, or 0 if it is absent.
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
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class MateriaPrima : Base
	{
		[ComVisible(false)] 
		public Dictionary<string, double> Prices = new Dictionary<string, double>();

		public string Codigo;
		public string NameShort;
		public string Info;
		public Familia Family;
		public Balanca Balanca;
		public string Bin;
		public string Fabrico;
		public string CasNumber;
		public int GroupRawMaterial;
		public double IncorporacaoMinima;
		public double Humidade;

		/// <summary>
		/// Keyed by object, so it is skipped by JSON. _Nutrients writes it under the name
		/// Nutrientes, keyed by nutrient Id.
		/// </summary>
		[ComVisible(false)]
		[JsonIgnore]
		public Dictionary<Nutriente, double> Nutrientes = new Dictionary<Nutriente, double>();

		[ComVisible(false)]
		[JsonPropertyName("Nutrientes")]
		public Dictionary<string, double> _Nutrients => Nutrientes
			.ToDictionary(kv => kv.Key.Id, kv => kv.Value);

		public void AddNutriente(string id, double teor)
		{
			AddNutriente(Storage.Get<Nutriente>(id), teor);
		}

		public void AddNutriente(Nutriente nut, double teor)
		{
			// Dictionary.Add throws on a nutrient already present. SetTeor overwrites instead.
			Nutrientes.Add(nut, teor);
		}

		public void SetTeor(string id, double teor)
		{
			Nutrientes[Storage.Get<Nutriente>(id)] = teor;
		}

		public double getNutrienteTeor(Nutriente nut)
		{
			// An expression takes precedence over any stored value for the same nutrient.
			if (!string.IsNullOrEmpty(nut.Expression))
			{
				return ExpressionEval(nut.Expression);
			}

			if (!Nutrientes.ContainsKey(nut))
			{
				return 0;
			}
			return Nutrientes[nut];
		}

		public double getNutrienteTeorById(string nutId)
		{
			// An unknown id gives 0 rather than an error.
			if (!Storage.Exists<Nutriente>(nutId))
			{
				return 0;
			}
			return getNutrienteTeor(Storage.Get<Nutriente>(nutId));
		}

		public void addPreco(string name, double value)
		{
			Prices[name] = value;
		}

		public bool hasPrecos()
		{
			// True only when the prices add up to more than zero, so a list of all-zero prices
			// counts as none.
			return Prices.Values.Sum() > 0;
		}

		public double ExpressionEval(string expression)
		{
			var formula = new NCalc.Expression(expression);

			foreach (var kv in Nutrientes)
			{
				var nut = kv.Key;
				var key = string.Format("N{0}", nut.Id);
				if (!string.IsNullOrEmpty(nut.Expression))
				{
					// A nutrient that is itself an expression is bound as a nested NCalc
					// expression, so it is evaluated in turn.
					formula.Parameters[key] = new NCalc.Expression(nut.Expression);
				}
				else
				{
					formula.Parameters[key] = kv.Value;
				}
			}

			formula.EvaluateParameter += delegate (string name, NCalc.Handlers.ParameterEventArgs args)
			{
				if (formula.Parameters.ContainsKey(name))
				{
					return;
				}
				// Names starting with N are nutrients this material lacks, so they count as 0. For
				// example, N1 + N2 with N1 = 3 and no N2 gives 3. Any other unknown name gives
				// NaN.
				if (name[0] == 'N')
				{
					args.Result = 0;
				}
				else
				{
					args.Result = double.NaN;
				}
			};
			return Convert.ToDouble(formula.Evaluate());
		}
	}
}
