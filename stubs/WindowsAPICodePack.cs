// Stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Dialogs and .Taskbar): the
// members NkCoreClass uses. TaskDialog shows a small WinForms modal form (instruction, text, radio
// buttons, the standard buttons) and Show returns the button pressed. TaskbarManager stands in for
// the Windows taskbar: it keeps the progress state and value it was given per window handle.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>
    /// The standard buttons a TaskDialog shows.
    /// </summary>
    [Flags]
    public enum TaskDialogStandardButtons
    {
        None = 0x0000,
        Ok = 0x0001,
        Yes = 0x0002,
        No = 0x0004,
        Cancel = 0x0008,
        Retry = 0x0010,
        Close = 0x0020
    }

    /// <summary>
    /// The button that closed a TaskDialog.
    /// </summary>
    public enum TaskDialogResult
    {
        None = 0x0000,
        Ok = 0x0001,
        Yes = 0x0002,
        No = 0x0004,
        Cancel = 0x0008,
        Retry = 0x0010,
        Close = 0x0020
    }

    /// <summary>
    /// The icon a TaskDialog shows beside its instruction.
    /// </summary>
    public enum TaskDialogStandardIcon
    {
        None = 0,
        Warning = 65535,
        Error = 65534,
        Information = 65533
    }

    /// <summary>
    /// Where a TaskDialog opens.
    /// </summary>
    public enum TaskDialogStartupLocation
    {
        CenterScreen,
        CenterOwner
    }

    /// <summary>
    /// An option of a TaskDialog; Click is raised when the user selects it.
    /// </summary>
    public class TaskDialogRadioButton
    {
        public string Name { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// True selects this option when the dialog opens.
        /// </summary>
        public bool Default { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A modal message dialog with an instruction, a text, options and standard buttons.
    /// </summary>
    public class TaskDialog
    {
        // Button order of a Windows task dialog; the first one shown is the default button.
        private static readonly TaskDialogStandardButtons[] buttonOrder = new TaskDialogStandardButtons[]
        {
            TaskDialogStandardButtons.Ok,
            TaskDialogStandardButtons.Yes,
            TaskDialogStandardButtons.No,
            TaskDialogStandardButtons.Retry,
            TaskDialogStandardButtons.Cancel,
            TaskDialogStandardButtons.Close
        };

        public TaskDialogStartupLocation StartupLocation { get; set; }

        /// <summary>
        /// Window that owns the dialog; IntPtr.Zero shows it without an owner.
        /// </summary>
        public IntPtr OwnerWindowHandle { get; set; }

        public string Caption { get; set; }
        public string InstructionText { get; set; }
        public string Text { get; set; }
        public TaskDialogStandardButtons StandardButtons { get; set; }
        public TaskDialogStandardIcon Icon { get; set; }

        /// <summary>
        /// The options, shown in the order they were added.
        /// </summary>
        public List<TaskDialogRadioButton> Controls { get; } = new List<TaskDialogRadioButton>();

        /// <summary>
        /// Shows the dialog and waits. Returns the button pressed; Esc or closing the window
        /// returns Cancel. As a Windows task dialog, one without a Cancel button ends only by one
        /// of its buttons.
        /// </summary>
        public TaskDialogResult Show()
        {
            bool cancelable = (StandardButtons & TaskDialogStandardButtons.Cancel) != 0, pressed = false;
            var result = TaskDialogResult.Cancel;

            using (var form = new Form())
            {
                form.Text = Caption ?? "";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.KeyPreview = true;
                form.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Escape && cancelable)
                        form.Close();
                };
                form.FormClosing += (sender, e) => e.Cancel = !cancelable && !pressed;

                // Laid out top to bottom: icon on the left, then instruction, text, options and,
                // at the bottom right, the buttons.
                const int margin = 12;
                int left = margin;
                int top = margin;
                int right = 0;

                var icon = GetSystemIcon(Icon);
                if (icon != null)
                {
                    form.Controls.Add(new PictureBox()
                    {
                        Image = icon.ToBitmap(),
                        Bounds = new Rectangle(margin, margin, 32, 32)
                    });
                    left += 32 + margin;
                }

                if (!string.IsNullOrEmpty(InstructionText))
                    AddLabel(form, InstructionText, new Font(form.Font, FontStyle.Bold), left, ref top, ref right);
                if (!string.IsNullOrEmpty(Text))
                    AddLabel(form, Text, form.Font, left, ref top, ref right);

                foreach (var option in Controls)
                {
                    var radio = new RadioButton()
                    {
                        Text = option.Text,
                        Checked = option.Default,
                        AutoSize = true,
                        Location = new Point(left, top)
                    };
                    radio.CheckedChanged += (sender, e) =>
                    {
                        if (radio.Checked)
                            option.RaiseClick();
                    };
                    form.Controls.Add(radio);
                    top += radio.PreferredSize.Height + 4;
                    right = Math.Max(right, left + radio.PreferredSize.Width);
                }

                var buttons = new List<Button>();
                foreach (var standardButton in buttonOrder)
                {
                    if ((StandardButtons & standardButton) == 0)
                        continue;
                    var button = new Button()
                    {
                        Text = standardButton == TaskDialogStandardButtons.Ok ? "OK" : standardButton.ToString(),
                        Size = new Size(75, 25)
                    };
                    var buttonResult = (TaskDialogResult)standardButton;
                    button.Click += (sender, e) =>
                    {
                        result = buttonResult;
                        pressed = true;
                        form.Close();
                    };
                    buttons.Add(button);
                }

                top = Math.Max(top, icon != null ? margin + 32 : 0) + margin;
                int width = Math.Max(240, Math.Max(right + margin, margin + buttons.Count * (75 + 6) - 6 + margin));
                int x = width - margin - (buttons.Count * (75 + 6) - 6);
                foreach (var button in buttons)
                {
                    button.Location = new Point(x, top);
                    form.Controls.Add(button);
                    x += 75 + 6;
                }
                form.ClientSize = new Size(width, top + (buttons.Count > 0 ? 25 + margin : 0));

                // The first button is the default one and has the focus, so no option is selected
                // by focusing it.
                if (buttons.Count > 0)
                {
                    form.AcceptButton = buttons[0];
                    form.ActiveControl = buttons[0];
                }

                var owner = OwnerWindowHandle != IntPtr.Zero ? new OwnerWindow(OwnerWindowHandle) : null;
                form.StartPosition = owner != null && StartupLocation == TaskDialogStartupLocation.CenterOwner
                    ? FormStartPosition.CenterParent
                    : FormStartPosition.CenterScreen;
                form.ShowDialog(owner);
            }
            return result;
        }

        /// <summary>
        /// Adds a label of at most 400 pixels wide, wrapped, at the given left and top; moves top
        /// below it and right to its right edge.
        /// </summary>
        private static void AddLabel(Form form, string text, Font font, int left, ref int top, ref int right)
        {
            var size = TextRenderer.MeasureText(text, font, new Size(400, 0), TextFormatFlags.WordBreak);
            form.Controls.Add(new Label()
            {
                Text = text,
                Font = font,
                Bounds = new Rectangle(left, top, size.Width + 4, size.Height)
            });
            top += size.Height + 8;
            right = Math.Max(right, left + size.Width + 4);
        }

        /// <summary>
        /// A window known only by its handle, as dialog owner.
        /// </summary>
        private class OwnerWindow : IWin32Window
        {
            public IntPtr Handle { get; }

            public OwnerWindow(IntPtr handle)
            {
                Handle = handle;
            }
        }

        private static Icon GetSystemIcon(TaskDialogStandardIcon icon)
        {
            switch (icon)
            {
                case TaskDialogStandardIcon.Warning:
                    return SystemIcons.Warning;
                case TaskDialogStandardIcon.Error:
                    return SystemIcons.Error;
                case TaskDialogStandardIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    /// <summary>
    /// The state of a window's progress bar on the taskbar.
    /// </summary>
    public enum TaskbarProgressBarState
    {
        NoProgress = 0,
        Indeterminate = 0x1,
        Normal = 0x2
    }

    /// <summary>
    /// The taskbar: keeps the progress state and value last given for each window.
    /// </summary>
    public class TaskbarManager
    {
        private class Progress
        {
            public TaskbarProgressBarState State;
            public int Value;
            public int Maximum;
        }

        private readonly Dictionary<IntPtr, Progress> windows = new Dictionary<IntPtr, Progress>();

        private TaskbarManager() { }

        public static TaskbarManager Instance { get; } = new TaskbarManager();

        public void SetProgressState(TaskbarProgressBarState state, IntPtr windowHandle)
        {
            GetProgress(windowHandle).State = state;
        }

        public void SetProgressValue(int currentValue, int maximumValue, IntPtr windowHandle)
        {
            var progress = GetProgress(windowHandle);
            progress.Value = currentValue;
            progress.Maximum = maximumValue;
        }

        /// <summary>
        /// The state last set for the window; NoProgress when none was.
        /// </summary>
        public TaskbarProgressBarState GetProgressState(IntPtr windowHandle)
        {
            return windows.TryGetValue(windowHandle, out var progress) ? progress.State : TaskbarProgressBarState.NoProgress;
        }

        /// <summary>
        /// The value and maximum last set for the window; zeros when none were.
        /// </summary>
        public void GetProgressValue(IntPtr windowHandle, out int currentValue, out int maximumValue)
        {
            windows.TryGetValue(windowHandle, out var progress);
            currentValue = progress?.Value ?? 0;
            maximumValue = progress?.Maximum ?? 0;
        }

        private Progress GetProgress(IntPtr windowHandle)
        {
            if (!windows.TryGetValue(windowHandle, out var progress))
            {
                progress = new Progress();
                windows[windowHandle] = progress;
            }
            return progress;
        }
    }
}
