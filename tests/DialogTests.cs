/*
 * Drives NkCoreClass's real dialogs and checks what each call returns for a given click. Every
 * test first arms Answer, a WinForms timer that polls the open forms every 200 ms, and then makes
 * the blocking call. The modal loop keeps pumping messages, so the tick fires while the dialog is
 * up, finds it by title, stops itself and clicks through Find and Press. Answer must come before
 * the call, because the call does not return until its dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.torroria.InteropForms;
using Microsoft.WindowsAPICodePack.Taskbar;
using Xunit;

namespace TorroRia.Tests
{
    /// <summary>
    /// NkCoreClass's dialogs, shown under Xvfb and answered by the test's own clicks.
    /// </summary>
    public class DialogTests
    {
        readonly NkCoreClass nk = new NkCoreClass();

        /// <summary>
        /// Once a form titled title is open, runs answer on it.
        /// </summary>
        static void Answer(string title, Action<Form> answer)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Visible must be true, so a form that is already closed, or created but not yet
                // shown, is not taken.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
                if (form == null) return;
                // Stopping before answering makes each Answer act only once.
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Searches depth first. It takes the first child of type T whose text matches (any text
        /// when text is null), or else the first match inside each child in turn, and gives null
        /// when nothing matches.
        /// </summary>
        static T Find<T>(Control root, string text = null) where T : Control =>
            root.Controls.Cast<Control>().Select(c => c is T t && (text == null || c.Text == text) ? t : Find<T>(c, text)).FirstOrDefault(c => c != null);

        static Action<Form> Press(string button) => f => Find<Button>(f, button).PerformClick();

        static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "torroria-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FileDialogsReturnThePathOrNull()
        {
            var dir = TempDir();
            // Pressing Save accepts the default name in the start folder, and the full path comes
            // back.
            Answer("Save as", Press("Save"));
            Assert.Equal(Path.Combine(dir, "mix.csv"), nk.SaveAsDialog(dir, "csv (*.csv)|*.csv", "mix.csv"));
            Answer("Save as", f => { Assert.Equal("pdf (*.pdf)", Find<ComboBox>(f, "pdf (*.pdf)").Text); Press("Cancel")(f); });
            Assert.Null(nk.SaveAsDialogPDF(dir, "mix"));

            File.WriteAllText(Path.Combine(dir, "Base.prc"), "");
            // The name field is taken to be the first combo box with empty text.
            Answer("Open", f => { Find<ComboBox>(f, "").Text = "Base.prc"; Press("Open")(f); });
            Assert.Equal(Path.Combine(dir, "Base.prc"), nk.OpenFileDialog(dir, "prc|*.prc"));

            Answer("Browse For Folder", Press("OK"));
            Assert.Equal(dir, nk.FolderBrowserDialog(dir, "Pick"));
            Answer("Browse For Folder", Press("Cancel"));
            Assert.Null(nk.FolderBrowserDialog(dir));
            // A missing start folder is not handed back: only a folder that exists is.
            var missing = Path.Combine(dir, "missing");
            Answer("Browse For Folder", Press("OK"));
            var picked = nk.FolderBrowserDialog(missing);
            Assert.True(picked == null || (picked != missing && Directory.Exists(picked)), picked);
        }

        [Fact]
        public void ColourAndFontDialogs()
        {
            Answer("Color", Press("OK"));
            Assert.NotEqual(Color.Empty, nk.OpenColorDialog());
            Answer("Color", Press("Cancel"));
            Assert.Equal(Color.Empty, nk.OpenColorDialog());
            Answer("Font", Press("OK"));
            Assert.NotNull(nk.OpenFontDialog());
            Answer("Font", Press("Cancel"));
            Assert.Null(nk.OpenFontDialog());

            var nkFont = new NkFontDialog();
            Answer("Font", f =>
            {
                // The size list is found by its text 10, the size passed to ShowDialog below, and
                // 14 is then picked from its items.
                var sizes = Find<ListBox>(f, "10");
                sizes.SelectedItem = sizes.Items.Cast<object>().First(i => i.ToString() == "14");
                Press("OK")(f);
            });
            Assert.True(nkFont.ShowDialog("DejaVu Sans", 10));
            Assert.Equal(new object[] { "DejaVu Sans", 14f }, new object[] { nkFont.Name, nkFont.Size });
            Answer("Font", Press("Cancel"));
            // On Cancel, Name and Size hold the values just passed in, not the 14 chosen before.
            Assert.False(nkFont.ShowDialog("DejaVu Serif", 9));
            Assert.Equal(new object[] { "DejaVu Serif", 9f }, new object[] { nkFont.Name, nkFont.Size });
        }

        [Fact]
        public void MessageBoxesMapButtonsToVb6Results()
        {
            Answer("Title", f => { Assert.NotNull(Find<Label>(f, "Save the formula?")); Press("No")(f); });
            Assert.Equal((int)NkCoreClass.Vb6MsgBoxResult.vbNo, nk.MsgBox(0, "Save the formula?", (int)NkCoreClass.Vb6MsgBoxButtons.vbYesNoCancel, "Title"));
            Answer("Info", Press("OK"));
            Assert.Equal((int)NkCoreClass.Vb6MsgBoxResult.vbOK, nk.MsgBoxInformation(0, "Done", 0, "Info"));
            Answer("Warn", Press("Cancel"));
            Assert.Equal((int)NkCoreClass.Vb6MsgBoxResult.vbCancel, nk.MsgBoxWarning(0, "Careful", (int)NkCoreClass.Vb6MsgBoxButtons.vbOKCancel, "Warn"));
            Answer("Error", Press("Yes"));
            // 16 is VB6's vbCritical flag, OR-ed onto the button set; the result still comes from
            // the button pressed.
            Assert.Equal((int)NkCoreClass.Vb6MsgBoxResult.vbYes, nk.MsgBoxCritical(0, "Retry?", (int)NkCoreClass.Vb6MsgBoxButtons.vbYesNo | 16, "Error"));
            // Without a Cancel button the close box does not end the box; only a button does.
            Answer("Error", f => { f.Close(); Assert.True(f.Visible); Press("No")(f); });
            Assert.Equal((int)NkCoreClass.Vb6MsgBoxResult.vbNo, nk.MsgBoxCritical(0, "Closed", (int)NkCoreClass.Vb6MsgBoxButtons.vbYesNo, "Error"));

            // No title is passed, so the box appears as TorroRia. The text of the chosen radio
            // button comes back as Option, next to the result.
            Answer("TorroRia", f => { Assert.NotNull(Find<Label>(f, "The file exists.")); Find<RadioButton>(f, "Replace").PerformClick(); Press("Yes")(f); });
            var info = nk.MsgBoxWarningQuestion(0, "Overwrite?", "The file exists.", (int)NkCoreClass.Vb6MsgBoxButtons.vbYesNo, new StringArray(new[] { "Keep", "Replace" }), "Keep");
            Assert.Equal(NkCoreClass.Vb6MsgBoxResult.vbYes, info.Result);
            Assert.Equal("Replace", info.Option);
        }

        [Fact]
        public void TaskbarProgressAndSendKeys()
        {
            // Each call sets the state or value for the handle it is given, and the checks read
            // them back from TaskbarManager for the same handle.
            nk.TaskbarSetProgressState_Indeterminate(7);
            Assert.Equal(TaskbarProgressBarState.Indeterminate, TaskbarManager.Instance.GetProgressState(new IntPtr(7)));
            nk.TaskbarSetProgressState_Normal(7);
            // Setting a value of 5 out of 20 leaves the state Normal.
            nk.TaskbarSetProgressValue(7, 5, 20);
            TaskbarManager.Instance.GetProgressValue(new IntPtr(7), out var value, out var max);
            Assert.Equal(new[] { 5, 20 }, new[] { value, max });
            Assert.Equal(TaskbarProgressBarState.Normal, TaskbarManager.Instance.GetProgressState(new IntPtr(7)));
            nk.TaskbarSetProgressState_NoProgress(7);
            Assert.Equal(TaskbarProgressBarState.NoProgress, TaskbarManager.Instance.GetProgressState(new IntPtr(7)));

            var box = new TextBox();
            var form = new Form { Text = "Keys" };
            form.Controls.Add(box);
            // The keys go to the active window, which the window manager may set only after a while.
            var tries = 0;
            // Each tick focuses the box and sends the keys again until text appears. The check
            // stops the timer on the eleventh tick, after ten sends at most, and closing the form
            // ends ShowDialog.
            var timer = new Timer { Interval = 700 };
            timer.Tick += (s, e) =>
            {
                if (box.Text != "" || tries++ == 10) { timer.Stop(); form.Close(); return; }
                box.Focus();
                // N12 is typed, Backspace removes the 2, and 3 then gives N13.
                nk.SendKeys("N12{BACKSPACE}3");
            };
            // The timer starts on Shown, so no keys are sent before the form is on screen.
            form.Shown += (s, e) => timer.Start();
            form.ShowDialog();
            Assert.Equal("N13", box.Text);
        }
    }
}
