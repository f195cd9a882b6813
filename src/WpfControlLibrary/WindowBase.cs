/*
 * Base window for the library's dialogs. On construction it records a view event under the
 * concrete type's name, centers on its owner and hides from the taskbar. Both the Close command
 * and the Escape key close it.
 */
using com.torroria.domain.Abstract;
using com.torroria.UIHelper;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace WpfControlLibrary
{
    /**
     *  Mãe das janelas
     */
    public class WindowBase : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Raises PropertyChanged with the calling member's name when no name is passed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public WindowBase()
        {
            Analytics.TrackView(GetType().Name);
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;
            this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Close, CommandBinding_Close_Executed));

            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }

        // Close window when hit escapes
        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) { Close(); }
        }

        protected void CommandBinding_Close_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        protected void setTitle(string baseTitle, Base resource)
        {
            // The resource name comes first: a base title of Edit and a resource named A1 give A1
            // - Edit.
            Title = string.Format("{1} - {0}", baseTitle, resource.Name);
        }

        /// <summary>
        /// Sufar o menu. Tem de hospedar onde tiver um context menu.
        /// </summary>
        protected void Button_OpenContextMenu_Click(object sender, RoutedEventArgs e)
        {
            var sourceObject = sender as Button;
            var ctxMenu = sourceObject.ContextMenu;
            ctxMenu.PlacementTarget = sourceObject;
            // A ContextMenu sits outside the button's visual tree and does not inherit its
            // DataContext, so the DataContext is copied before opening; Handled stops the click
            // from routing further.
            ctxMenu.DataContext = sourceObject.DataContext;
            ctxMenu.IsOpen = true;
            e.Handled = true;
        }
    }
}
