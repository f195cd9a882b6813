using System;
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
    /// Shows the dialog; an owner of IntPtr.Zero shows it without one. Returns false when cancelled.
    /// </summary>
    public bool Show(IntPtr owner) {
        using (var dialog = new FolderBrowserDialog()) {
            dialog.Description = Title;
            dialog.SelectedPath = InitialDirectory;
            IWin32Window ownerWindow = owner != IntPtr.Zero ? NativeWindow.FromHandle(owner) : null;
            NativeWindow ownerWrapper = null;
            if (ownerWindow == null && owner != IntPtr.Zero) {
                ownerWrapper = new NativeWindow();
                ownerWrapper.AssignHandle(owner);
                ownerWindow = ownerWrapper;
            }
            try {
                if (dialog.ShowDialog(ownerWindow) != DialogResult.OK)
                    return false;
            }
            finally {
                ownerWrapper?.ReleaseHandle();
            }
            FileName = dialog.SelectedPath;
            return true;
        }
    }
}
