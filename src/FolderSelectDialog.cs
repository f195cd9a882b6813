using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Folder picker shown over a window given by its handle; FileName holds the chosen folder.
/// </summary>
public class FolderSelectDialog {
    public string Title { get; set; }
    public string InitialDirectory { get; set; }

    /// <summary>
    /// The folder chosen by the last Show that returned true.
    /// </summary>
    public string FileName { get; private set; }

    /// <summary>
    /// Shows the dialog; an owner of IntPtr.Zero shows it without one. It starts in InitialDirectory
    /// when that folder exists, and returns false when cancelled or when no existing folder is chosen.
    /// </summary>
    public bool Show(IntPtr owner) {
        using (var dialog = new FolderBrowserDialog()) {
            dialog.Description = Title;
            if (Directory.Exists(InitialDirectory))
                dialog.SelectedPath = InitialDirectory;
            var ownerWindow = owner != IntPtr.Zero ? new OwnerWindow(owner) : null;
            if (dialog.ShowDialog(ownerWindow) != DialogResult.OK || !Directory.Exists(dialog.SelectedPath))
                return false;
            FileName = dialog.SelectedPath;
            return true;
        }
    }

    /// <summary>
    /// A window known only by its handle, as dialog owner.
    /// </summary>
    private class OwnerWindow : IWin32Window {
        public IntPtr Handle { get; }

        public OwnerWindow(IntPtr handle) {
            Handle = handle;
        }
    }
}
