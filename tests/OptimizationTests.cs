/*
 * Solves the World.Grower least-cost mix and checks what comes with the result: cost and
 * percentage totals, sensitivities and their ranges, nutrient analysis, and group and ratio
 * constraints. Also covers the statuses reported before solving, relaxation of infeasible
 * problems, a multi-product solve sharing a capped raw material, and batch solves with their
 * comparison. Some tests reuse one Solver across several solves, so a later solve must not depend
 * on an earlier one.
 */
using System;
using System.Linq;
using com.torroria.domain;
using com.torroria.optimization;
using Xunit;

namespace TorroRia.Tests
{
    public class OptimizationTests
    {
        public OptimizationTests() { World.Build(); }

        [Fact]
        public void SolvesLeastCostMixWithSensitivitiesAndAnalysis()
        {
            var problema = World.Grower();
            var solver = new Solver();
            var sol = solver.Solve(problema, World.Prices, false);

            Assert.Equal(StatusValue.OPTIMAL, sol.Status.Value);
            Assert.Equal(1000, sol.Quantidade, 6);
            var mps = sol.MateriasPrimas.ToList();
            // The cost is the sum of quantity × price over the materials, and the percentages add
            // up to 100.
            Assert.Equal(sol.CustoTotal, mps.Sum(m => m.Quantidade * m.Preco), 6);
            Assert.Equal(100, mps.Sum(m => m.Percentagem), 6);
            // Solve also records the objective on the problem's UltimaOtimizacao.
            Assert.Equal(sol.CustoTotal, problema.UltimaOtimizacao.Valor);

            // Protein is the binding minimum, with a positive dual and its range around 16 %.
            var protein = sol.Sensibilidades.Single(s => s.Name == "pG1_N1_lb");
            Assert.Equal(16, protein.Result, 6);
            Assert.True(protein.DualValue > 0 && protein.Relevant);
            Assert.Equal(LpSensitivityType.Min, protein.Type);
            Assert.True(protein.From < 16 && protein.Till > 16);
            // A COM caller names the constraint type.
            Assert.Contains(protein, sol.GetSensibilidadesVB6("Restricao"));
            // The dual is per unit of the reported content, so TillResult is the cost change of a
            // re-solve at Till, on the same Solver.
            var atTill = World.Grower();
            atTill.GetRestricao("1").Min = protein.Till;
            Assert.Equal(sol.CustoTotal + protein.TillResult, solver.Solve(atTill, World.Prices, false).CustoTotal, 6);
            // The single group restriction holds exactly 800 kg in this solution.
            Assert.Equal(800, sol.RestricoesGrupoInfo.Single().Value, 6);

            var analise = sol.AnaliseNutricional.ToDictionary(n => n.Nutriente.Id);
            Assert.Equal(16, analise["1"].Teor, 6);
            Assert.Equal(LpSensitivityType.Min, analise["1"].Sensitivity);
            // Calcium stays within its 0.6 to 0.9 limits. The 1e-9 margin absorbs floating-point
            // error.
            Assert.InRange(analise["3"].Teor, 0.6 - 1e-9, 0.9 + 1e-9);
            // Nutrient 5 is 0.85 × protein, so 16 gives 13.6.
            Assert.Equal(16 * 0.85, analise["5"].Teor, 6);
            var ratio = sol.RestricoesRelacaoNutsInfo.Single();
            Assert.Equal(analise["3"].Teor / analise["4"].Teor, ratio.Value, 6);
            // The Ca/P ratio row keeps N3 / N4 between 1 and 2.
            Assert.InRange(ratio.Value, 1 - 1e-9, 2 + 1e-9);
        }

        [Fact]
        public void CheckValidityAnswersWithoutSolving()
        {
            var solver = new Solver();
            // Every call builds a uniquely named Grower, so checks sharing one Solver never reuse
            // a problem id.
            Status Check(Action<Problema> change)
            {
                var p = World.Grower("V" + Guid.NewGuid().ToString("N"));
                change(p);
                return solver.Solve(p, World.Prices, false).Status;
            }

            Assert.Equal(StatusValue.INFEASIBLE_OFFERS_MISSING, Check(p => p.Ofertas.Clear()).Value);
            // Minimums of 600 + 500 = 1100 kg exceed the 1000 kg batch.
            Assert.Equal(StatusValue.INFEASIBLE_OFFERS_SUM_MINS_GREATER_THAN_BATCH, Check(p => { p.GetOferta("M1").Min = 600; p.GetOferta("M2").Min = 500; }).Value);
            Assert.Equal(StatusValue.INFEASIBLE_MIN_GREATER_THAN_MAX, Check(p => { p.GetOferta("M1").Min = 500; p.GetOferta("M1").Max = 100; }).Value);
            // A calcium minimum of 2 lies above its 0.9 maximum, which counts as min greater than
            // max, the same as for an offer.
            Assert.Equal(StatusValue.INFEASIBLE_MIN_GREATER_THAN_MAX, Check(p => p.GetRestricao("3").Min = 2).Value);
            // A 10 kg minimum on a material with no price fails before solving, and Reason carries
            // the material's name.
            var noPrice = Check(p => p.AddOferta(new MateriaPrima { Id = "X", Name = "Fish meal", Codigo = "X" }, 10));
            Assert.Equal(StatusValue.INFEASIBLE_MIN_WITHOUT_PRICE, noPrice.Value);
            Assert.Equal("Fish meal", noPrice.Reason);
            // No material supplies nutrient 9, so its minimum of 1 cannot be met, and Reason names
            // the nutrient.
            var noSource = Check(p => p.AddRestricao(new Nutriente { Id = "9", Name = "Lysine" }, 1));
            Assert.Equal(StatusValue.INFEASIBLE_RESTRICTION_MIN, noSource.Value);
            Assert.Equal("Lysine", noSource.Reason);

            var unpriced = new PrecosLista();
            // A list that prices only an unknown code counts as missing prices, just like an empty
            // list.
            unpriced["Z"] = 1;
            Assert.Equal(StatusValue.INFEASIBLE_OFFERS_PRICE_MISSING, solver.Solve(World.Grower("V1"), unpriced, false).Status.Value);
            Assert.Equal(StatusValue.INFEASIBLE_OFFERS_PRICE_MISSING, solver.Solve(World.Grower("V2"), new PrecosLista(), false).Status.Value);
        }

        [Fact]
        public void RelaxShowsHowFarAnInfeasibleProblemMisses()
        {
            var problema = World.Grower();
            // A nutrient 2 minimum of 3000 together with a 700 kg cap on group 1 cannot both hold.
            problema.GetRestricao("2").Min = 3000;
            problema.GetRestricaoGrupo("1").Max = 700;

            Assert.Equal(StatusValue.INFEASIBLE, new Solver().Solve(problema, World.Prices, false).Status.Value);

            var relaxed = new Solver().Solve(problema, World.Prices, true);
            Assert.Equal(StatusValue.INFEASIBLE, relaxed.Status.Value);
            // The relaxed solve still returns a full 1000 kg mix, and at least one row carries a
            // positive Relax.
            Assert.Equal(1000, relaxed.Quantidade, 6);
            Assert.Contains(relaxed.Sensibilidades, s => s.Relax > 0);
        }

        [Fact]
        public void RelaxRecordsEachSlackOnTheRowItRelaxes()
        {
            // Cereals 950-990 kg leave too little room for protein: the minimum row is relaxed.
            var minMax = World.Grower();
            minMax.GetRestricaoGrupo("1").Min = 950;
            minMax.GetRestricaoGrupo("1").Max = 990;
            var sol = new Solver().Solve(minMax, World.Prices, true);
            var cereals = sol.Variables.Where(v => v.MateriaPrima.Id == "M1" || v.MateriaPrima.Id == "M4").Sum(v => v.Value);
            // Relax on the lower-bound row equals the shortfall, 950 minus the cereal kilograms
            // actually used. The upper-bound row is left at 0.
            Assert.Equal(950 - cereals, sol.Sensibilidades.Single(s => s.Name == "pG1_G1_lb").Relax, 6);
            Assert.Equal(0, sol.Sensibilidades.Single(s => s.Name == "pG1_G1_ub").Relax);

            // A fixed 5 kg of limestone gives too little calcium: the equality is relaxed upwards,
            // at a cost, and Relax is negative.
            var fixedLimestone = World.Grower();
            fixedLimestone.GetOferta("M3").Min = 5;
            fixedLimestone.GetOferta("M3").Max = 5;
            sol = new Solver().Solve(fixedLimestone, World.Prices, true);
            var limestone = sol.Variables.Single(v => v.MateriaPrima.Id == "M3").Value;
            Assert.True(limestone > 5);
            // Relax is the fixed value minus the amount used, so raising limestone above 5 kg
            // gives a negative number.
            Assert.Equal(5 - limestone, sol.Sensibilidades.Single(s => s.Name == "pG1_MPM3").Relax, 6);
            Assert.True(sol.CustoTotal > 0);
        }

        [Fact]
        public void MultiProductSolveSharesALimitedRawMaterial()
        {
            var g1 = World.Grower("G1");
            var g2 = World.Grower("G2");
            // G2 makes 2000 units at 18 % protein, while M2 is capped at 570 kg across both
            // products.
            g2.PrevisaoFabrico = 2000;
            g2.GetRestricao("1").Min = 18;
            var multi = new ProblemaMulti { Id = "M", Precos = World.Prices };
            multi.AddProblema(g1);
            multi.AddProblema(g2);
            multi.AddOferta("M2", 0, 570);

            var sol = new Solver().Solve(multi);

            Assert.Equal(StatusValue.OPTIMAL, sol.Status.Value);
            var sols = sol.GetSolucoes();
            // Each solution's quantity equals its problem's PrevisaoFabrico.
            Assert.Equal(new[] { 1000.0, 2000.0 }, sols.Select(s => Math.Round(s.Quantidade, 6)));
            Assert.Equal(3000, sol.Quantidade, 6);
            // Each product's nutrient rows are per unit of that product.
            Assert.Equal(18, sols[1].Sensibilidades.Single(s => s.Name == "pG2_N1_lb").Result, 6);
            var soy = sol.MateriasPrimas.Single(m => m.MateriaPrima.Id == "M2");
            Assert.Equal(570, soy.Quantidade, 6);
            // ProblemaInfo splits the shared soy between the products, in the order they were
            // added.
            Assert.Equal(soy.Quantidade, soy.ProblemaInfo.Sum(i => i.Quantidade), 6);
            Assert.Equal(new[] { g1, g2 }, soy.ProblemaInfo.Select(i => i.Problema));
            Assert.Equal(sol.CustoTotal, sols.Sum(s => s.CustoTotal), 6);
            // The cap row "MPM2_ub" binds, so its dual value is not zero.
            Assert.Contains(sol.Sensibilidades, s => s.Name == "MPM2_ub" && s.DualValue != 0);

            // A product with no batch size has its limits per unit, as in a single solve, scaled
            // to its production.
            g2.Lote = 0;
            Assert.Equal(StatusValue.OPTIMAL, new Solver().Solve(multi).Status.Value);
        }

        [Fact]
        public void BatchSolvesEachProblemAndComparesBatches()
        {
            var batch1 = new BatchProblemas();
            batch1.AddProblema(World.Grower("B1"));
            batch1.AddProblema(World.Grower("B2"));
            var second = World.Grower("B3");
            // The second batch has no wheat (M4) to offer.
            second.Ofertas.Remove(second.GetOferta("M4"));
            var batch2 = new BatchProblemas();
            batch2.AddProblema(second);

            var sols1 = new Solver().Solve(batch1);
            var sols2 = new Solver().Solve(batch2);

            Assert.All(sols1.Solucoes, s => Assert.Equal(StatusValue.OPTIMAL, s.Status.Value));
            var corn = sols1.Incorporacoes.Single(i => i.MateriaPrima.Id == "M1");
            // Batch1 holds two identical problems, so corn's incorporation is twice one solution's
            // corn. Its value is the kilograms × the 0.20 price.
            Assert.Equal(2 * sols1.Solucoes[0].Variables.Single(v => v.MateriaPrima.Id == "M1").Value, corn.Quantidade, 6);
            Assert.Equal(corn.Quantidade * 0.20, corn.Valor, 6);

            var comparacao = new BatchSolucoesComparacao();
            comparacao.add(sols1);
            comparacao.add(sols2);
            var rows = comparacao.compara();
            var wheat = rows.Single(r => r.MateriaPrima.Id == "M4");
            // A comparison row holds one quantity per added batch, in the order they were added.
            // Wheat reads 0 in the batch that lacks it, and no material gets two rows.
            Assert.Equal(2, wheat.Quantidades.Length);
            Assert.True(wheat.Quantidades[0] > 0);
            Assert.Equal(0, wheat.Quantidades[1]);
            Assert.Equal(rows.Select(r => r.MateriaPrima).Distinct().Count(), rows.Length);
        }
    }
}
