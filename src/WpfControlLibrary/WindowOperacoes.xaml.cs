/*
 * Lets the user edit all stored Operacao records: they are loaded into a list that becomes the
 * DataContext, and when the window closes the store is cleared and each item of the list is added
 * back, so additions, removals and edits in the list replace the stored set.
 */
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using com.torroria.UIHelper;
using com.torroria.domain;

namespace WpfControlLibrary
{
    public partial class WindowOperacoes : WindowBase
    {
        List<Operacao> list;
        public WindowOperacoes()
        {
            InitializeComponent();
            this.list = Storage.GetAll<Operacao>().ToList();
            this.DataContext = this.list;
            this.Closing += WindowOperacoes_Closing;
        }

        private void WindowOperacoes_Closing(object? sender, CancelEventArgs e)
        {
            Storage.Clear<Operacao>();
            foreach (var op in this.list)
            {
                Storage.Add(op);
            }
        }
    }
}
