/*
 * Shows the outcome of producing a file at filePath and offers actions on it: open it, reveal it
 * in Explorer, print it, mail it, or just close. When a template is given, the window prints it to
 * filePath as a PDF once loaded, stays disabled until that finishes, and then re-decides which
 * buttons to show. Button visibility depends on whether the path names an existing file or an
 * existing directory. Every action button closes the window after starting its action.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Win32Mapi;
using com.torroria.UIHelper;

namespace WpfControlLibrary
{
    public partial class WindowNewFile : WindowBase
    {
        public string filePath { get; set; }
        public string email { get; set; }
        public string message { get; set; }

        private com.torroria.TemplatePrinter template;

        /// <summary>
        /// Constructor for a path that already exists: no template is passed, so nothing is printed
        /// and the buttons reflect the path as it stands.
        /// </summary>
        public WindowNewFile(string filePath, string? message = null, string? email = null) : this(null, filePath, message, email) { }

        public WindowNewFile(com.torroria.TemplatePrinter? template, string filePath, string? message, string? email = null, bool debug = false)
        {
            InitializeComponent();
            this.template = template;
            this.filePath = filePath;
            this.message = message;
            this.email = email;
            // The message text is collapsed entirely when no message is passed, rather than shown
            // empty.
            txtMessage.Visibility = message != null ? Visibility.Visible : Visibility.Collapsed;
            // Evaluated before any print so an existing file or directory gets its buttons right
            // away; with a template, the Loaded handler evaluates them again after printing.
            RefreshButtonsVisibility();
            DataContext = this;
            if (template != null)
            {
                Loaded += async (sender, e) => {
                    // Disabling the whole window keeps the buttons from acting on a file that is
                    // still being written.
                    IsEnabled = false;
                    try
                    {
                        await template.ToPDFAsync(filePath, debug);
                    }
                    catch (Exception exc)
                    {
                        // Print failures are shown to the user here because the async lambda is an
                        // event handler and has no caller that could observe the exception.
                        MessageBox.Show(this, exc.Message);
                    }
                    finally
                    {
                        // The buttons are re-evaluated because the file now exists, unless the
                        // print failed.
                        RefreshButtonsVisibility();
                        IsEnabled = true;
                    }
                };
            }
        }

        /// <summary>
        /// If filePath is neither an existing file nor an existing directory, nothing is changed
        /// and the buttons keep their XAML visibility. A directory only allows opening the folder;
        /// a file allows every action, with Print limited to paths ending in lowercase ".pdf".
        /// </summary>
        private void RefreshButtonsVisibility()
        {
            if (File.Exists(filePath))
            {
                btnOpenFolder.Visibility = Visibility.Visible;
                btnOpenFile.Visibility = Visibility.Visible;
                btnPrint.Visibility = filePath.EndsWith(".pdf") ? Visibility.Visible : Visibility.Collapsed;
                btnSendEmail.Visibility = Visibility.Visible;
            }
            else if (Directory.Exists(filePath))
            {
                btnOpenFolder.Visibility = Visibility.Visible;
                btnOpenFile.Visibility = Visibility.Collapsed;
                btnPrint.Visibility = Visibility.Collapsed;
                btnSendEmail.Visibility = Visibility.Collapsed;
            }
        }

        private void Button_Open_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("explorer.exe", filePath);
            Close();
        }

        private void Button_OpenLocation_Click(object sender, RoutedEventArgs e)
        {
            if (Directory.Exists(filePath))
            {
                Process.Start("explorer.exe", filePath);
            }
            else
            {
                // For a file, Explorer opens the containing folder with the file selected; the
                // quotes keep paths with spaces or commas intact.
                Process.Start("explorer.exe", string.Format("/select,\"{0}\"", filePath));
            }
            Close();
        }

        private void Button_Print_Click(object sender, RoutedEventArgs e)
        {
            Utils.PrintPDF(filePath);
            Close();
        }

        private void Button_SendEmail_Click(object sender, RoutedEventArgs e)
        {
            var simpleMapi = new SimpleMapi();
            if (this.email != null)
            {
                // The recipient is optional; without one only the attachment is added.
                simpleMapi.AddRecipient(this.email, null, false);
            }
            simpleMapi.Attach(this.filePath);
            // The file name alone, without its folder, is passed as both of the first two
            // arguments.
            simpleMapi.Send(Path.GetFileName(filePath), Path.GetFileName(filePath), true);
            Close();
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public static void ShowDialog(System.Windows.Window owner, com.torroria.TemplatePrinter template, string filePath, string? email = null)
        {
            new WindowNewFile(template, filePath, null, email) { Owner = owner }.ShowDialog();
        }        

        private void WindowBase_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Copies the template's type name and its data JSON as a line of the form TypeName:
            // '{...}',.
            if (template != null)
                Clipboard.SetText(template.GetType().Name + ": '" + template.GetDataJSON() + "',");
        }
    }
}
