/*
 * Shows a MateriaPrima's nutrients, binding the window to a new list built from its Nutrientes.
 */
using System.Linq;
using com.torroria.domain;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowMateriaPrima.xaml
    /// </summary>
    public partial class WindowMateriaPrima : WindowBase
    {
        public WindowMateriaPrima(MateriaPrima materiaPrima)
        {
            InitializeComponent();

            setTitle(Title, materiaPrima);

            this.DataContext = materiaPrima.Nutrientes.ToList();
        }
    }
}
