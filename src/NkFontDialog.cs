/*
 * Shows the standard Windows font picker, pre-set to a given font, and exposes the chosen name and
 * size to COM callers. Name and Size hold the inputs until the user confirms with OK.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class NkFontDialog {
    public string Name { get; private set; }
    public float Size { get; private set; }

    public NkFontDialog() {}

    /// <summary>
    /// Returns true only on OK. On cancel, Name and Size keep the values passed in.
    /// </summary>
    public bool ShowDialog(string name, float size) {
        Name = name;
        Size = size;
        using (var font = new System.Drawing.Font(name, size))
        using (FontDialog fontDialog = new FontDialog()) {
            fontDialog.Font = font;
            DialogResult result = fontDialog.ShowDialog();
            if (result == DialogResult.OK) {
                // The dialog's font is read here, inside the using block, before the dialog is
                // disposed.
                Name = fontDialog.Font.Name;
                Size = fontDialog.Font.Size;
            }
            return result == DialogResult.OK;
        }
    }
}
