/*
 * Shows a Problema bound as DataContext and titles the window from it. Clicking an offer row opens
 * that offer's raw material in a modal child window.
 */
using System.Windows;
using System.Windows.Controls;
using com.torroria.domain;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowProblema.xaml
    /// </summary>
    public partial class WindowProblema : WindowBase
    {
        public WindowProblema(Problema problema)
        {
            InitializeComponent();
            setTitle(Title, problema);

            this.DataContext = problema;
        }
        private void dataGridOferta_Click(object sender, RoutedEventArgs e)
        {
            var oferta = (sender as FrameworkElement).DataContext as Oferta;
            var win = new WindowMateriaPrima(oferta.MateriaPrima){ Owner = this };
            win.ShowDialog();
        }
    }
}
