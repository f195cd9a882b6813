/*
 * A named price list keyed by raw-material Codigo, with a currency and a modification time. It can
 * be scaled in bulk, cloned with its own dictionary, and saved to or loaded from a line-based text
 * file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class PrecosLista : Base
	{
		public DateTime ModifiedOn { get; set; }
		public string Moeda { get; set; }

		[ComVisible(false)] public Dictionary<string, double> Precos { get; set; }

		public int Count => Precos.Count;

		public PrecosLista() : base()
		{
			Precos = new Dictionary<string, double>();
		}

		/// <summary>
		/// Looks up by the material's Codigo. Only setting through this indexer raises the Item
		/// change notice; the string indexer does not.
		/// </summary>
		public double this[MateriaPrima mp]
		{
			get
			{
				return this[mp.Codigo];
			}
			set
			{
				this[mp.Codigo] = value;
				NotifyPropertyChanged("Item");
			}
		}

		public double this[string mpCodigo]
		{
			get
			{
				// Throws KeyNotFoundException for an unknown code, so check with ContainsKey
				// first.
				return Precos[mpCodigo];
			}
			set
			{
				Precos[mpCodigo] = value;
			}
		}

        public bool ContainsKey(string mpCodigo)
        {
	        return Precos.ContainsKey(mpCodigo);
        }

		public void multiply(double value)
		{
			apply(v => v * value);
		}

		public void add(double value)
		{
			apply(v => v + value);
		}

		[ComVisible(false)]
		public void apply(Func<double, double> f)
		{
			// The keys are copied to a list first so the dictionary can be written inside the
			// loop.
			foreach (var key in Precos.Keys.ToList())
			{
				Precos[key] = f(Precos[key]);
			}
		}

		/// <summary>
		/// Layout: a blank line, the currency, four blank lines, the current UTC time in round-trip
		/// format, a blank line, then code and value on alternating lines in invariant culture. NaN
		/// prices are left out. ModifiedOn itself is not written.
		/// </summary>
		public void save(string filePath)
		{
			using (StreamWriter sw = new StreamWriter(filePath))
			{
				sw.WriteLine();
				sw.WriteLine(Moeda);
				sw.WriteLine();
				sw.WriteLine();
				sw.WriteLine();
				sw.WriteLine();
				sw.WriteLine(DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
				sw.WriteLine();
				foreach (var key in Precos.Keys)
				{
					if (!Double.IsNaN(Precos[key]))
					{
						sw.WriteLine(key);
						sw.WriteLine(Precos[key].ToString(CultureInfo.InvariantCulture));
					}
				}
			}
		}

		public static PrecosLista Load(string filePath)
		{
			var pl = new PrecosLista
			{ 
				Name = Path.GetFileNameWithoutExtension(filePath)  
			};

			string str;
			using (StreamReader sr = new StreamReader(filePath))
			{
				str = sr.ReadLine();
				pl.Moeda = StripQuotes(sr.ReadLine());
				str = sr.ReadLine();
				str = sr.ReadLine();
				str = sr.ReadLine();
				str = sr.ReadLine();
				if (DateTime.TryParse(StripQuotes(sr.ReadLine()), out var dt))
				{
					pl.ModifiedOn = dt.ToLocalTime();
				}
				str = sr.ReadLine();

				while ((str = sr.ReadLine()) != null)
				{
					if (str.Contains("@endexp@"))
					{
						break;
					}

					var key = StripQuotes(str);
					var v = sr.ReadLine();
					pl.Precos.Add(key, double.Parse(v, CultureInfo.InvariantCulture));
				}
			}
			return pl;
		}

		public new PrecosLista Clone()
		{
			PrecosLista mpl = (PrecosLista)base.Clone();
			// Gives the copy its own Precos dictionary, so changing prices in one list leaves the
			// other unchanged.
			mpl.Precos = new Dictionary<string, double>(mpl.Precos);
			return mpl;
		}


		private static string StripQuotes(string str)
		{
			return str.Replace("\"", "");
		}
	}
}
