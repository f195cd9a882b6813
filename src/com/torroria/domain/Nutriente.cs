/*
 * A nutrient definition: unit, optional NCalc expression, priority, and a map from species Id to a
 * status string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;
using NCalc;

namespace com.torroria.domain
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Nutriente : Base
	{
		[ComVisible(false)] 
		public Dictionary<string, string> Especies = new Dictionary<string, string>();
		
		public string NameShort;
		public string Unidade;
		public string Expression;
		public string CasNumber;
		public int Prioridade;

		public void AddEspecie(string especieId, string status)
		{
			// The key is the Id of the Especie fetched from Storage. Add throws if that species is
			// already listed.
			Especies.Add(Storage.Get<Especie>(especieId).Id, status);
		}

		/// <summary>
		/// Checks that an expression evaluates by giving every parameter whose name starts with N
		/// the value 1. For example, N1*2+N5 gives 3. Other parameter names are left unset.
		/// </summary>
		public static double ExpressionTest(string expression)
		{
			var formula = new NCalc.Expression(expression);

			formula.EvaluateParameter += delegate (string name, NCalc.Handlers.ParameterEventArgs args)
			{
				if (name[0] == 'N')
				{
					args.Result = 1d;
				}
			};
			return Convert.ToDouble(formula.Evaluate());
		}
	}
}
