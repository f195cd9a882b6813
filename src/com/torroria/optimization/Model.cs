using com.torroria.domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorroRia.Optimization.OptimizationDTO;
using static lpsolve55.lpsolve;

namespace com.torroria.optimization
{
	/// <summary>
	/// A linear model: columns numbered from 1 in the order they are added, named rows, and the
	/// objective to minimise.
	/// </summary>
	public class Model
	{
		public Dictionary<int, AbstractVariable> Variables { get; } = new Dictionary<int, AbstractVariable>();
		public Dictionary<string, Restriction> Restrictions { get; } = new Dictionary<string, Restriction>();
		public LinearOptimizationFunction Objetivo { get; private set; } = new LinearOptimizationFunction(new Term());

		/// <summary>
		/// Every column is continuous: the model has no integer columns, and isInteger is always
		/// false.
		/// </summary>
		public Variable<T> AddNewVariable<T>(T value, string name, bool isInteger)
		{
			var variable = new Variable<T>(Variables.Count + 1, name, value);
			Variables.Add(variable.Index, variable);
			return variable;
		}

		public void AddRestriction(FinalTerm termino, string name)
		{
			Restrictions.Add(name, new Restriction(name, termino));
		}

		public void SetObjetiveFunction(Term term)
		{
			Objetivo = new LinearOptimizationFunction(term);
		}

		public lpsolve_constr_types ToLpSolveConstraintType(RestrictionType type)
		{
			switch (type)
			{
				case RestrictionType.LessOrEqualThan: return lpsolve_constr_types.LE;
				case RestrictionType.GreaterOrEqualThan: return lpsolve_constr_types.GE;
				case RestrictionType.Equals: return lpsolve_constr_types.EQ;
				default: throw new ArgumentOutOfRangeException(nameof(type));
			}
		}
	}

	public class Restriction
	{
		public string Name { get; }
		public FinalTerm Termino { get; set; }

		public Restriction(string name, FinalTerm termino)
		{
			Name = name;
			Termino = termino;
		}
	}

	public class LinearOptimizationFunction
	{
		public Term FunctionTerm { get; }

		public LinearOptimizationFunction(Term functionTerm)
		{
			FunctionTerm = functionTerm;
		}
	}

	public abstract class AbstractVariable
	{
		/// <summary>
		/// The lp_solve column, from 1.
		/// </summary>
		public int Index { get; }
		public string Name { get; }

		protected AbstractVariable(int index, string name)
		{
			Index = index;
			Name = name;
		}

		public static Term operator *(AbstractVariable v, double factor) => new Term(v, factor);
		public static Term operator *(double factor, AbstractVariable v) => new Term(v, factor);
	}

	public class Variable<T> : AbstractVariable
	{
		public T ValueObject { get; }

		public Variable(int index, string name, T valueObject) : base(index, name)
		{
			ValueObject = valueObject;
		}
	}

	/// <summary>
	/// The amount of one offered raw material in one problem.
	/// </summary>
	public class VariableMateriaPrima
	{
		public MateriaPrima MateriaPrima { get; }
		public Oferta Oferta { get; }
		public Problema Problema { get; }

		public VariableMateriaPrima(MateriaPrima materiaPrima, Oferta oferta, Problema problema)
		{
			MateriaPrima = materiaPrima;
			Oferta = oferta;
			Problema = problema;
		}
	}

	/// <summary>
	/// A slack column added when relaxing; Extra is the constraint it relaxes.
	/// </summary>
	public class VariableExtra
	{
		public string Name { get; }
		public ConstraintInfo Extra { get; }

		public VariableExtra(string name, ConstraintInfo extra)
		{
			Name = name;
			Extra = extra;
		}
	}

	public class TermFactor
	{
		public double Factor { get; set; }
	}

	/// <summary>
	/// A sum of factor * variable, kept in the order the variables were first added; factors of
	/// zero are kept.
	/// </summary>
	public class Term
	{
		private readonly List<AbstractVariable> order = new List<AbstractVariable>();
		private readonly Dictionary<AbstractVariable, TermFactor> factors = new Dictionary<AbstractVariable, TermFactor>();

		public Term()
		{
		}

		public Term(AbstractVariable variable, double factor)
		{
			Add(variable, factor);
		}

		protected Term(Term other)
		{
			foreach (var v in other.order) Add(v, other.factors[v].Factor);
		}

		public int Count => order.Count;

		private void Add(AbstractVariable variable, double factor)
		{
			if (factors.TryGetValue(variable, out var f))
			{
				f.Factor += factor;
				return;
			}
			order.Add(variable);
			factors.Add(variable, new TermFactor { Factor = factor });
		}

		private Term Scaled(double by)
		{
			var t = new Term();
			foreach (var v in order) t.Add(v, factors[v].Factor * by);
			return t;
		}

		public IDictionary<AbstractVariable, TermFactor> GetDictionary()
		{
			return order.ToDictionary(v => v, v => factors[v]);
		}

		public double GetFactor(AbstractVariable variable)
		{
			return factors.TryGetValue(variable, out var f) ? f.Factor : 0;
		}

		public double[] GetCoeficientes()
		{
			return order.Select(v => factors[v].Factor).ToArray();
		}

		public int[] GetVariables()
		{
			return order.Select(v => v.Index).ToArray();
		}

		public static Term operator +(Term a, Term b)
		{
			var t = a.Scaled(1);
			foreach (var v in b.order) t.Add(v, b.factors[v].Factor);
			return t;
		}

		public static Term operator +(Term a, AbstractVariable v) => a + new Term(v, 1);
		public static Term operator -(Term a, AbstractVariable v) => a + new Term(v, -1);
		public static Term operator -(Term a, Term b) => a + b.Scaled(-1);
		public static Term operator *(Term a, double by) => a.Scaled(by);

		public static FinalTerm operator ==(Term a, double value) => new FinalTerm(a, RestrictionType.Equals, value);
		public static FinalTerm operator !=(Term a, double value) => throw new NotSupportedException();
		public static FinalTerm operator <=(Term a, double value) => new FinalTerm(a, RestrictionType.LessOrEqualThan, value);
		public static FinalTerm operator >=(Term a, double value) => new FinalTerm(a, RestrictionType.GreaterOrEqualThan, value);

		// Comparing two sums moves everything to the left side, against zero.
		public static FinalTerm operator ==(Term a, Term b) => (a - b) == 0;
		public static FinalTerm operator !=(Term a, Term b) => throw new NotSupportedException();
		public static FinalTerm operator <=(Term a, Term b) => (a - b) <= 0;
		public static FinalTerm operator >=(Term a, Term b) => (a - b) >= 0;
	}

	/// <summary>
	/// A row: the sum on the left, the comparison, and the right-hand value.
	/// </summary>
	public class FinalTerm : Term
	{
		public RestrictionType Restriction { get; }
		public double RestrictionValue { get; }

		public FinalTerm(Term term, RestrictionType restriction, double restrictionValue) : base(term)
		{
			Restriction = restriction;
			RestrictionValue = restrictionValue;
		}
	}

	public static class Utils
	{
		/// <summary>
		/// lp_solve names keep letters, digits and underscores; anything else becomes '_'.
		/// </summary>
		public static string LpConvertName(string name)
		{
			return Regex.Replace(name, "[^A-Za-z0-9_]", "_");
		}
	}
}
