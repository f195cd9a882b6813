/*
 * Manages price table files (*.prc) kept in a prices subfolder of each production unit folder
 * under locPath/data. The constructor finds the unit folders, and two combo boxes each load one
 * unit's price list into a grid. The buttons copy or delete the checked files between the two
 * sides, open a file in WindowPrecos, export the checked tables to PDF, or import an XLSX sheet
 * into the unit last chosen in the first combo. After each change on disk, the affected lists are
 * re-read and update() rebinds the DataContext.
 */
using com.torroria;
using com.torroria.domain;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using WpfControlLibrary;

namespace WpfControlLibrary
{
    public partial class WindowPrecosManagement : WindowBase
    {
        /// <summary>
        /// Starting folder for the PDF save and XLSX open dialogs, and it is passed on to every
        /// WindowPrecos opened from here.
        /// </summary>
        public string exportPath;
        /// <summary>
        /// Location where the original main file is [folder]
        /// </summary>
        public string locPath;
        private IList<UnProd> unProds;
        private MassUnit massUnit;
        public WindowPrecosManagement(string locPath, MassUnit massUnit)
        {
            InitializeComponent();
            this.massUnit = massUnit;
            this.locPath = locPath;

            // Any subfolder of data that holds a user.dat becomes a unit. Folder names that parse
            // as int sort numerically (2 before 10), and other names sort last as int.MaxValue.
            this.unProds = Directory.EnumerateDirectories(Path.Combine(locPath, "data"))
                .Where(path => File.Exists(Path.Combine(path, "user.dat")))
                .OrderBy(p => { int d; return int.TryParse(Path.GetFileName(p), out d) ? d : int.MaxValue; })
                .Select(path => {
                    // Bytes 4 to 43 of user.dat are decoded with the system default encoding and
                    // added to the folder name to form the combo label. A shorter file yields
                    // fewer bytes.
                    byte[] bytes = File.ReadAllBytes(Path.Combine(path, "user.dat")).Skip(4).Take(40).ToArray();

                    return new UnProd()
                    {
                        Name = Path.GetFileName(path) + " - " + Encoding.Default.GetString(bytes),
                        Path = path,
                        Id = Path.GetFileName(path)
                    };
                })
                .ToList();

            // Until combo1 picks a unit, XLSX imports go to the first unit. This line throws if no
            // unit folder was found.
            unProdToImportTo = unProds[0];
            update();
        }
        private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly added item is used. Picking on this side also moves the XLSX
            // import target.
            var unProd1 = e.AddedItems[0] as UnProd;

            prices1 = unProd1.getPrices();
            unProdToImportTo = unProd1;

            update();
        }
        private void ComboBox_SelectionChanged_2(object sender, SelectionChangedEventArgs e)
        {
            var unProd2 = e.AddedItems[0] as UnProd;

            prices2 = unProd2.getPrices();

            update();
        }
        private void Button_Click_Copy_1(object sender, RoutedEventArgs e)
        {
            var unProd2 = combo2.SelectedItem as UnProd;
            // Nothing is copied until the other side has a unit selected.
            if (unProd2 == null || prices1 == null) return;

            // The copied files only show up after the destination folder is re-read below.
            copy(prices1, unProd2);

            prices2 = unProd2.getPrices();
            update();
        }
        private void Button_Click_Copy_2(object sender, RoutedEventArgs e)
        {
            var unProd1 = combo1.SelectedItem as UnProd;
            if (unProd1 == null || prices2 == null) return;

            copy(prices2, unProd1);

            prices1 = unProd1.getPrices();
            update();
        }
        private void Button_Click_Delete_2(object sender, RoutedEventArgs e)
        {
            if (combo2.SelectedIndex == -1) return;

            var unProd2 = combo2.SelectedItem as UnProd;
            // The list is rebuilt from disk afterwards, so deleted rows disappear and the rest
            // come back unchecked.
            delete(prices2);

            prices2 = unProd2.getPrices();
            update();
        }
        private void Button_Click_Delete_1(object sender, RoutedEventArgs e)
        {
            if (combo1.SelectedIndex == -1) return;

            var unProd1 = combo1.SelectedItem as UnProd;
            delete(prices1);

            prices1 = unProd1.getPrices();
            update();
        }
        /// <summary>
        /// Copies each checked file into the destination's prices folder under the same file name.
        /// With AllDialogs the shell shows progress and replace prompts. A cancel quietly ends the
        /// loop, and any other error shows its message and skips the remaining files.
        /// </summary>
        private void copy(IList<Price> prices, UnProd unProdDest)
        {
            try
            {
                foreach (var price in prices.Where(p => p.IsSelected))
                {
                    var newPath = Path.Combine(unProdDest.Path, "prices", Path.GetFileName(price.Path));
                    FileSystem.CopyFile(price.Path, newPath, UIOption.AllDialogs);
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception exc) { MessageBox.Show(exc.Message); }
        }
        /// <summary>
        /// The first failing delete shows its message and stops the rest, and files already removed
        /// stay removed.
        /// </summary>
        private void delete(IList<Price> prices)
        {
            try
            {
                prices.Where(p => p.IsSelected).ToList().ForEach(p =>
                {
                    File.Delete(p.Path);
                });
            }
            catch (Exception exc) { MessageBox.Show(exc.Message); }
        }
        private void update()
        {
            // A new anonymous object is assigned each time so that every binding re-reads all
            // three lists.
            this.DataContext = new { Produtos = unProds, Prices1 = prices1, Prices2 = prices2 };
        }
        /// <summary>
        /// These start empty, so export has something to enumerate before any combo selection.
        /// </summary>
        private IList<Price> prices1 = new List<Price>();
        private IList<Price> prices2 = new List<Price>();
        /// <summary>
        /// This follows combo1 only, and it is also what prices1 is reloaded from after an import.
        /// </summary>
        private UnProd unProdToImportTo;
        public void setUnProd1(string unProdId1)
        {
            setUnProd(unProdId1, combo1);
        }
        public void setUnProd2(string unProdId2)
        {
            setUnProd(unProdId2, combo2);
        }
        /// <summary>
        /// Setting SelectedItem raises the combo's selection handler, which loads that unit's
        /// prices. An unknown Id leaves the combo unchanged.
        /// </summary>
        private void setUnProd(string unProdId, ComboBox cb)
        {
            var existing = unProds.FirstOrDefault(e => e.Id == unProdId);
            if (existing != null)
            {
                cb.SelectedItem = existing;
            }
        }
        private void Button_Click(object sender, EventArgs e)
        {
            var button = sender as FrameworkElement;
            var price = button.DataContext as Price;


            PrecosLista precoCompra = null;
            PrecosLista precoMedioCompra = null;
            
            // The purchase price lists are looked up in the stocks folder next to the file's
            // prices folder (prices/../stocks). A missing file is passed to WindowPrecos as null.
            var precoCompraPath = Path.Combine(Path.GetDirectoryName(price.Path), "..", "stocks", "_u_compra.prc");
            var precoMedioCompraPath = Path.Combine(Path.GetDirectoryName(price.Path), "..", "stocks", "_p_m_c.prc");

            if (File.Exists(precoCompraPath)) precoCompra = PrecosLista.Load(precoCompraPath);
            if (File.Exists(precoMedioCompraPath)) precoMedioCompra = PrecosLista.Load(precoMedioCompraPath);

            var win = new WindowPrecos(Path.GetDirectoryName(price.Path), massUnit, price.Path, precoCompra, precoMedioCompra) { exportPath = this.exportPath, Owner = this };
            win.ShowDialog();

            // Both lists are reloaded after the modal editor closes, because it may have changed
            // files on either side.
            if (combo1.SelectedItem != null) prices1 = (combo1.SelectedItem as UnProd).getPrices();
            if (combo2.SelectedItem != null) prices2 = (combo2.SelectedItem as UnProd).getPrices();

            update();
        }
        /// <summary>
        /// The grid forwards the clicked element as sender, so Button_Click finds the Price through
        /// its DataContext.
        /// </summary>
        private void grid_ItemClick(object sender, RoutedEventArgs e)
        {
            Button_Click(sender, e);
        }
        private void MenuItem_Export_PDF(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = "PDF (*.pdf)|*.pdf";
            dialog.InitialDirectory = exportPath;

            if (dialog.ShowDialog() == false)
                return;

            // Checked tables from the left list are added first, then those from the right list.
            var list = new ListagemPrecos();

            foreach (var price in prices1.Where(p => p.IsSelected))
            {
                var preco = PrecosLista.Load(price.Path);

                list.addPrecos(preco);
            }
            foreach (var price in prices2.Where(p => p.IsSelected))
            {
                var preco = PrecosLista.Load(price.Path);

                list.addPrecos(preco);
            }

            WindowNewFile.ShowDialog(this, list, dialog.FileName, null);
        }
        private void MenuItem_Import_XLSX(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog();

            dialog.Filter = "Spreadsheet (*.xlsx)|*.xlsx";
            dialog.InitialDirectory = exportPath;

            if (dialog.ShowDialog() == false)
                return;

            // The new file takes the spreadsheet's name: prices.xlsx becomes prices.prc in the
            // import unit's prices folder. An existing file is never overwritten.
            var path = Path.Combine(locPath, "data", unProdToImportTo.Id, "prices", Path.GetFileNameWithoutExtension(dialog.FileName) + ".prc");

            if (File.Exists(path))
            {
                MessageBox.Show(Path.GetFileName(path) + " already exists");
                return;
            }

            var wb = new WorkbookXLSX();
            try
            {
                wb.Load(dialog.FileName);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return;
            }

            var precoList = new PrecosLista();
            // The table takes the code of the first stored currency, or none.
            precoList.Moeda = Storage.GetAll<Moeda>().FirstOrDefault()?.Codigo;
            precoList.ModifiedOn = DateTime.Now;

            // Reading starts at row 2 and goes up to and including the last row. Column 1,
            // trimmed, is the item name and column 3 is the numeric price.
            for (int i = 2; i <= wb.GetLastRowNum(); ++i)
            {
                if (!String.IsNullOrEmpty(wb.GetCellValue(i, 3))) //Se o preco nao for null ou vazio
                {
                    var name = wb.GetCellValue(i, 1).Trim();
                    var value = wb.GetCellValueNumeric(i, 3);
                    precoList[name] = value;
                }
            }

            precoList.save(path);

            // prices1 is refreshed from the import unit, which matches what combo1 shows once a
            // unit has been chosen there.
            prices1 = unProdToImportTo.getPrices();
            update();
        }
    }
    /// <summary>
    /// One production unit folder: Id is the folder name, Name is the combo label and Path is the
    /// full folder path.
    /// </summary>
    class UnProd
    {
        public String Id { get; set; }
        public String Name { get; set; }
        public String Path { get; set; }
        public IList<Price> getPrices()
        {
            var priceTablePath = System.IO.Path.Combine(Path, "prices");
            // Creating the folder first means enumeration works for a unit that has no prices yet.
            System.IO.Directory.CreateDirectory(priceTablePath);

            // Every call builds new, unchecked Price objects, so previous checkbox states are
            // lost.
            return
             Directory.EnumerateFiles(priceTablePath, "*.prc").Select(
                 filePath =>
                 {

                     return new Price
                     {
                         Name = System.IO.Path.GetFileNameWithoutExtension(filePath),
                         LastModified = File.GetLastWriteTime(filePath),
                         Path = filePath
                     };
                 }).ToList();


        }
    }

    /// <summary>
    /// One price table file. IsSelected holds the grid checkbox state that copy, delete and export
    /// act on.
    /// </summary>
    class Price
    {
        public String Name { get; set; }
        public DateTime LastModified { get; set; }
        public String Path { get; set; }
        public bool IsSelected { get; set; }
    }
}
