/*
 * A search dialog whose list starts bound to storage.SearchList and is rebound to storage.Search
 * results on every text change. Return or a double-click stores the chosen item in SelectedItem
 * and closes the window, so the caller reads SelectedItem afterwards. It stays null if the window
 * closes without a choice.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using WpfControlLibrary;
using com.torroria.domain;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowSearch.xaml
    /// </summary>
    public partial class WindowSearch : WindowBase
    {
        private readonly Storage storage;

        public Storage.SearchItem SelectedItem { get; set; }

        public WindowSearch(Storage storage)
        {
            this.storage = storage;

            InitializeComponent();

            this.DataContext = storage.SearchList;
        }
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.DataContext = storage.Search(textBox.Text);
        }
        private void textBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    RunSelection();
                    break;

                case Key.Down:
                    // With nothing selected (-1), Down selects index 0, and on the last item it
                    // stays there. An empty list keeps -1.
                    listBox.SelectedIndex = Math.Min(listBox.Items.Count - 1, listBox.SelectedIndex + 1);
                    listBox.ScrollIntoView(listBox.SelectedItem);
                    break;
                case Key.Up:
                    // Up from index 0, or from no selection, lands on 0.
                    listBox.SelectedIndex = Math.Max(0, listBox.SelectedIndex - 1);
                    listBox.ScrollIntoView(listBox.SelectedItem);
                    break;
            }
        }
        private void list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RunSelection();
        }
        private void list_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                RunSelection();
            }
        }
        private void RunSelection()
        {
            // Return with nothing selected leaves the dialog open.
            if (listBox.SelectedItem != null)
            {
                this.SelectedItem = listBox.SelectedItem as Storage.SearchItem;
                this.Close();
            }
        }
    }
}
