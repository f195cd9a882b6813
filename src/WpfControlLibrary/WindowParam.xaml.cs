/*
 * Runs a sensitivity sweep on one parameter of an optimization problem: a raw material's price, or
 * an offer's minimum or maximum quantity. Each public constructor clones the solution's problem
 * and hands setup a closure that writes a new parameter value into that clone and returns it.
 * update solves the problem for eleven values around the initial one, spaced by the user-editable
 * increment, and adds one row per value with total cost, difference from the base cost and the
 * material's quantity. Changing Increment cancels the running sweep and starts a new one, and a
 * semaphore keeps two sweeps from using the solver at once.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using com.torroria.UIHelper;
using com.torroria.domain;
using com.torroria.optimization;
using System.Diagnostics;
using com.torroria.domain.Abstract;

namespace WpfControlLibrary
{
    public partial class WindowParam : WindowBase
    {
        public enum ParamType
        {
            MIN,
            MAX,
        }

        public enum ParamKind
        {
            PRICE,
            QUANTITY
        }

        /// <summary>
        /// One row of the sweep; CustoTotal, Quantidade and Diff start as NaN until they are set
        /// from a solver result.
        /// </summary>
        public class DataItem : ObservableObject
        {
            public double Value { get; set; }
            public MassUnit MassUnit { get; set; }
            public double Increment { get; set; }
            public double CustoTotal
            {
                get => custoTotal;
                set { custoTotal = value; NotifyPropertyChanged(nameof(CustoTotal)); }
            }
            public double Quantidade
            {
                get => quantidade;
                set { quantidade = value; NotifyPropertyChanged(nameof(Quantidade)); }
            }
            public double Diff
            {
                get => diff;
                set { diff = value; NotifyPropertyChanged(nameof(Diff)); }
            }

            private double custoTotal = Double.NaN;
            private double quantidade = Double.NaN;
            private double diff = Double.NaN;
        }

        private readonly Stopwatch solverWatch = new Stopwatch();
        /// <summary>
        /// Captured on the constructing thread, normally the UI thread, so rows computed on the
        /// worker thread can be posted back to it.
        /// </summary>
        private readonly SynchronizationContext? syncContext = SynchronizationContext.Current;
        /// <summary>
        /// Admits one sweep at a time: every value is written into the same cloned problem, so two
        /// overlapping sweeps would overwrite each other's parameter.
        /// </summary>
        private readonly SemaphoreSlim solverLock = new SemaphoreSlim(1, 1);
        private CancellationTokenSource? solverCts;
        /// <summary>
        /// Setting the text restarts the sweep at once, so each accepted edit of the increment box
        /// triggers a new run.
        /// </summary>
        public string Increment { get => _increment; set { _increment = value; update(); } }
        public string SolverDuration { get; set; }
        public ObservableCollection<DataItem> Items { get; set; }

        private Solucao solucao;
        private MassUnit unit;
        private double initial;
        private MateriaPrima materiaPrima;
        private Func<double, Problema> getProblema;

        private string _increment;

        private WindowParam(Solucao solucao, MassUnit unit)
        {
            InitializeComponent();
            this.solucao = solucao;
            this.unit = unit;
            Items = new ObservableCollection<DataItem>();
        }

        public WindowParam(Solucao solucao, MateriaPrimaInfo mpInfo, MassUnit unit)
            : this(solucao, unit)
        {
            // Working on a clone leaves solucao.Problema unchanged; the price table is cloned too
            // and assigned to the cloned problem, so the closure writes into a table owned by this
            // window.
            var problema = solucao.Problema.Clone();
            var precos = problema.Precos.Clone();
            problema.Precos = precos;
            var mp = mpInfo.MateriaPrima;

            this.Title += " - " + StringsVB6._preco + " - " + mp.Name;
            this.setup(precos[mp], mp, ParamKind.PRICE, (double value) =>
            {
                precos[mp] = value;
                return problema;
            });
        }

        public WindowParam(Solucao solucao, Oferta oferta, MassUnit unit, ParamType type)
            : this(solucao, unit)
        {
            var problema = solucao.Problema.Clone();
            // The offer is found in the cloned problem by material id, and Single throws unless
            // exactly one offer matches. The starting value comes from the passed offer, while the
            // closure writes to the clone.
            var clonedOferta = problema.Ofertas.Single(o => o.MateriaPrima.Id == oferta.MateriaPrima.Id);

            if (type == ParamType.MIN)
            {
                this.Title += " - " + StringsVB6._minimo + " - " + clonedOferta.MateriaPrima.Name;
                this.setup(oferta.Min, clonedOferta.MateriaPrima, ParamKind.QUANTITY, (double value) =>
                {
                    clonedOferta.Min = value;                    
                    return problema;
                });
            }
            else
            {
                this.Title += " - " + StringsVB6._maximo + " - " + clonedOferta.MateriaPrima.Name;
                this.setup(oferta.Max, clonedOferta.MateriaPrima, ParamKind.QUANTITY, (double value) =>
                {
                    clonedOferta.Max = value;
                    return problema;
                });
            }
        }

        private void setup(double initial, MateriaPrima mp, ParamKind kind, Func<double, Problema> f)
        {
            this.initial = initial;
            this.getProblema = f;
            this.materiaPrima = mp;
            this._increment = initialIncrement(initial, kind);
            this.DataContext = this;
            this.update();
        }

        /// <summary>
        /// Picks a default step: for a quantity above zero, 1% of the value, e.g. 250 gives "2.5";
        /// otherwise a fixed step by size, e.g. a price of 50 gives "0.1" and 5 gives "0.01". A
        /// quantity of zero falls through to these price thresholds.
        /// </summary>
        private static string initialIncrement(double initial, ParamKind kind)
        {
            if (kind == ParamKind.QUANTITY && initial > 0)
            {
                return (initial * 0.01).ToString("0.####", CultureInfo.InvariantCulture);
            }
            else if (initial > 100)
            {
                return "1";
            }
            else if (initial > 10)
            {
                return "0.1";
            }
            return "0.01";
        }

        private async void update()
        {
            // Cancelling comes first, so even an unparseable increment stops the previous sweep.
            solverCts?.Cancel();
            var cts = new CancellationTokenSource();
            solverCts = cts;
            var token = cts.Token;

            solverWatch.Restart();
            Items.Clear();
            SolverDuration = "";

            // Text that does not parse as an invariant-culture number leaves the list empty and
            // starts no sweep.
            if (!Double.TryParse(this._increment, NumberStyles.Float, CultureInfo.InvariantCulture, out double inc))
            {
                return;
            }

            NotifyPropertyChanged(nameof(SolverDuration));

            try
            {
                await Task.Run(async () =>
                {
                    // Waits until a cancelled sweep that is still inside the solver releases the
                    // lock before the shared problem is touched.
                    await solverLock.WaitAsync(token);
                    try
                    {
                        foreach (var increment in this.getIncrements(initial, inc))
                        {
                            token.ThrowIfCancellationRequested();

                            // The closure mutates and returns the same problem object, so each
                            // value must be solved before the next one is written.
                            var v = initial + increment;
                            var problema = this.getProblema(v);
                            var item = new DataItem { Value = v, MassUnit = unit, Increment = increment };
                            var solution = new Solver().Solve(problema);
                            item.CustoTotal = solution.CustoTotal;
                            // Diff is measured against the cost of the unmodified base solution.
                            item.Diff = solution.CustoTotal - solucao.CustoTotal;
                            // Only a SolucaoMulti result carries per-material quantities; Single
                            // throws if the varied material is not in it, and other result types
                            // report 0.
                            item.Quantidade = solution is SolucaoMulti multi ? multi.MateriasPrimas.Single(info => info.MateriaPrima.Id == materiaPrima.Id).Quantidade : 0;
                            // The duration counts from the start of the sweep, so each row's time
                            // includes all the rows before it.
                            SolverDuration = $"{solverWatch.ElapsedMilliseconds:N0} ms";

                            // Drops a result that finished after a newer sweep began.
                            if (token.IsCancellationRequested)
                            {
                                break;
                            }

                            syncContext.Post(_ =>
                            {
                                // Checked again on the UI thread because the sweep can be
                                // cancelled between posting and running.
                                if (token.IsCancellationRequested) return;
                                Items.Add(item);
                                NotifyPropertyChanged(nameof(SolverDuration));
                            }, 0);
                        }
                    }
                    finally
                    {
                        solverLock.Release();
                    }
                }, token);
            }
            catch (OperationCanceledException)
            {
                // ignore cancellations triggered by new increments
            }

            // A cancelled sweep leaves the watch to the sweep that replaced it.
            if (solverCts == cts) solverWatch.Stop();
        }

        /// <summary>
        /// Builds eleven sorted offsets from -5 to +5 times inc; for inc 0.1 they are -0.5, -0.4,
        /// ..., 0, ..., 0.4, 0.5.
        /// </summary>
        private List<double> getIncrements(double initial, double inc)
        {
            var list = new double[5].Select((_, i) => i + 1).SelectMany(i => new double[] { i * inc * -1, i * inc}).ToList();
            list.Add(0);
            list.Sort();
            return list;
        }
                
        /// <summary>
        /// Rejects a keystroke when the text it would produce, with the typed characters inserted
        /// at the caret, does not parse as an invariant-culture number: typing "5" after "1." gives
        /// "1.5" and is accepted, while a letter is refused.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            var tb = sender as TextBox;
            var newText = tb.Text.Insert(tb.SelectionStart, e.Text);
            e.Handled = !Double.TryParse(newText, NumberStyles.Float, CultureInfo.InvariantCulture, out double _);
        }
    }
}
