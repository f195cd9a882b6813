/*
 * Edits a list of raw-material prices in a WPF window and shows two comparison prices, last
 * purchase and average, beside each material's current price. Prices are held scaled by
 * MassUnits.ToKilograms(1, massUnit) and in a chosen currency. LoadLista applies that scale after
 * reading a file, and Save removes it before writing and then reloads. SetCurrency rescales all
 * three lists by rate ratios taken from the stored Moeda records. Changes of list or currency end
 * in updateContext, which rebuilds the GridLine rows, and those rows write edits straight back
 * into the list they share.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using com.torroria;
using com.torroria.domain;
using com.torroria.domain.Abstract;
using com.torroria.UIHelper;

namespace WpfControlLibrary
{
    public partial class WindowPrecos : WindowBase
    {
        /// <summary>
        /// Null until a file is loaded or a Save As path is chosen; Save falls back to Save As
        /// while it is null.
        /// </summary>
        private string? filePath;
        private readonly string initialDirectory;
        /// <summary>
        /// The edited list, kept in the display mass unit and in the currency named by its Moeda;
        /// GridLine rows read and write it directly.
        /// </summary>
        private PrecosLista lista;
        private PrecosLista listaUltimaCompra;
        private PrecosLista listaPrecoMedio;
        private List<GridLine> lines = null!;
        private MassUnit massUnit;
        /// <summary>
        /// Set by any PropertyChanged of lista and by New, and cleared after load and save;
        /// Window_Closing reads it to decide whether to ask.
        /// </summary>
        private bool isModified = false;
        /// <summary>
        /// A deferred LINQ query, so every enumeration builds new MenuItem objects.
        /// </summary>
        private IEnumerable<MenuItem> MenusCurrencies = null!;
        /// <summary>
        /// Maps a currency code to 1 / Cambio; converting from currency A to B multiplies by
        /// rates[B] / rates[A].
        /// </summary>
        private Dictionary<string, double> rates = null!;
        public string FilePath { get { return filePath!; } }
        public string exportPath = null!;

        public WindowPrecos(string initialDirectory, MassUnit massUnit, string? filePath = null, PrecosLista? ultimaCompra = null, PrecosLista? medio = null)
        {
            this.initialDirectory = initialDirectory;
            this.massUnit = massUnit;
            lista = new PrecosLista() { Moeda = "EUR" };
            // Missing comparison lists become empty EUR lists, so GetPrice gives NaN for them and
            // their columns stay blank.
            listaUltimaCompra = ultimaCompra ?? new PrecosLista() { Moeda = "EUR" };
            listaPrecoMedio = medio ?? new PrecosLista() { Moeda = "EUR" };
            rates = getStorageRates();

            //Convertendo de massUnit para Kg.
            listaUltimaCompra.multiply(MassUnits.ToKilograms(1, massUnit));
            listaPrecoMedio.multiply(MassUnits.ToKilograms(1, massUnit));
            MenusCurrencies = rates.Keys.Select(name => new MenuItem() { Header = name });

            InitializeComponent();

            // File.Exists returns false for a null path, so the default argument leads to an empty
            // list shown through SetCurrency.
            if (File.Exists(filePath))
            {
                LoadLista(filePath!);
            }
            else
            {
                // With lista already in EUR the factor is 1 here; the call mainly converts the
                // comparison lists and builds the grid.
                SetCurrency(lista.Moeda);
            }
        }

        private void LoadLista(string filePath)
        {
            this.filePath = filePath;
            // Replaces the list object, so rows built earlier still point at the old list until
            // SetCurrency rebuilds them.
            lista = PrecosLista.Load(filePath);

            //Convertendo de Kg para a unidade especificada. Esta é a conversão inversa do Load
            lista.multiply(MassUnits.ToKilograms(1, massUnit));

            Title = $"{filePath} ({lista.ModifiedOn}) [{lista.Moeda}]";
            // Converting to the list's own currency multiplies it by 1, but also brings the
            // comparison lists into that currency and rebuilds the grid.
            SetCurrency(lista.Moeda);
            // Cleared after SetCurrency, so any PropertyChanged raised during the rebuild does not
            // leave a freshly loaded list marked as modified.
            isModified = false;
        }

        private void SetCurrency(string currency)
        {
            // An unknown code shows an error and leaves all three lists and their currencies
            // untouched.
            if (!rates.ContainsKey(currency))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringsVB6._moeda_nao_existente, currency), null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Example: Cambio 1 for the current currency and 0.8 for the target gives rates 1 and
            // 1.25, so the factor is 1.25 and a price of 10 becomes 12.5.
            double rate = (1 / rates[lista.Moeda]) * rates[currency];
            lista.multiply(rate);
            lista.Moeda = currency;

            // The comparison lists are converted from their own currency the same way, so all
            // columns stay in one currency.
            listaUltimaCompra.multiply((1 / rates[listaUltimaCompra.Moeda]) * rates[currency]);
            listaUltimaCompra.Moeda = currency;
            listaPrecoMedio.multiply((1 / rates[listaPrecoMedio.Moeda]) * rates[currency]);
            listaPrecoMedio.Moeda = currency;

            updateContext();
        }

        private void updateContext()
        {
            // Every stored MateriaPrima gets a row even when no list prices it. MateriaPrima is
            // assigned before Preco because the Preco setter uses it, and that setter writes the
            // looked-up value, NaN included, into lista. Since true sorts after false, the
            // descending sort puts priced rows first, then orders by Id with
            // NaturalStringComparer.
            lines = Storage.GetAll<MateriaPrima>()
                .Select(mp => new GridLine(lista)
                {
                    MateriaPrima = mp,
                    Preco = GetPrice(lista, mp.Id),
                    UltimaCompra = GetPrice(listaUltimaCompra, mp.Id),
                    Medio = GetPrice(listaPrecoMedio, mp.Id)
                })
                .OrderByDescending(line => !double.IsNaN(line.Preco))
                .ThenBy(line => line.Id, NaturalStringComparer.Instance)
                .ToList();

            // An anonymous object; bindings reach its MenusCurrencies, lista and lines properties
            // by name.
            DataContext = new { MenusCurrencies, lista, lines };
            // Subscribed only after the rows are built, so the writes made by their Preco
            // initializers happen before the handler is attached.
            lista.PropertyChanged += Lista_PropertyChanged;
        }

        private void Lista_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// NaN rather than zero marks a missing price, so a real price of 0 stays distinct and
        /// HideNaNConverter shows an empty cell.
        /// </summary>
        private double GetPrice(PrecosLista precos, string mpId)
        {
            if (!precos.ContainsKey(mpId))
                return double.NaN;

            return precos[mpId];
        }

        private void CommandBinding_Open_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dialog = new OpenFileDialog
            {
                Filter = "Prices (*.prc)|*.prc",
                InitialDirectory = initialDirectory
            };
            // ShowDialog returns bool?, so a cancelled dialog (false or null) loads nothing.
            if (dialog.ShowDialog() == true)
            {
                LoadLista(dialog.FileName);
            }
        }

        private void CommandBinding_SaveAs_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dialog = new SaveFileDialog
            {
                Filter = "Prices (*.prc)|*.prc",
                InitialDirectory = initialDirectory
            };
            if (dialog.ShowDialog() == true)
            {
                // Stored before saving, so later Saves write here without asking again.
                filePath = dialog.FileName;
                CommandBinding_Save_Executed(sender, e);
            }
        }

        private void CommandBinding_Save_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (filePath != null)
            {
                //Convertendo de massUnit para Kg. Esta é a conversão inversa do LoadLista
                lista.multiply(1 / MassUnits.ToKilograms(1, massUnit));
                // With a factor f, a shown price p is written as p / f and LoadLista multiplies it
                // by f again, so the screen shows p after saving.
                lista.save(filePath);
                isModified = false;

                // Reloading refreshes Title with the file's ModifiedOn and rebuilds the rows
                // around the newly loaded list object.
                LoadLista(filePath);
            }
            else
            {
                // Save As calls back into this method only after a path is chosen; if its dialog
                // is cancelled nothing is saved and isModified stays as it was.
                CommandBinding_SaveAs_Executed(sender, e);
            }
        }

        private void CommandBinding_New_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            filePath = null;
            lista = new PrecosLista() { Moeda = "EUR" };

            Title = $"New";
            // A new list counts as modified, so closing asks whether to save it.
            isModified = true;

            // The comparison lists go back to the new list's currency.
            SetCurrency(lista.Moeda);
        }

        private void MenuItem_Currency_Click(object sender, RoutedEventArgs e)
        {
            var clicked = e.OriginalSource as MenuItem;

            // Acts as a radio group: sender is the parent menu and OriginalSource the clicked
            // item, and every child is unchecked before the clicked one is checked.
            foreach (MenuItem item in (sender as MenuItem)!.Items)
            {
                item.IsChecked = false;
            }
            // Setting IsChecked to true raises the item's Checked routed event, which is how a
            // currency choice reaches SetCurrency.
            clicked!.IsChecked = true;
        }

        private void MenuItem_Currency_Checked(object sender, RoutedEventArgs e)
        {
            var clicked = e.OriginalSource as MenuItem;
            // Header holds the currency code, since MenusCurrencies creates each item with a key
            // of rates as its Header.
            SetCurrency(clicked!.Header.ToString()!);
        }

        private Dictionary<string, double> getStorageRates()
        {
            // Cambio is inverted, so a Cambio of 0 gives infinity, and two records with the same
            // Codigo make ToDictionary throw.
            return Storage.GetAll<Moeda>()
                .ToDictionary(m => m.Codigo, m => 1.0 / m.Cambio);
        }

        private void MenuItem_Edit_Add(object sender, RoutedEventArgs e)
        {
            // InputBox returns an empty string on Cancel; parsing that throws and the empty catch
            // leaves the list unchanged.
            string input = Interaction.InputBox("Value", "TorroRia", "");
            try
            {
                // Invariant culture means "1.5" is accepted and "1,5" is rejected, whatever the
                // system locale.
                double value = double.Parse(input, CultureInfo.InvariantCulture);
                lista.add(value);
                // The list's values change in place, so the rows are rebuilt for the grid to show
                // them.
                updateContext();
            }
            catch (Exception)
            { }
        }

        private void MenuItem_Edit_Multiply(object sender, RoutedEventArgs e)
        {
            // Same input handling as Add: Cancel or text that is not an invariant-culture number
            // does nothing.
            string input = Interaction.InputBox("Value", "TorroRia", "");
            try
            {
                double value = double.Parse(input, CultureInfo.InvariantCulture);
                lista.multiply(value);
                updateContext();
            }
            catch (Exception)
            { }
        }

        private void MenuItem_Export_PDF(object sender, RoutedEventArgs e)
        {
            // For a new list Path.GetFileNameWithoutExtension(null) returns null, so the suggested
            // name starts empty.
            var dialog = new SaveFileDialog()
            {
                Filter = "PDF (*.pdf)|*.pdf",
                InitialDirectory = exportPath,
                FileName = Path.GetFileNameWithoutExtension(filePath)
            };
            if (dialog.ShowDialog() == false)
            {
                return;
            }

            var listagem = new ListagemPrecos
            {
                GroupBy = "Family.Id"
            };

            //Removendo entradas sem preço definido
            lista.Precos = lista.Precos.Where(p => !Double.IsNaN(p.Value)).ToDictionary(p => p.Key, p => p.Value);

            // Uses lista itself, after its NaN entries were dropped in place, so the prices are
            // the shown ones in the display mass unit and currency.
            listagem.addPrecos(lista);
            WindowNewFile.ShowDialog(this, listagem, dialog.FileName, null);
        }

        private void MenuItem_Export_CSV(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog()
            {
                Filter = "CSV (*.csv)|*.csv",
                InitialDirectory = exportPath
            };
            if (dialog.ShowDialog() == false)
            {
                return;
            }

            // Rows come from the grid's source collection in its own order, not in any sort the
            // user applied on screen.
            var lines = dataGrid.ItemsSource as IEnumerable<GridLine>;

            StringBuilder sb = new StringBuilder();
            // A "sep=," first line tells Excel the field separator regardless of the regional list
            // separator.
            sb.AppendLine("sep=,");
            sb.AppendLine("id,name,price,previous,average");
            lines!.ToList().ForEach(line =>
            {
                // Quotes inside a name are doubled and the name is wrapped in quotes, so commas
                // and quotes in names stay inside one CSV field.
                string name = line.MateriaPrima.Name.Replace("\"", "\"\"");
                // NaN becomes an empty field, and invariant culture keeps the decimal point from
                // clashing with the comma separator.
                string preco = double.IsNaN(line.Preco) ? "" : line.Preco.ToString(CultureInfo.InvariantCulture);
                string previous = double.IsNaN(line.UltimaCompra) ? "" : line.UltimaCompra.ToString(CultureInfo.InvariantCulture);
                string medio = double.IsNaN(line.Medio) ? "" : line.Medio.ToString(CultureInfo.InvariantCulture);

                sb.AppendLine($"{line.MateriaPrima.Id},\"{name}\",{preco},{previous},{medio}");
            });
            // Encoding.UTF8 makes WriteAllText emit a byte order mark, which lets Excel detect
            // UTF-8.
            File.WriteAllText(dialog.FileName, sb.ToString(), Encoding.UTF8);

            var w = new WindowNewFile(dialog.FileName, null, null)
            {
                Owner = this
            };
            w.ShowDialog();
        }

        private void MenuItem_Export_Excel(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog()
            {
                Filter = "Spreadsheet (*.xlsx)|*.xlsx",
                InitialDirectory = exportPath
            };
            if (dialog.ShowDialog() == false)
            {
                return;
            }

            WorkbookXLSX workbook = new WorkbookXLSX();
            workbook.AddSheet("TorroRia");

            //Header
            int RowHeader = 1;
            foreach (DataGridColumn column in dataGrid.Columns)
            {
                // Headers take the columns' declared order, as the data below does, however they
                // are shown; spreadsheet columns start at 1 and data rows at 2.
                workbook.SetCellValue(RowHeader, dataGrid.Columns.IndexOf(column) + 1, column.Header.ToString()!);
            }

            var lines = dataGrid.ItemsSource as IEnumerable<GridLine>;
            // Starts at 1 and is incremented before each write, so the first data row is 2, under
            // the header row.
            int row = 1;
            foreach (GridLine line in lines!)
            {
                row++;
                // Data columns are fixed: 1 Id, 2 Name, 3 price, 4 last purchase, 5 average; a NaN
                // price leaves its cell unset.
                workbook.SetCellValue(row, 1, line.MateriaPrima.Id);
                workbook.SetCellValue(row, 2, line.MateriaPrima.Name);

                if (!double.IsNaN(line.Preco))
                {
                    workbook.SetCellValueNumeric(row, 3, line.Preco);
                }
                if (!double.IsNaN(line.UltimaCompra))
                {
                    workbook.SetCellValueNumeric(row, 4, line.UltimaCompra);
                }
                if (!double.IsNaN(line.Medio))
                {
                    workbook.SetCellValueNumeric(row, 5, line.Medio);
                }
            }

            // The result window opens only when SaveAs reports success.
            if (workbook.SaveAs(dialog.FileName))
            {
                var w = new WindowNewFile(dialog.FileName, null, null)
                {
                    Owner = this
                };
                w.ShowDialog();
            }
        }

        private void dataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DataGrid dataGrid = (DataGrid)sender;
            if (Key.Delete == e.Key)
            {
                // Only cells whose column SortMemberPath is "Preco" are cleared; e.Handled is not
                // set, so the grid still processes the Delete key afterwards.
                foreach (var item in dataGrid.SelectedCells)
                {
                    // Setting NaN goes through GridLine.Preco, which stores NaN in lista rather
                    // than removing the key; a NaN price counts as no price in the grid and in the
                    // exports.
                    if (item.Column.SortMemberPath == "Preco")
                    {
                        (item.Item as GridLine)!.Preco = double.NaN;
                    }
                }
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isModified)
            {
                // Yes saves, No closes without saving, and Cancel keeps the window open.
                var res = Interaction.MsgBox(StringsVB6._saveChangesQuestion, MsgBoxStyle.YesNoCancel, "TorroRia");
                if (res == MsgBoxResult.Yes)
                {
                    // A null event argument is passed; Save does not read it, but SaveAs may open
                    // a dialog, and if that dialog is cancelled the list is unsaved and stays open.
                    CommandBinding_Save_Executed(sender, null!);
                    // isModified is false only after a successful Save, so the window closes then
                    // and stays open otherwise.
                    e.Cancel = isModified;
                }
                else if (res == MsgBoxResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
    }

    /// <summary>
    /// Linha de ecrã relativa a uma matéria prima vs seus preços
    /// </summary>
    internal class GridLine : ObservableObject
    {
        /// <summary>
        /// The same list the window edits, shared by all rows of one rebuild.
        /// </summary>
        private PrecosLista lista;

        /// <summary>
        /// Preço corrente associado à matéria prima
        /// </summary>
        public double Preco
        {
            get
            {
                // A missing key reads as NaN, as in WindowPrecos.GetPrice.
                if (!lista.ContainsKey(MateriaPrima.Id))
                    return double.NaN;

                return lista[MateriaPrima];
            }
            set
            {
                // Any value is stored, NaN included, so an entry stays in the list with NaN after
                // a Delete; NotifyPropertyChanged refreshes the bound cell.
                lista[MateriaPrima] = value;
                NotifyPropertyChanged("Preco");
            }
        }

        /// <summary>
        /// Matéria Prima relativa a esta linha do ecrã
        /// </summary>
        public MateriaPrima MateriaPrima { get; set; } = null!;

        /// <summary>
        /// Preço que vigorava na última compra
        /// </summary>
        public double UltimaCompra { get; set; }

        /// <summary>
        /// Preço médio anteriormente
        /// </summary>
        public double Medio { get; set; }

        /// <summary>
        /// Sort key used by updateContext.
        /// </summary>
        public string Id { get { return MateriaPrima.Id; } }

        public GridLine(PrecosLista lista)
        {
            this.lista = lista;
        }
    }

    /// <summary>
    /// Converter que converte NaN em string vazia (e vice versa)
    /// </summary>
    internal class HideNaNConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxes value as double, so a null or non-double value throws; NaN shows as an empty
            // cell.
            return Double.IsNaN((double)value!) ? string.Empty : value;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // Only an empty string maps back to NaN; other values are returned unchanged.
            return value as string == string.Empty ? Double.NaN : value;
        }
    }
}
