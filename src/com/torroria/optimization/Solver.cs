/*
 * Builds linear programs for raw material blends from offers, prices and limits, solves them with
 * lpsolve, and turns the results into solutions with quantities, costs and sensitivity data.
 * GetModel turns one Problema into a Model with one column per priced offer and a set of named
 * rows, and records each row's source in constraintsSources. LpModel copies that Model into an
 * lpsolve handle. ProcessSolution solves the handle, reads values and sensitivities back by row
 * and column name, and frees it. The multi-product path calls GetModel for each product, merges
 * their columns and rescaled rows into one Model, and adds limits shared by all products. Row
 * names must be unique within a solve because they key constraintsSources.
 */
using com.torroria.domain;
using com.torroria.domain.Abstract;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorroRia.Optimization.OptimizationDTO;
using static lpsolve55.lpsolve;

namespace com.torroria.optimization
{
	public class Solver
	{
		static Solver()
		{
		}

		/// <summary>
		/// Passes null prices, so the problem's own price list is used.
		/// </summary>
		public Solucao Solve(Problema problema, bool relax)
		{
			return Solve(problema, null, relax);
		}

		/// <summary>
		/// Prices come from the argument, or else from the problem. A missing or empty list returns
		/// at once with no Problema set. A ProblemaMulti goes to the multi overload, where relax
		/// has no effect.
		/// </summary>
		public Solucao Solve(Problema problema, PrecosLista prices = null, bool relax = false)
		{
			if (prices == null)
				prices = problema.Precos;
			if (prices == null || prices.Precos.Count == 0)
			{
				return new Solucao() { Status = new Status(StatusValue.INFEASIBLE_OFFERS_PRICE_MISSING) };
			}
			Status status = problema.CheckValidity(prices);
			// Any status other than UNDEFINED from the validity check ends the solve with that
			// status and the problem attached.
			if (status.Value != StatusValue.UNDEFINED)
			{
				return new Solucao { Problema = problema, Status = status };
			}
			if (problema is ProblemaMulti)
				return Solve(problema as ProblemaMulti, prices);
			// Each solve starts a new map of row sources, so a Solver can solve again.
			constraintsSources.Clear();
			Model model = GetModel(problema, prices);
			IntPtr lp = LpModel(model, constraintsSources);
			// Writes the model in lpsolve's LP text format to the temp folder, overwriting the
			// file left by the previous solve.
			write_lp(lp, Path.Combine(Path.GetTempPath(), "torroria_lp.lp"));
			// ProcessSolution solves and deletes this handle, so the relax branch below builds a
			// new one from the changed Model.
			Solucao solution = ProcessSolution(lp, constraintsSources, problema, model);
			if (relax && solution.Status.Value == StatusValue.INFEASIBLE)
			{
				//relax constraints and calculate new model
				foreach (var constraint in model.Restrictions.Values)
				{
					// The lot row fixes the total quantity and is never relaxed, so a relaxed mix
					// still sums to Lote.
					if (constraint.Name.EndsWith("_lote"))
						continue;
					switch (constraint.Termino.Restriction)
					{
						case RestrictionType.Equals:
							// An equality may miss either way: one slack is added and one subtracted,
							// and each unit of either costs Lote in the objective, so the solver uses
							// slack only when no real mix can meet the limit.
							VariableExtra relax_eq = new VariableExtra("relax_" + constraint.Name, constraintsSources[constraint.Name]);
							var var_relax_eq = model.AddNewVariable<VariableExtra>(relax_eq, relax_eq.Name, false);
							VariableExtra relax_eq_neg = new VariableExtra("relax_neg_" + constraint.Name, constraintsSources[constraint.Name]);
							var var_relax_eq_neg = model.AddNewVariable<VariableExtra>(relax_eq_neg, relax_eq_neg.Name, false);
							constraint.Termino = new FinalTerm(constraint.Termino + var_relax_eq - var_relax_eq_neg, constraint.Termino.Restriction, constraint.Termino.RestrictionValue);
							model.SetObjetiveFunction(model.Objetivo.FunctionTerm + problema.Lote * var_relax_eq + problema.Lote * var_relax_eq_neg);
							break;

						// Adding the slack lets the row reach its lower bound. For example, bound
						// 200 with a best mix of 180 needs a slack of 20, which adds 20 × Lote to
						// the cost.
						case RestrictionType.GreaterOrEqualThan:
							VariableExtra relax_pos = new VariableExtra("relax_" + constraint.Name, constraintsSources[constraint.Name]);
							var var_relax_pos = model.AddNewVariable<VariableExtra>(relax_pos, relax_pos.Name, false);
							constraint.Termino = new FinalTerm(constraint.Termino + var_relax_pos, constraint.Termino.Restriction, constraint.Termino.RestrictionValue);
							model.SetObjetiveFunction(model.Objetivo.FunctionTerm + problema.Lote * var_relax_pos);
							break;

						// Subtracting the slack lets the row stay under its upper bound: term −
						// slack <= bound.
						case RestrictionType.LessOrEqualThan:
							VariableExtra relax_neg = new VariableExtra("relax_" + constraint.Name, constraintsSources[constraint.Name]);
							var var_relax_neg = model.AddNewVariable<VariableExtra>(relax_neg, relax_neg.Name, false);
							constraint.Termino = new FinalTerm(constraint.Termino - var_relax_neg, constraint.Termino.Restriction, constraint.Termino.RestrictionValue);
							model.SetObjetiveFunction(model.Objetivo.FunctionTerm + problema.Lote * var_relax_neg);
							break;
						default:
							// Any other row type throws, and rows handled earlier in this loop
							// have already been given their slacks.
							throw new Exception("Solve: RestrictionType " + constraint.Termino.Restriction.ToString() + " not supported");
					}
				}
				// The relaxed model keeps the row names of the first pass, so the row sources
				// filled by GetModel still match in ProcessSolution.
				lp = LpModel(model, new Dictionary<string, ConstraintInfo>());
				write_lp(lp, Path.Combine(Path.GetTempPath(), "torroria_lp_relax.lp"));
				// The relaxed cost holds the penalties, so it is not the last optimization.
				var ultimaOtimizacao = problema.UltimaOtimizacao;
				// ProcessSolution overwrites UltimaOtimizacao on an optimal result, which is why
				// the value saved above is put back.
				solution = ProcessSolution(lp, constraintsSources, problema, model);
				problema.UltimaOtimizacao = ultimaOtimizacao;
				// An optimal relaxed model still means the real limits cannot all be met. The
				// status stays INFEASIBLE, and each row's Relax amount shows how far it had to
				// move.
				if (solution.Status.IsOptimal())
					solution.Status = new Status(StatusValue.INFEASIBLE);
				else
					solution.Status = new Status(StatusValue.INFEASIBLE_RELAX_FAILED, solution.Status.Reason);
			}
			// Percentagem is each raw material's share of the total quantity, e.g. 250 of 1000
			// gives 25. The Select is deferred, so it runs only when MateriasPrimas is enumerated.
			solution.MateriasPrimas = solution.GetVariablesIncluded().Select(v =>
				new MateriaPrimaInfo()
				{
					Preco = v.ObjCoef,
					MateriaPrima = v.MateriaPrima,
					Percentagem = v.Value / solution.Quantidade * 100,
					Quantidade = v.Value,
					Custo = v.Value * v.ObjCoef
				});
			return solution;
		}

		public SolucaoMulti Solve(ProblemaMulti problema)
		{
			return Solve(problema, problema.Precos);
		}

		/// <summary>
		/// Solves all products of a ProblemaMulti as one program. Each product's rows act only on
		/// its own columns, while enabled offers of the multi problem limit a raw material's total
		/// across every product. No validity check or relax pass is made here.
		/// </summary>
		public SolucaoMulti Solve(ProblemaMulti problema, PrecosLista prices)
		{
			constraintsSources.Clear();
			Model model = new Model();
			List<Variable<VariableMateriaPrima>> vars = new List<Variable<VariableMateriaPrima>>();
			foreach (var p in problema.Problemas)
			{
				// GetModel adds this product's rows to constraintsSources under names carrying the
				// product's prefix, so rows from different products do not clash.
				Model m = GetModel(p, prices);
				foreach (var v in m.Variables.Values)
				{
					if (v is Variable<VariableMateriaPrima> variable)
					{
						// Each copy keeps the sub-model's name and the same VariableMateriaPrima
						// object, which is how the rows below find it.
						var var_copy = model.AddNewVariable<VariableMateriaPrima>(variable.ValueObject, variable.Name, false);
						vars.Add(var_copy);
					}
				}
				foreach (var constraint in m.Restrictions.Values)
				{
					var source = constraintsSources[constraint.Name];
					List<Term> terms = new List<Term>();
					double restrictionvalue;
					foreach (var termline in constraint.Termino.GetDictionary())
					{
						AbstractVariable termVariable = termline.Key;
						if (termVariable is Variable<VariableMateriaPrima> variable)
						{
							// The copy is found by comparing ValueObject with ==. Terms on any
							// other kind of variable are left out of the rebuilt row.
							terms.Add(vars.Find(item => item.ValueObject == variable.ValueObject) * termline.Value.Factor);
						}
					}
					restrictionvalue = constraint.Termino.RestrictionValue;
					// Nutrient-ratio rows compare two sums with a zero right side, so they do not
					// depend on batch size and are left as they are. Every other row is rescaled
					// from one Lote to the planned production, e.g. Lote 1000, PrevisaoFabrico
					// 5000, bound 200 becomes 1000. A Lote of 0 counts as 1, as GetModel takes it.
					if (!(source.Restricao is RestricaoRelacaoNutrientes)) // nao converter a Lote 1g de Producao
						restrictionvalue = constraint.Termino.RestrictionValue / (p.Lote == 0 ? 1 : p.Lote) * p.PrevisaoFabrico;
					model.AddRestriction(new FinalTerm(SumTerms(terms), constraint.Termino.Restriction, restrictionvalue), constraint.Name);
				}
				// Each product's Precos is set to the list used for the combined solve.
				p.Precos = prices;
			}
			model.SetObjetiveFunction(SumTerms(vars.Select(item => prices[item.ValueObject.MateriaPrima] * item)));
			// These shared rows are named "MP" plus the raw material Id with no product prefix.
			// Their ConstraintInfo carries the multi problem, which routes them to the top-level
			// Sensibilidades below.
			foreach (Oferta oferta in problema.Ofertas.Where(oferta => oferta.MateriaPrima != null).Where(oferta => oferta.Enable))
			{
				AddRestrictionMinMax(
						model,
						SumTerms(from item in vars
								 where item.ValueObject.MateriaPrima == oferta.MateriaPrima
								 select item * 1),
						oferta.Min,
						oferta.Max,
						"MP" + oferta.MateriaPrima.Id,
						new ConstraintInfo(oferta, problema)
						);
			}

			IntPtr lp = LpModel(model, constraintsSources);
			write_lp(lp, Path.Combine(Path.GetTempPath(), "torroria_lp_multi.lp"));
			// A null problem keeps ProcessSolution from setting UltimaOtimizacao on any product.
			Solucao sol = ProcessSolution(lp, constraintsSources, null, model);
			return new SolucaoMulti()
			{
				Status = sol.Status,
				Problema = problema,
				Quantidade = sol.Quantidade,
				Solucoes = from p in problema.Problemas
						   select new Solucao() { Problema = p, Quantidade = sol.Variables.FindAll(v => v.Problema == p).Sum(v => v.Value), CustoTotal = sol.Variables.FindAll(v => v.Problema == p).Sum(v => v.Value * v.ObjCoef), Variables = sol.Variables.FindAll(v => v.Problema == p), Sensibilidades = sol.Sensibilidades.FindAll(sen => sen.Info.Problema == p).FindAll(lpSens => !Double.IsInfinity(lpSens.From) || !Double.IsInfinity(lpSens.Till)) },
				Sensibilidades = sol.Sensibilidades.FindAll(lpSens => lpSens.Info.Problema == problema).FindAll(lpSens => !Double.IsInfinity(lpSens.From) || !Double.IsInfinity(lpSens.Till)),
				MateriasPrimas =
					sol.Variables
					.GroupBy(lpVar => lpVar.MateriaPrima)
					.Select(lpVars => new MateriaPrimaInfo()
					{
						MateriaPrima = lpVars.First().MateriaPrima,
						Preco = lpVars.First().ObjCoef,
						Quantidade = lpVars.Sum(v => v.Value),
						ProblemaInfo = lpVars.Select(lpVar => new MultiProblemaInfo()
						{
							Problema = lpVar.Problema,
							Quantidade = lpVar.Value,
							QuantidadePercentage = lpVar.Value / lpVars.Sum(v => v.Value),
							QuantidadePercentageNoProblema = lpVar.Value / lpVar.Problema.PrevisaoFabrico
						}),
						Custo = lpVars.Sum(v => v.Value * v.ObjCoef),
					})
					.OrderByDescending(v => v.Quantidade),
				Variables = sol.Variables,
				CustoTotal = sol.CustoTotal
			};
		}

		/// <summary>
		/// Solves each problem in turn with its own prices and no relax pass. Each Solve clears the
		/// shared row map first.
		/// </summary>
		public BatchSolucoes Solve(BatchProblemas batch)
		{
			return new BatchSolucoes()
			{
				Solucoes = batch.Problemas
				.Select(p => Solve(p, null, false))
				.ToList()
			};
		}

		private Solucao ProcessSolution(IntPtr lp, Dictionary<string, ConstraintInfo> constraintsSources, Problema problema, Model model)
		{
			// Runs lpsolve on the handle. The objective value is read and rounded whatever the
			// outcome.
			var solve_result = solve(lp);
			Solucao solution = new Solucao()
			{
				Problema = problema,
				CustoTotal = OutRound(get_objective(lp))
			};
			// Only OPTIMAL records a last optimization. Any result other than the three named ones
			// is reported as INFEASIBLE, with the lpsolve result name as the reason.
			if (solve_result == lpsolve_return.OPTIMAL)
			{
				solution.Status = new Status(StatusValue.OPTIMAL, null);
				if (problema != null)
					problema.UltimaOtimizacao = new UltimaOtimizacao() { Data = DateTime.Now, Valor = solution.CustoTotal };
			}
			else if (solve_result == lpsolve_return.INFEASIBLE)
			{
				solution.Status = new Status(StatusValue.INFEASIBLE, null);
			}
			else if (solve_result == lpsolve_return.ACCURACYERROR)
			{
				solution.Status = new Status(StatusValue.ACCURACY_ERROR, null);
			}
			else
			{
				solution.Status = new Status(StatusValue.INFEASIBLE, solve_result.ToString());
			}

			// Column values come back in column order, and are read even when the solve was not
			// optimal. This Quantidade also counts slack columns and is replaced at the end.
			double[] values = new double[get_Ncolumns(lp)];
			get_variables(lp, values);
			OutRound(values);
			solution.Quantidade = values.Sum();

			double[] duals = new double[get_Ncolumns(lp) + get_Nrows(lp) + 1];
			get_dual_solution(lp, duals);
			double[] row_values = new double[get_Nrows(lp)];
			get_constraints(lp, row_values);

			// get_sensitivity_rhs fills one entry per row first and then one per column, which is
			// why column duals are read at an offset of Nrows further down.
			double[] duals_from = new double[get_Ncolumns(lp) + get_Nrows(lp)];
			double[] duals_till = new double[get_Ncolumns(lp) + get_Nrows(lp)];
			double[] duals_duvals = new double[get_Ncolumns(lp) + get_Nrows(lp)];
			get_sensitivity_rhs(lp, duals_duvals, duals_from, duals_till);
			OutRound(duals_from);
			OutRound(duals_till);
			OutRound(duals_duvals);
			OutRound(row_values);
			// Each product's own quantity, from its raw material columns.
			var quantidades = model.Variables.Values.Zip(values, (v, value) => new { v, value })
				.Where(c => c.v is Variable<VariableMateriaPrima>)
				.ToLookup(c => ((Variable<VariableMateriaPrima>)c.v).ValueObject.Problema, c => c.value);
			// lpsolve numbers rows from 1, while the arrays start at 0.
			for (int i = 1; i <= row_values.Length; i++)
			{
				var constraintName = get_row_name(lp, i);
				var sens = new LpSensitivity()
				{
					Name = constraintName,
					DualValue = duals_duvals[i - 1],
					From = duals_from[i - 1],
					Till = duals_till[i - 1],
					Result = row_values[i - 1],
					Info = constraintsSources[constraintName]
				};
				// Nutrient limit rows are reported per unit of product by dividing by the quantity
				// of the row's own product; the dual is then the cost per unit of that content.
				if (sens.Info.Restricao is Restricao)
				{
					// For example, a row value of 180 over a product quantity of 1000 gives 0.18,
					// and a dual of 0.002 becomes 2. A quantity of 0 gives infinite or NaN values
					// by double division.
					var quantidade = quantidades[sens.Info.Problema].Sum();
					sens.Result /= quantidade;
					sens.From /= quantidade;
					sens.Till /= quantidade;
					sens.DualValue *= quantidade;
				}
				solution.Sensibilidades.Add(sens);
			}

			double[] duals_from_objex;
			double[] duals_till_objex;
			double[] duals_from_value;
			double[] duals_till_value;
			duals_from_objex = new double[get_Ncolumns(lp) + 1];
			duals_till_objex = new double[get_Ncolumns(lp) + 1];
			duals_from_value = new double[get_Ncolumns(lp) + 1];
			duals_till_value = new double[get_Ncolumns(lp) + 1];
			// Fills each column's objective coefficient range and its objective-from value. All
			// arrays are sized Ncolumns + 1.
			get_sensitivity_objex(lp, duals_from_objex, duals_till_objex, duals_from_value, duals_till_value);
			OutRound(duals_from_objex);
			OutRound(duals_till_objex);
			OutRound(duals_from_value);
			OutRound(duals_till_value);

			for (int i = 1; i <= get_Ncolumns(lp); i++)
			{
				var varname = get_col_name(lp, i);
				// First throws InvalidOperationException if no model variable carries this
				// column's name.
				var found_var = model.Variables.Values.First(item => item.Name == varname);
				var old_var = found_var as Variable<VariableMateriaPrima>;
				if (old_var != null)
				{
					var variableMateriaPrima = old_var.ValueObject;
					var qty = values[i - 1];
					var sens_var = new LpVariable()
					{
						Name = varname,
						MateriaPrima = variableMateriaPrima.MateriaPrima,
						Value = qty,
						From = duals_from_objex[i - 1],
						Till = duals_till_objex[i - 1],
						FromValue = duals_from_value[i - 1],
						LowerBound = get_lowbo(lp, i),
						UpperBound = get_upbo(lp, i),
						ObjCoef = model.Objetivo.FunctionTerm.GetFactor(old_var),
						Oferta = variableMateriaPrima.Oferta,
						Problema = variableMateriaPrima.Problema,
						Dual = new LpSensitivity()
						{
							Name = varname,
							DualValue = duals_duvals[row_values.Length + i - 1],
							From = duals_from[row_values.Length + i - 1],
							Till = duals_till[row_values.Length + i - 1],
							Info = new ConstraintInfo(variableMateriaPrima.Oferta, variableMateriaPrima.Problema),
							Result = values[i - 1],
						}
					};
					// The column's dual is listed with the row sensitivities as well, so
					// Sensibilidades covers both rows and raw material columns.
					solution.Variables.Add(sens_var);
					solution.Sensibilidades.Add(sens_var.Dual);
				}
				else
				{
					var old_var_extra = found_var as Variable<VariableExtra>;
					if (old_var_extra != null)
					{
						var vExtra = old_var_extra.ValueObject;
						var qty = values[i - 1];
						// Only slack columns that were actually used are recorded, on the row
						// that the slack relaxes (its name ends with the row's name). An
						// equality's subtracted slack counts negative: Relax is then how far the
						// row's value stands above the fixed amount.
						if (qty != 0)
						{
							// This search needs the row entries added in the loop above. Slack
							// names are "relax_" or "relax_neg_" plus the row name, so the
							// EndsWith test finds the row.
							var sens_var = solution.Sensibilidades.Find(sens => sens.Info == vExtra.Extra && vExtra.Name.EndsWith(sens.Name));
							sens_var.Relax += vExtra.Name.StartsWith("relax_neg_") ? -qty : qty;
						}
					}

				}
			}
			// Frees the lpsolve model, so this must come after every read from the handle.
			delete_lp(lp);
			// Counts only raw material columns, so slack quantities never enter the reported
			// total.
			solution.Quantidade = solution.Variables.Sum(v => v.Value);
			return solution;
		}

		/// <summary>
		/// Adds the terms in order. An empty sequence gives an empty Term.
		/// </summary>
		static Term SumTerms(IEnumerable<Term> terms)
		{
			Term sum = new Term();
			foreach (Term t in terms)
				sum = sum + t;
			return sum;
		}

		/// <summary>
		/// Adds bound rows for a term and registers each one under its row name. When min equals
		/// max and is not zero, a single equality is added with the plain name. Otherwise a max of
		/// +∞ adds no upper row and a min of 0 adds no lower row. So min 0 with max ∞ adds nothing,
		/// and min = max = 0 adds only "term &lt;= 0".
		/// </summary>
		void AddRestrictionMinMax(Model m, Term term, double min, double max, string name, ConstraintInfo info)
		{
			if (min != 0 && min == max)
			{
				m.AddRestriction(term == min, name);
				// Dictionary.Add throws ArgumentException if the name is already registered in
				// this solve.
				constraintsSources.Add(name ?? "", info);
			}
			else
			{
				if (!Double.IsPositiveInfinity(max))
				{
					m.AddRestriction(term <= max, name + "_ub");
					constraintsSources.Add(name + "_ub", info);
				}
				if (min != 0)
				{
					m.AddRestriction(term >= min, name + "_lb");
					constraintsSources.Add(name + "_lb", info);
				}
			}
		}

		public Model GetModel(Problema problema, PrecosLista prices)
		{
			Model model = new Model();
			// Every column and row name of this product starts with this prefix, which keeps
			// products apart in a merged model.
			string prefix = "p" + Utils.LpConvertName(problema.Id ?? "0");

			// Only offers whose raw material has a price and whose Max is not 0 become columns.
			// The query is deferred and is run again at each use below.
			var ofertas = problema.Ofertas.Where(o => prices.Precos.ContainsKey(o.MateriaPrima.Codigo) && o.Max != 0);
			// ToDictionary throws if two kept offers share a raw material.
			Dictionary<MateriaPrima, Variable<VariableMateriaPrima>> vars = ofertas
				.ToDictionary(oferta => oferta.MateriaPrima, oferta => model.AddNewVariable<VariableMateriaPrima>(new VariableMateriaPrima(oferta.MateriaPrima, oferta, problema), prefix + "_mp" + oferta.MateriaPrima.Id, false));

			// Objective function
			Term f = SumTerms(vars.Values.Select(item => prices[item.ValueObject.MateriaPrima] * item));
			model.SetObjetiveFunction(f);

			//Lote
			if (problema.Lote > 0)
			{
				string name = prefix + "_lote";
				model.AddRestriction(SumTerms(vars.Values.Select(item => item * 1)) == problema.Lote, name);
				constraintsSources.Add(name, new ConstraintInfo(name, ConstraintType.LOTE, new MinMax() { Min = problema.Lote, Max = problema.Lote }, problema));
			}

			//Restricao MPs
			foreach (var oferta in ofertas)
			{
				AddRestrictionMinMax(
						model,
						vars[oferta.MateriaPrima] * 1,
						oferta.Min,
						oferta.Max,
						prefix + "_MP" + oferta.MateriaPrima.Id,
						new ConstraintInfo(oferta, problema)
						);
			}

			//Restricao Nutrientes
			foreach (var restricao in problema.Restricoes)
			{
				int convert = restricao.Nutriente.Unidade == "%" && restricao.Unidade == "g" ? 10 : 1; //nutrientes em percentagem so na formula multiplica por 10
				// Raw materials with zero content of the nutrient are left out of the row.
				Term t = SumTerms(
					ofertas.ToDictionary(oferta => vars[oferta.MateriaPrima], oferta => oferta.MateriaPrima.getNutrienteTeor(restricao.Nutriente))
					.Where(item => item.Value != 0).Select(item => convert * item.Value * item.Key
					));
				// Nutrient bounds are per unit and scaled by Lote, e.g. Min 0.18 with Lote 1000
				// becomes 180. A Lote of 0 scales by 1.
				AddRestrictionMinMax(model,
					t,
					restricao.Min * (problema.Lote == 0 ? 1 : problema.Lote),
					restricao.Max * (problema.Lote == 0 ? 1 : problema.Lote),
					prefix + "_N" + restricao.Nutriente.Id,
					new ConstraintInfo(restricao, problema));
			}

			//Restricao Grupo
			foreach (var restricao in problema.RestricoesGrupo)
			{
				// Groups with no raw materials add no row. Group bounds are used as given, without
				// Lote scaling.
				if (restricao.GrupoAfinidade.MateriasPrimas.Count == 0)
					continue;
				Term t = SumTerms(
					from m in ofertas
					where restricao.GrupoAfinidade.MateriasPrimas.Contains(m.MateriaPrima)
					select vars[m.MateriaPrima] * 1);
				AddRestrictionMinMax(model,
					t,
					restricao.Min,
					restricao.Max,
					prefix + "_G" + restricao.GrupoAfinidade.Id,
					new ConstraintInfo(restricao, problema));
			}

			//Restricao Relacao
			foreach (var restricao in problema.RestricoesRelacoesNutrientes)
			{
				Term t_nutriente1 = SumTerms(
					ofertas.ToDictionary(oferta => vars[oferta.MateriaPrima], oferta => oferta.MateriaPrima.getNutrienteTeor(restricao.Nutriente1))
					.Where(item => item.Value != 0).Select(item => item.Value * item.Key
					));
				Term t_nutriente2 = SumTerms(
					ofertas.ToDictionary(oferta => vars[oferta.MateriaPrima], oferta => oferta.MateriaPrima.getNutrienteTeor(restricao.Nutriente2))
					.Where(item => item.Value != 0).Select(item => item.Value * item.Key
					));
				string name = prefix + "_R_" + restricao.Nutriente1.Id + "_" + restricao.Nutriente2.Id;
				// Ratio rows keep nutrient1 between Min and Max times nutrient2. For example, Min
				// 1.2 and Max 1.5 give t1 >= 1.2·t2 and t1 <= 1.5·t2. Equal Min and Max give one
				// equality, even when both are 0.
				if (restricao.Min == restricao.Max)
				{
					model.AddRestriction(t_nutriente1 == t_nutriente2 * restricao.Min, name);
					constraintsSources.Add(name ?? "", new ConstraintInfo(restricao, problema));
				}
				else
				{
					if (restricao.Min != 0)
					{
						model.AddRestriction(t_nutriente1 >= t_nutriente2 * restricao.Min, name + "_lb");
						constraintsSources.Add(name + "_lb", new ConstraintInfo(restricao, problema));
					}
					// Here an infinity of either sign leaves out the upper row.
					if (!Double.IsInfinity(restricao.Max))
					{
						model.AddRestriction(t_nutriente1 <= t_nutriente2 * restricao.Max, name + "_ub");
						constraintsSources.Add(name + "_ub", new ConstraintInfo(restricao, problema));
					}
				}
			}
			return model;
		}

		/// <summary>
		/// Copies the Model into a new lpsolve handle. The caller owns the handle, and
		/// ProcessSolution deletes it.
		/// </summary>
		static IntPtr LpModel(Model model, Dictionary<string, ConstraintInfo> constraintsSources)
		{
			LinearOptimizationFunction lof = model.Objetivo;
			// Starts with no rows and one column per model variable. Rows are appended below.
			IntPtr lp = make_lp(0, model.Variables.Count);
			// Mapping lpsolve's infinity to double infinity lets +∞ bounds and sensitivity limits
			// compare with Double.IsInfinity.
			set_infinite(lp, Double.PositiveInfinity);
			// In lpsolve a timeout of 0 means no time limit.
			set_timeout(lp, 0);
			set_scaling(lp, lpsolve_scales.SCALE_GEOMETRIC | lpsolve_scales.SCALE_QUADRATIC | lpsolve_scales.SCALE_EQUILIBRATE | lpsolve_scales.SCALE_INTEGERS);
			set_obj_fn(lp, ConstraintData(model.Variables, lof.FunctionTerm));
			int col = 1;
			// Columns are named in the enumeration order of model.Variables, and ProcessSolution
			// relies on that order.
			foreach (AbstractVariable v in model.Variables.Values)
			{
				set_col_name(lp, col, v.Name);
				col++;
			}
			int row = 1;
			foreach (var pair in model.Restrictions)
			{
				FinalTerm term = pair.Value.Termino;
				// Each row is passed as sparse coefficients with their column numbers, then named
				// so results can be matched back through constraintsSources.
				add_constraintex(lp, term.Count, term.GetCoeficientes(), term.GetVariables(), model.ToLpSolveConstraintType(term.Restriction), term.RestrictionValue);
				set_row_name(lp, row++, pair.Value.Name);
			}
			set_verbose(lp, 3);
			return lp;
		}

		private static double OutRound(double value)
		{
			// Rounds to 10 decimals to drop floating-point noise from lpsolve, e.g.
			// 0.30000000000000004 becomes 0.3.
			return Math.Round(value, 10);
		}

		private static void OutRound(double[] values)
		{
			for (int i = 0; i < values.Length; i++)
				values[i] = OutRound(values[i]);
		}

		static double[] ConstraintData(Dictionary<int, AbstractVariable> variables, Term term)
		{
			// Builds the dense 1-based row lpsolve expects, with index 0 left at zero. For each
			// column number v the term lists, the entry at v − 1 of its coefficient array is
			// written to position v.
			double[] dest = new double[variables.Count + 1];
			double[] src = term.GetCoeficientes();
			foreach (int v in term.GetVariables())
			{
				dest[v] = src[v - 1];
			}
			return dest;
		}

		static logfunc logger;
		/// <summary>
		/// Maps each row name to the offer, limit or lot it came from. It is filled by GetModel,
		/// AddRestrictionMinMax and the multi solve, is read by the relax pass and ProcessSolution,
		/// and is cleared at the start of each single or multi solve on this instance.
		/// </summary>
		Dictionary<string, ConstraintInfo> constraintsSources = new Dictionary<string, ConstraintInfo>();

	}
}
