/*
 * Dialog that lists the given variables, each key as Id and each value as Description, and exposes
 * the expression typed into its text box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfControlLibrary
{
    public partial class WindowExpression : WindowBase
    {
        public string Expression => this.txtBox.Expression;

        public WindowExpression(Dictionary<string, string> dict)
        {
            InitializeComponent();
            DataContext = dict.Select(kv => new EquationVariable { Id = kv.Key, Description = kv.Value });

        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog.
            DialogResult = true;
        }
    }
}
