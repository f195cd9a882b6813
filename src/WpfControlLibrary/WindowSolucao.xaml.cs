/*
 * Shows a Solucao with the title taken from its Problema. Clicking a raw material row opens that
 * LpVariable's MateriaPrima in a modal window owned by this one.
 */
using System.Windows;
using System.Windows.Controls;
using com.torroria.domain;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowSolucao.xaml
    /// </summary>
    public partial class WindowSolucao : WindowBase
    {
        public WindowSolucao(Solucao solucao)
        {
            InitializeComponent();
            setTitle(Title, solucao.Problema);

            this.DataContext = solucao;
        }

        private void dataGridRawMaterial_Click(object sender, RoutedEventArgs e)
        {
            var variable = (sender as FrameworkElement).DataContext as LpVariable;
            var win = new WindowMateriaPrima(variable.MateriaPrima){Owner = this};
            win.ShowDialog();
        }
    }
}
