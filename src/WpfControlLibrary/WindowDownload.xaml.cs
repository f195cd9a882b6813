/*
 * Downloads a file into a fixed subfolder of the temp directory behind a modal progress window,
 * reusing a copy younger than 30 days instead of fetching it again. The window downloads to a
 * temporary file, moves it into the cached path on success and records that path in its fileName
 * property. Download returns that property, so null means no file was produced. DownloadRun starts
 * the file through the shell only when a path comes back.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;

namespace WpfControlLibrary
{
    /// <summary>
    /// Interaction logic for WindowDownload.xaml
    /// </summary>
    public partial class WindowDownload : WindowBase
    {
        public string URL { get; set; }
        public string fileName { get; set; }

        public static string Download(string url, int parentHandle)
        {
            var dir = Path.Combine(Path.GetTempPath(), "torroria");
            Directory.CreateDirectory(dir);
            var uri = new Uri(url);
            // The cache name is the URL's last path segment, so a URL ending in /files/setup.exe
            // maps to setup.exe in that folder, and different URLs that share that segment share
            // one cache file.
            var filePath = Path.Combine(dir, uri.Segments.Last());

            // Check if file exists and last 30 days
            if (File.Exists(filePath))
            {
                var lastModified = File.GetLastWriteTime(filePath);
                if (lastModified.AddDays(30) > DateTime.Now) { return filePath; }
            }
            // Download the file with a progress bar
            var window = new WindowDownload(url, filePath);
            // The parent arrives as a raw native window handle and is set as the owner, so the
            // dialog centers over it.
            new System.Windows.Interop.WindowInteropHelper(window).Owner = new IntPtr(parentHandle);
            window.ShowDialog();
            return window.fileName;
        }

        public static bool DownloadRun(string url, int parentHandle)
        {
            var file = Download(url, parentHandle);
            if (file is null) { return false; }
            System.Diagnostics.Process.Start(file);
            return true;
        }

        public WindowDownload(string url, string fileName)
        {
            InitializeComponent();
            URL = url;
            DataContext = this;

            // Downloading to a separate temp file leaves any old cached copy intact until the new
            // one is complete.
            var fileNameTemp = System.IO.Path.GetTempFileName();
            WebClient wc = new WebClient();
            wc.DownloadProgressChanged += (object sender, DownloadProgressChangedEventArgs e) =>
            {
                Dispatcher.Invoke(() => progressBar.Value = e.ProgressPercentage);
            };
            wc.DownloadFileCompleted += (object sender, AsyncCompletedEventArgs e) =>
            {
                wc.Dispose();
                Dispatcher.Invoke(() =>
                {
                    if (e.Error != null)
                    {
                        System.IO.File.Delete(fileNameTemp);
                        // Show we cannot download
                        MessageBox.Show(e.Error.Message, "Something went wrong!", MessageBoxButton.OK, MessageBoxImage.Error);
                        Close();
                        return;
                    }

                    // Delete current file
                    System.IO.File.Delete(fileName);
                    // Move the downloaded file into the new name
                    System.IO.File.Move(fileNameTemp, fileName);
                    this.fileName = fileName;
                    Close();
                });
            };
            wc.DownloadFileAsync(new System.Uri(url), fileNameTemp);
        }
    }
}
