/*
 * A user control holding a data grid whose row clicks are raised as ItemClick with the clicked
 * element as sender. Checkbox toggles commit the grid edit at once.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowPrecosManagementGrid.xaml
    /// </summary>
    public partial class WindowPrecosManagementGrid : UserControl
    {
        public WindowPrecosManagementGrid()
        {
            InitializeComponent();
        }
        public event RoutedEventHandler ItemClick;
        private void dataGrid_Click(object sender, RoutedEventArgs e)
        {
            if (ItemClick != null)
                ItemClick(sender, e);
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Committing straight away writes IsSelected to the Price before any button reads it.
            dataGrid.CommitEdit();
        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            dataGrid.CommitEdit();
        }
    }
}
