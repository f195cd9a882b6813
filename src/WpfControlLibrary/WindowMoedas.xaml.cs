/*
 * Edits a list of Moeda values stored as JSON in the given file. The list is read once and bound
 * as DataContext. That same instance is serialized, indented, on every close, so any changes made
 * through bindings are saved.
 */
using com.torroria;
using com.torroria.domain;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.Json;
using System.Windows;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowMoedas.xaml
    /// </summary>
    public partial class WindowMoedas : WindowBase
    {
        /// <summary>
        /// Only sets the starting folder of the PDF save dialog; nothing in this class assigns it.
        /// </summary>
        public string exportPath;

        private List<Moeda> moedas;
        private string filePath;

        public WindowMoedas(string filePath)
        {
            InitializeComponent();

            this.filePath = filePath;

            if (File.Exists(filePath))
            {
                // A missing file starts an empty list; the file is created when the window closes.
                moedas = JsonSerializer.Deserialize<List<Moeda>>(File.ReadAllText(filePath));
            }
            else
            {
                moedas = new List<Moeda>();
            }

            this.DataContext = moedas;
        }

        private void MenuItem_Export_PDF(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "PDF (*.pdf)|*.pdf",
                InitialDirectory = exportPath,
                FileName = Path.GetFileNameWithoutExtension(filePath),
            };

            if (dialog.ShowDialog() == false)
                return;

            var printerTable = DataGridUtils.GetTabelaGrid(dataGrid);
            printerTable.Title = Title;

            WindowNewFile.ShowDialog(this, printerTable, dialog.FileName, null);
        }

        private void WindowBase_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, so the file is rewritten even when nothing changed.
            var json = JsonSerializer.Serialize(moedas, new JsonSerializerOptions { WriteIndented = true });

            File.WriteAllText(filePath, json);
        }
    }
}
