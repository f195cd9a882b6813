/*
 * Start window that lets the user choose what to open next and returns the choice through
 * FilePath, which is set just before the window closes and stays null if it is closed any other
 * way. The recent paths given to the constructor become list items. The Open and backup buttons
 * pick a file through a dialog, and the New button lists zip files from a resources folder. During
 * construction an asynchronous request fetches a small JSON document. Its completion handler
 * updates IconState and IconStateInfo and stores newVersionUrl, which the version button later
 * uses to start an update.
 */
using com.torroria.UIHelper;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowLauncher.xaml
    /// </summary>
    public partial class WindowLauncher : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only through OnPropertyChanged. The properties below are plain auto-properties
        /// that never raise it, so any code that changes a bound property afterwards must call
        /// OnPropertyChanged itself.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set only when the fetched version is newer than the running assembly. While it is null,
        /// the version button just shows the current status text.
        /// </summary>
        private string newVersionUrl;

        protected void OnPropertyChanged(string propertyName)
        {
            // Verifica se o evento PropertyChanged foi assinado antes de chamá-lo
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The window's only result: the chosen .nkm location, a zip from the resources folder, or
        /// a backup zip.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// An ObservableCollection, so removing a stale entry in RunSelection updates the bound
        /// list at once.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ListItem> Items { get; set; }
        public string IconStateInfo { get; set; }
        /// <summary>
        /// Holds one of the icon_ strings below, and IconStateInfo holds the matching status text.
        /// </summary>
        public string IconState { get; set; }

        public class ListItem
        {
            public string FilePath { get; set; }
            public string Name { get; set; }
            public string Directory { get; set; }
        }

        /// <summary>
        /// These strings are assigned to IconState as the update check moves from checking to up to
        /// date, failed or update available.
        /// </summary>
        private static readonly string icon_CloudSyncRegular = "M 8 0 C 10.82 0 12.41 1.92 12.65 4.25 L 12.72 4.25 C 14.673 4.276 16.184 5.967 15.99 7.91 C 15.67 7.51 15.29 7.15 14.87 6.84 C 14.571 5.901 13.706 5.258 12.72 5.24 L 12.65 5.24 C 12.135 5.243 11.702 4.853 11.65 4.34 C 11.45 2.33 10.11 1 8 1 C 5.89 1 4.55 2.32 4.35 4.35 C 4.299 4.863 3.866 5.253 3.35 5.25 L 3.28 5.25 C 1.997 5.277 0.978 6.337 1 7.62 C 0.972 8.907 1.993 9.973 3.28 10 L 5.95 10 C 5.86 10.32 5.8 10.66 5.77 11 L 3.28 11 C 1.441 10.973 -0.027 9.459 0 7.62 C 0 5.82 1.37 4.35 3.1 4.25 L 3.35 4.25 C 3.6 1.9 5.18 0 8 0 Z M 7 11.5 C 7 14.964 10.75 17.129 13.75 15.397 C 15.143 14.593 16 13.108 16 11.5 C 16 8.036 12.25 5.871 9.25 7.603 C 7.858 8.407 7 9.892 7 11.5 Z M 13.5 8.5 C 13.78 8.5 14 8.72 14 9 L 14 10.5 C 14 10.776 13.777 11 13.5 11 L 12 11 C 11.615 11 11.375 10.583 11.567 10.25 C 11.657 10.095 11.822 10 12 10 L 12.47 10 C 12.183 9.839 11.86 9.753 11.53 9.75 C 10.99 9.744 10.471 9.957 10.09 10.34 C 9.817 10.613 9.35 10.488 9.25 10.115 C 9.204 9.942 9.254 9.757 9.38 9.63 C 10.339 8.669 11.824 8.473 13 9.15 L 13 9 C 13 8.72 13.22 8.5 13.5 8.5 Z M 12.62 14.03 C 11.766 14.376 10.8 14.309 10 13.85 L 10 14 C 10 14.385 9.584 14.625 9.25 14.433 C 9.096 14.344 9 14.179 9 14 L 9 12.5 C 9 12.22 9.22 12 9.5 12 L 11 12 C 11.385 12 11.626 12.417 11.433 12.75 C 11.344 12.905 11.179 13 11 13 L 10.53 13 C 10.818 13.161 11.141 13.247 11.47 13.25 C 12.01 13.256 12.53 13.043 12.91 12.66 C 13.184 12.387 13.65 12.512 13.75 12.885 C 13.797 13.058 13.747 13.243 13.62 13.37 C 13.335 13.655 12.995 13.879 12.62 14.03 Z";
        private static readonly string icon_CloudRegular = "M 8 0 C 10.82 0 12.41 1.92 12.65 4.25 L 12.72 4.25 C 14.555 4.277 16.022 5.785 16 7.62 C 16.028 9.459 14.559 10.973 12.72 11 L 3.28 11 C 1.441 10.973 -0.028 9.459 0 7.62 C 0 5.82 1.37 4.35 3.1 4.25 L 3.35 4.25 C 3.6 1.9 5.18 0 8 0 Z M 8 1 C 5.89 1 4.55 2.32 4.35 4.35 C 4.298 4.863 3.865 5.253 3.35 5.25 L 3.28 5.25 C 1.997 5.277 0.978 6.337 1 7.62 C 0.972 8.907 1.993 9.973 3.28 10 L 12.72 10 C 14.007 9.973 15.028 8.907 15 7.62 C 15.022 6.337 14.003 5.277 12.72 5.25 L 12.65 5.25 C 12.135 5.253 11.702 4.863 11.65 4.35 C 11.45 2.32 10.11 1 8 1 Z";
        private static readonly string icon_CloudDismissRegular = "M 8 0 C 10.82 0 12.41 1.92 12.65 4.25 L 12.72 4.25 C 14.673 4.276 16.184 5.967 15.99 7.91 C 15.67 7.51 15.29 7.15 14.87 6.84 C 14.571 5.901 13.706 5.258 12.72 5.24 L 12.65 5.24 C 12.135 5.243 11.702 4.853 11.65 4.34 C 11.45 2.33 10.11 1 8 1 C 5.89 1 4.55 2.32 4.35 4.35 C 4.299 4.863 3.866 5.253 3.35 5.25 L 3.28 5.25 C 1.997 5.277 0.978 6.337 1 7.62 C 0.972 8.907 1.993 9.973 3.28 10 L 5.95 10 C 5.86 10.32 5.8 10.66 5.77 11 L 3.28 11 C 1.441 10.973 -0.027 9.459 0 7.62 C 0 5.82 1.37 4.35 3.1 4.25 L 3.35 4.25 C 3.6 1.9 5.18 0 8 0 Z M 16 11.5 C 16 14.964 12.25 17.129 9.25 15.397 C 7.858 14.593 7 13.108 7 11.5 C 7 8.036 10.75 5.871 13.75 7.603 C 15.143 8.407 16 9.892 16 11.5 Z M 12.2 11.5 L 13.35 10.35 C 13.581 10.042 13.392 9.6 13.01 9.554 C 12.882 9.538 12.753 9.573 12.65 9.65 L 11.5 10.79 L 10.35 9.65 C 10.042 9.419 9.6 9.608 9.554 9.99 C 9.539 10.118 9.573 10.247 9.65 10.35 L 10.79 11.5 L 9.65 12.65 C 9.419 12.958 9.608 13.4 9.991 13.446 C 10.118 13.462 10.247 13.427 10.35 13.35 L 11.5 12.21 L 12.65 13.35 C 12.958 13.581 13.401 13.392 13.447 13.01 C 13.462 12.882 13.428 12.753 13.35 12.65 L 12.21 11.5 L 12.2 11.5 Z";
        private static readonly string icon_CloudArrowDownRegular = "M 8 0 C 10.82 0 12.41 1.92 12.65 4.25 L 12.72 4.25 C 14.673 4.276 16.184 5.967 15.99 7.91 C 15.67 7.51 15.29 7.15 14.87 6.84 C 14.571 5.901 13.706 5.258 12.72 5.24 L 12.65 5.24 C 12.135 5.243 11.702 4.853 11.65 4.34 C 11.45 2.33 10.11 1 8 1 C 5.89 1 4.55 2.32 4.35 4.35 C 4.299 4.863 3.866 5.253 3.35 5.25 L 3.28 5.25 C 1.997 5.277 0.978 6.337 1 7.62 C 0.972 8.907 1.993 9.973 3.28 10 L 5.95 10 C 5.86 10.32 5.8 10.66 5.77 11 L 3.28 11 C 1.441 10.973 -0.027 9.459 0 7.62 C 0 5.82 1.37 4.35 3.1 4.25 L 3.35 4.25 C 3.6 1.9 5.18 0 8 0 Z M 11.5 16 C 8.036 16 5.871 12.25 7.603 9.25 C 8.407 7.858 9.893 7 11.5 7 C 14.964 7 17.13 10.75 15.397 13.75 C 14.594 15.142 13.108 16 11.5 16 Z M 13.1 11.1 L 12 12.2 L 12 9.5 C 12 9.115 11.584 8.875 11.25 9.067 C 11.096 9.156 11 9.321 11 9.5 L 11 12.2 L 9.9 11.1 C 9.592 10.792 9.067 10.933 8.954 11.354 C 8.902 11.549 8.957 11.757 9.1 11.9 L 11.1 13.9 C 11.32 14.12 11.68 14.12 11.9 13.9 L 13.9 11.9 C 14.208 11.592 14.067 11.066 13.647 10.954 C 13.452 10.901 13.243 10.957 13.1 11.1 Z";

        public WindowLauncher(string[] recents)
        {
            InitializeComponent();

            // Each recent path becomes a ListItem holding its folder and its file name without
            // extension, in the same order as recents. A null array throws here, and an empty one
            // gives an empty list.
            Items = new System.Collections.ObjectModel.ObservableCollection<ListItem>(
                from filePath in recents
                select new ListItem
                {
                    Directory = System.IO.Path.GetDirectoryName(filePath),
                    FilePath = filePath,
                    Name = System.IO.Path.GetFileNameWithoutExtension(filePath),
                }
            );

            // Set before DataContext is assigned, so the first binding reads these values without
            // needing a change notification.
            IconState = icon_CloudSyncRegular;
            IconStateInfo = "Checking...";

            this.DataContext = this;

            // Only failures raised while the request is being started land here. Failures of the
            // request itself arrive later through e.Error in the completion handler.
            try
            {
                GetLatestVersion();
            }
            catch (Exception e)
            {
                IconShowError(e);
            }
        }

        /// <summary>
        /// Shows the exception message as the status text with the failure icon, then notifies both
        /// bindings.
        /// </summary>
        private void IconShowError(Exception e)
        {
            IconStateInfo = e.Message;
            IconState = icon_CloudDismissRegular;
            OnPropertyChanged(nameof(IconState));
            OnPropertyChanged(nameof(IconStateInfo));
        }

        /// <summary>
        /// Shape of the downloaded JSON. System.Text.Json matches property names case-sensitively
        /// by default, so these lower-case names must match the keys exactly.
        /// </summary>
        public class LatestVersion
        {
            public string current { get; set; }
            public string url { get; set; }
        }

        private void GetLatestVersion()
        {
            using var client = new com.torroria.UIHelper.WebClient2
            {
                Timeout = 5000,
            };

            // Runs when the asynchronous download finishes. It first handles a failed request,
            // then parses and compares versions, and only then updates the icon and text.
            client.DownloadDataCompleted += (object sender, System.Net.DownloadDataCompletedEventArgs e) =>
            {
                if (e.Error != null)
                {
                    IconShowError(e.Error);
                    return;
                }

                LatestVersion latestVersion;
                Version versionLocal, versionAvailable;
                try
                {
                    var json = e.Result;
                    latestVersion = JsonSerializer.Deserialize<LatestVersion>(json);

                    // The running assembly's version is compared with the version parsed from the
                    // "current" field. A missing field gives null, which makes the Version
                    // constructor throw into the catch below.
                    versionLocal = Assembly.GetExecutingAssembly().GetName().Version;
                    versionAvailable = new Version(latestVersion.current);
                }
                catch (Exception ex)
                {
                    // Malformed data, an unparsable version or a cancelled request is shown as
                    // an error, as a failed request is.
                    IconShowError(ex);
                    return;
                }

                if (versionLocal >= versionAvailable)
                {
                    IconState = icon_CloudRegular;
                    IconStateInfo = "There are currently no updates available.";
                }
                else
                {
                    IconState = icon_CloudArrowDownRegular;
                    IconStateInfo = "New version available.";
                    newVersionUrl = latestVersion.url;
                }
                // Needed because the properties do not notify on their own. Without these calls
                // the window would keep showing the checking state.
                OnPropertyChanged(nameof(IconState));
                OnPropertyChanged(nameof(IconStateInfo));
            };
            // Returns at once; the handler above runs later, when the request completes.
            client.DownloadDataAsync(new Uri("https://torroria.com/2.9/latest.json"));
        }

        /// <summary>
        /// Enter opens the selected entry. The preview event sees the key before the list box
        /// itself handles it.
        /// </summary>
        private void listBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                RunSelection();
        }

        /// <summary>
        /// Releasing the left button over the list opens the current selection, so a single click
        /// is enough to open a recent entry.
        /// </summary>
        private void listBox_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RunSelection();
        }

        /// <summary>
        /// A path that no longer exists as a file or a folder is reported and removed from Items,
        /// and the window stays open. Otherwise the path becomes the result.
        /// </summary>
        private void RunSelection()
        {
            if (listBox.SelectedItem == null)
                return;

            var item = listBox.SelectedItem as ListItem;

            if (!System.IO.File.Exists(item.FilePath) && !System.IO.Directory.Exists(item.FilePath))
            {
                MessageBox.Show(StringsVB6._depura_atalho, "TorroRia", MessageBoxButton.OK, MessageBoxImage.Error);
                Items.Remove(item);
                return;
            }

            OpenLocation(item.FilePath);
        }

        /// <summary>
        /// Browses for a .nkm file. Cancelling the dialog leaves the window open and FilePath
        /// unchanged.
        /// </summary>
        private void Button_Open_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.OpenFileDialog
            {
                Filter = "Location (*.nkm)|*.nkm",
            };

            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            OpenLocation(dialog.FileName);
        }

        /// <summary>
        /// FilePath must be set before Close, since it is the only value the window hands back.
        /// </summary>
        private void OpenLocation(string filePath)
        {
            FilePath = filePath;
            Close();
        }

        /// <summary>
        /// Builds a context menu with one entry per zip file in resources\locs, which sits two
        /// folders above the running assembly's folder. For example, with the assembly in A\B\C the
        /// folder searched is A\resources\locs. Choosing an entry returns that zip through
        /// FilePath. An empty folder opens an empty menu.
        /// </summary>
        private void Button_New_Click(object sender, RoutedEventArgs e)
        {
            var directory = System.IO.Path.Combine(
                System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\..\\.."),
                "resources\\locs");

            var arquives = System.IO.Directory.GetFiles(directory, "*.zip");

            var menu = new ContextMenu();

            foreach (var filePath in arquives)
            {
                var name = System.IO.Path.GetFileNameWithoutExtension(filePath);

                var menuItem = new MenuItem
                {
                    Header = name,
                };
                menuItem.Click += (object s2, RoutedEventArgs e2) =>
                {
                    FilePath = filePath;
                    Close();
                };
                menu.Items.Add(menuItem);
            }

            menu.IsOpen = true;

            // Marks the click as handled so the routed event does not travel on to parent
            // elements.
            e.Handled = true;
        }

        /// <summary>
        /// Picks a backup zip through a dialog and returns its path the same way Button_New_Click
        /// returns a zip.
        /// </summary>
        private void Button_New_From_Backup_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.OpenFileDialog
            {
                Filter = "ZIP (*.zip)|*.zip",
            };

            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            FilePath = dialog.FileName;
            Close();
        }

        private void Button_Version_Click(object sender, RoutedEventArgs e)
        {
            // A null URL means the check is still running, failed, or found nothing newer, so the
            // user just sees the status text.
            if (newVersionUrl == null)
            {
                System.Windows.Forms.MessageBox.Show(IconStateInfo, Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // EnsureHandle creates the native window handle if there is none yet, so a handle can
            // always be passed. The launcher closes only when NewVersionUpdate returns true.
            if (NewVersionUpdate(new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle().ToInt32(), newVersionUrl))
            {
                Close();
            }
        }
        /// <summary>
        /// When the running assembly lies under a WindowsApps folder, this opens the store product
        /// page and returns true without downloading. Otherwise it returns whatever
        /// WindowDownload.DownloadRun returns for the given url and parent handle.
        /// </summary>
        public static bool NewVersionUpdate(int parentHandle, string url)
        {
            // Se instalado a partir da Microsoft Store, não atualize
            if (Assembly.GetExecutingAssembly().Location.Contains(@"\WindowsApps\"))
            {
                // Returning true here makes Button_Version_Click close the launcher, just as a
                // true result from DownloadRun does.
                Process.Start("ms-windows-store://pdp/?productid=STORE_PRODUCT_ID");
                return true;
            }

            return WindowDownload.DownloadRun(url, parentHandle);
        }
        private void BtnWebsite_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://torroria.com");
        }

        private void BtnQuickSupport_Click(object sender, RoutedEventArgs e)
        {
            // Passes the window handle the same way the version button does. The result of
            // DownloadRun is not used here.
            WindowDownload.DownloadRun("https://download.torroria.com/TorroRia-QuickSupport.exe", new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle().ToInt32());
        }
    }
}
