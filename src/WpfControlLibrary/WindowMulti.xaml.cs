/*
 * Hosts an editor for a multi-problem in which each change to the problem, its sub-problems or its
 * offers re-runs the solver and shows the result next to a history of every solution found so far.
 * The constructor gives each raw material used by any sub-problem an offer, applies limits saved
 * in a JSON settings file, hooks change events and solves once. Closing the window writes the
 * limits back. Each new solution keeps its own hooked clone of the problem, so picking a history
 * row makes that snapshot the one being edited. The ignoreUpdates flag lets bulk edits and modal
 * dialogs change offers without a solve per change.
 */
using com.torroria.domain;
using com.torroria.domain.Abstract;
using com.torroria.optimization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfControlLibrary
{
    public partial class WindowMulti : WindowBase
    {
        /// <summary>
        /// Problem currently being edited and solved; Render can swap it for the problem snapshot
        /// stored in a past solution.
        /// </summary>
        private ProblemaMulti multi;
        private string pathSettings;
        /// <summary>
        /// While true, Solve returns at once, so a batch of edits can be followed by a single
        /// explicit solve.
        /// </summary>
        private bool ignoreUpdates;
        /// <summary>
        /// Every solution rendered, in the order it was found; the history grid and the cost
        /// differences are built from it.
        /// </summary>
        private ObservableCollection<SolucaoMulti> solucoes = new();
        private readonly Stopwatch solverWatch = new();
        /// <summary>
        /// Static, so a unit change made in one window is seen by every WindowMulti and by later
        /// Render calls.
        /// </summary>
        public static MassUnit Unit;

        public WindowMulti(ProblemaMulti multi, MassUnit unit, string pathSettings = null)
        {
            this.pathSettings = pathSettings;
            this.multi = multi;
            Unit = unit;

            // normalizar
            var allMaterias = multi.Problemas.SelectMany(p => p.Ofertas.Select(o => o.MateriaPrima));
            // allMaterias may repeat a material used by several sub-problems; the FirstOrDefault
            // check also finds offers added earlier in this loop, so each material gets at most
            // one offer.
            foreach (var mp in allMaterias)
            {
                if (multi.Ofertas.FirstOrDefault(o => o.MateriaPrima.Id == mp.Id) == null)
                    multi.Ofertas.Add(new Oferta() { MateriaPrima = mp, Min = 0, Max = double.PositiveInfinity, Enable = false });
            }

            // atualizar Min/Max e enable com as configurações salvas
            if (File.Exists(pathSettings))
            {
                // File.Exists returns false for a null path, so without a settings file the added
                // offers stay disabled with range 0 to infinity.
                foreach (var setting in WindowMultiSettings.Load(pathSettings).Ofertas)
                {
                    if (allMaterias.Any(mp => mp.Id == setting.MPId))
                    {
                        // First cannot fail here, because the loop above gave every material in
                        // allMaterias an offer.
                        var oferta = multi.Ofertas.First(o => o.MateriaPrima.Id == setting.MPId);
                        oferta.Min = setting.Min;
                        oferta.Max = setting.Max;
                        oferta.Enable = setting.Enable;
                    }
                }
            }

            InitializeComponent();

            HookUpdates(multi);

            this.Solve();
        }

        public SolucaoMulti Solucao { get; private set; }

        private void HookUpdates(ProblemaMulti problema)
        {
            // Solve has object parameters, so the same method serves as the handler for both
            // property and collection notifications.
            problema.PropertyChanged += Solve;
            problema.Problemas.CollectionChanged += OnCollectionChanged;
            problema.Ofertas.CollectionChanged += OnCollectionChanged;
            HookUpdatesOnItems(problema.Problemas);
            HookUpdatesOnItems(problema.Ofertas);
        }

        private void HookUpdatesOnItems(System.Collections.IEnumerable oc)
        {
            foreach (INotifyPropertyChanged p in oc)
                p.PropertyChanged += Solve;
        }

        private void UnHookUpdatesOnItems(System.Collections.IEnumerable oc)
        {
            foreach (INotifyPropertyChanged p in oc)
                p.PropertyChanged -= Solve;
        }

        /// <summary>
        /// Only new items are hooked. A removal also re-solves, since dropping an offer or
        /// sub-problem changes the result right away.
        /// </summary>
        private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                this.HookUpdatesOnItems(e.NewItems);

            if (e.OldItems != null)
            {
                this.UnHookUpdatesOnItems(e.OldItems);
                this.Solve();
            }
        }

        private void Solve(object sender = null, object e = null)
        {
            if (ignoreUpdates) return;
            // Edits to a disabled offer do not re-solve, except when Enable itself changes on an
            // offer that has a material. For example, unticking Enable re-solves, but editing Max
            // on a disabled offer does not.
            if (sender is Oferta && e is PropertyChangedEventArgs args)
            {
                var oferta = sender as Oferta;
                if (!oferta.Enable)
                    if (oferta.MateriaPrima == null || args.PropertyName != "Enable")
                        return;
            }

            Mouse.OverrideCursor = Cursors.Wait;
            solverWatch.Restart();

            // solverWatch is still running when Render reads it, so the displayed time covers the
            // solve.
            var solucao = new Solver().Solve(this.multi, this.multi.Precos);

            this.Render(solucao);

            solverWatch.Stop();

            Mouse.OverrideCursor = null;
        }

        private void Render(SolucaoMulti solucao)
        {
            Solucao = solucao;

            // A solution already in the history was picked again, so its stored snapshot becomes
            // the problem that further edits apply to.
            if (solucoes.Contains(solucao))
            {
                multi = solucao.Problema as ProblemaMulti;
            }
            else
            {
                // A fresh solution gets its own clone, so later edits to the live problem do not
                // change what it recorded; the clone is hooked so it can be edited once it becomes
                // current.
                solucao.Problema = solucao.Problema.Clone();
                this.HookUpdates(solucao.Problema as ProblemaMulti);
                this.solucoes.Add(solucao);
            }

            var history = new List<ViewHistory>();

            // Diff is the cost change from the previous history entry, and the first entry's Diff
            // is 0. For costs 100, 90 and 95, the Diffs are 0, -10 and +5 and the Ids are 1, 2 and
            // 3.
            var last = solucoes.ElementAt(0).CustoTotal;
            for (var i = 0; i < solucoes.Count; ++i)
            {
                var sln = solucoes.ElementAt(i);
                history.Add(new ViewHistory() { Diff = sln.CustoTotal - last, Solucao = sln, Id = i + 1 });
                last = sln.CustoTotal;
            }


            // allMaterias lists the distinct materials of all sub-problems in natural Id order,
            // leaving out those already held by an offer of the current problem.
            DataContext = new
            {
                problema = this.multi,
                solucao,
                listaSolucoes = history,
                units = Unit,
                solverSpeed = $"{solverWatch.ElapsedMilliseconds:N0} ms",
                allMaterias = this.multi.Problemas.SelectMany(p => p.Ofertas.Select(o => o.MateriaPrima)).Distinct().OrderBy(p => p.Id, new NaturalStringComparer()).Except(this.multi.Ofertas.Select(o => o.MateriaPrima))
            };
        }

        private void dataGridHistory_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            var fe = sender as FrameworkElement;
            var viewHistory = fe.DataContext as ViewHistory;
            this.Render(viewHistory.Solucao);
        }

        private void dataGridSolucoes_Solucao_Click(object sender, RoutedEventArgs e)
        {
            var linha = (sender as FrameworkElement).DataContext as Solucao;
            var windowSolucao = new WindowSolucao(linha) { Owner = this };
            windowSolucao.ShowDialog();
        }

        private void dataGridSolucoes_Problema_Click(object sender, RoutedEventArgs e)
        {
            var linha = (sender as FrameworkElement).DataContext as Solucao;
            var windowProblema = new WindowProblema(linha.Problema) { Owner = this };
            windowProblema.ShowDialog();
        }
        private void dataGridConsumptions_Click(object sender, RoutedEventArgs e)
        {
            var linha = (KeyValuePair<Problema, double>)(sender as FrameworkElement).DataContext;
            var windowProblema = new WindowProblema(linha.Key) { Owner = this };
            windowProblema.ShowDialog();
        }

        private void dataGridConsumptions_Problema_Click(object sender, RoutedEventArgs e)
        {
            var linha = (sender as FrameworkElement).DataContext as MultiProblemaInfo;
            var windowProblema = new WindowProblema(linha.Problema) { Owner = this };
            windowProblema.ShowDialog();
        }

        private void DataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            var dg = sender as DataGrid;
            // The material column can only be set on an offer that has no material yet. The edit
            // is allowed when the current item is not an Oferta.
            if (e.Column.DisplayIndex == 0)
            {
                var row = dg.CurrentItem as Oferta;
                e.Cancel = row != null && row.MateriaPrima != null;
            }
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            var oferta = e.Row.Item as Oferta;
            // An offer without a material is kept disabled; this change does not re-solve, because
            // Solve skips disabled offers that have no material.
            if (oferta != null && oferta.MateriaPrima == null)
                oferta.Enable = false;
        }

        private void CheckBox_All_Checked(object sender, RoutedEventArgs e)
        {
            // Suppressing updates avoids one solve per offer; the single Solve below runs after
            // all offers are switched.
            ignoreUpdates = true;
            foreach (var oferta in multi.Ofertas)
                oferta.Enable = true;
            ignoreUpdates = false;
            this.Solve();
        }

        private void CheckBox_All_Unchecked(object sender, RoutedEventArgs e)
        {
            ignoreUpdates = true;
            foreach (var oferta in multi.Ofertas)
                oferta.Enable = false;
            ignoreUpdates = false;
            this.Solve();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Commits the cell at once, so the Enable change reaches the offer and triggers Solve
            // without waiting for the cell to lose focus.
            datagrid.CommitEdit();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            datagrid.CommitEdit();
        }

        private void MenuItem_Change_Unit_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            // The header text must match a MassUnit name, ignoring case, or Enum.Parse throws. The
            // loop below leaves only the clicked item checked.
            Unit = (MassUnit)Enum.Parse(typeof(MassUnit), menuItem.Header.ToString(), true);
            foreach (var item in (menuItem.Parent as MenuItem).Items)
                (item as MenuItem).IsChecked = false;
            menuItem.IsChecked = true;
            // The newest solution is already in the history, so this also makes its snapshot the
            // current problem.
            this.Render(solucoes.Last());
        }

        private void window_Closed(object sender, EventArgs e)
        {
            new WindowMultiSettings(multi).Save(pathSettings);
        }

        private void dataGridMateriasPrimas_Click(object sender, RoutedEventArgs e)
        {
            var linha = (sender as FrameworkElement).DataContext as MateriaPrimaInfo;
            var windowMateriaPrima = new WindowMateriaPrima(linha.MateriaPrima) { Owner = this };
            windowMateriaPrima.ShowDialog();
        }

        private void MenuItem_Param_Click(object sender, RoutedEventArgs e)
        {
            var info = (sender as FrameworkElement).DataContext as MateriaPrimaInfo;
            // ShowDialog blocks until the dialog closes, so offer changes made inside it do not
            // re-solve this window.
            ignoreUpdates = true;
            new WindowParam(Solucao, info, Unit) { Owner = this }.ShowDialog();
            ignoreUpdates = false;
        }

        private void MenuItem_Param_Min_Click(object sender, RoutedEventArgs e)
        {
            var oferta = (sender as FrameworkElement).DataContext as Oferta;
            ignoreUpdates = true;
            new WindowParam(Solucao, oferta, Unit, WindowParam.ParamType.MIN) { Owner = this }.ShowDialog();
            ignoreUpdates = false;
        }

        private void MenuItem_Param_Max_Click(object sender, RoutedEventArgs e)
        {
            var oferta = (sender as FrameworkElement).DataContext as Oferta;
            ignoreUpdates = true;
            new WindowParam(Solucao, oferta, Unit, WindowParam.ParamType.MAX) { Owner = this }.ShowDialog();
            ignoreUpdates = false;
        }
    }

    public class WindowMultiSettings
    {
        /// <summary>
        /// Named float literals are needed because Max defaults to positive infinity, which plain
        /// JSON numbers cannot represent.
        /// </summary>
        private static JsonSerializerOptions options = new()
        {
            WriteIndented = true,
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals
        };

        public IEnumerable<Oferta> Ofertas { get; set; }

        public WindowMultiSettings(ProblemaMulti problema)
        {
            // Offers without a material are dropped, and materials are stored by Id; Select is
            // lazy, so the offers are read when the settings are serialized.
            Ofertas = problema.Ofertas.Where(o => o.MateriaPrima != null).Select(o => new Oferta() { MPId = o.MateriaPrima.Id, Min = o.Min, Max = o.Max, Enable = o.Enable });
        }

        /// <summary>
        /// Used by JsonSerializer when it loads the settings.
        /// </summary>
        public WindowMultiSettings() { }

        public void Save(string filePath)
        {
            if (filePath != null)
                File.WriteAllText(filePath, JsonSerializer.Serialize(this, options));
        }

        public static WindowMultiSettings Load(string fileName)
        {
            // Throws if the file is missing or holds invalid JSON; the window constructor checks
            // File.Exists first.
            return JsonSerializer.Deserialize<WindowMultiSettings>(File.ReadAllText(fileName), options);
        }
        /// <summary>
        /// Keeps Min, Max and Enable with the material's Id, so limits can be matched to materials
        /// by Id when the file is loaded again.
        /// </summary>
        public class Oferta : BaseRestricao
        {
            public string MPId { get; set; }
        }
    }
    /// <summary>
    /// One row of the history grid: Diff is the cost change from the previous solution and Id is
    /// its 1-based position.
    /// </summary>
    public class ViewHistory
    {
        public SolucaoMulti Solucao { get; set; }
        public double Diff { get; set; }
        public int Id { get; set; }
    }
}
