/*
 * Edits a list of Balanca records kept in a JSON file. The constructor loads the file, or starts
 * with an empty list when the file does not exist, and binds the list as the DataContext. Closing
 * the window always writes the whole list back, indented, over the same path. The grid handlers
 * lock the first column of existing rows and block deleting entries that are still referenced.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfControlLibrary
{
    public partial class WindowBalancas : WindowBase
    {
        public string exportPath;
        private readonly System.Collections.Generic.List<com.torroria.domain.Balanca> balancas;
        private readonly string filePath;

        public WindowBalancas(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath;
            if (File.Exists(filePath))
            {
                var json = File.ReadAllText(filePath);
                balancas = JsonSerializer.Deserialize<System.Collections.Generic.List<com.torroria.domain.Balanca>>(json);
            }
            else
            {
                balancas = new System.Collections.Generic.List<com.torroria.domain.Balanca>();
            }
            DataContext = balancas;
        }

        private void DataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Only the first column is guarded, and only on rows that already exist; a new row can
            // still fill it in.
            if (e.Column != dataGrid.Columns[0]) { return; }
            if (e.Row.IsNewItem) { return; }
            e.Cancel = true;
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Delete) { return; }

            // Among the selected rows, finds the first whose Id is used by some MateriaPrima's
            // Balanca; if any selected row is referenced, the Delete key is consumed and nothing
            // is removed.
            var row = dataGrid.SelectedItems
                .OfType<com.torroria.domain.Balanca>()
                .FirstOrDefault(balance => com.torroria.domain.Storage.GetAll<com.torroria.domain.MateriaPrima>().Any(materiaPrima => materiaPrima.Balanca?.Id == balance.Id));
            if (row is null) { return; }

            e.Handled = true;
            MessageBox.Show(this, string.Format(com.torroria.UIHelper.StringsVB6._references_prevent_deletion, com.torroria.UIHelper.StringsVB6._balanca, row.Name, com.torroria.UIHelper.StringsVB6._materia_prima), Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void MenuItem_Export_PDF(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog()
            {
                Filter = "PDF (*.pdf)|*.pdf",
                InitialDirectory = exportPath,
                FileName = Path.GetFileNameWithoutExtension(filePath),
            };
            // A cancelled or closed dialog returns false and the method leaves without exporting;
            // the suggested file name is the data file's name without its extension.
            if (dialog.ShowDialog() == false) { return; }

            var tabelaGrid = DataGridUtils.GetTabelaGrid(dataGrid);
            tabelaGrid.Title = Title;
            WindowNewFile.ShowDialog(this, tabelaGrid, dialog.FileName, null);
        }

        private void WindowBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            File.WriteAllText(filePath, JsonSerializer.Serialize(balancas, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
