using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VellaNo.Presentation.Windows;

namespace VellaNo.Tests
{
    /// <summary>
    /// Drives the screens as a user would: all WinForms work runs on one UI thread (under Xvfb), and the
    /// modal dialogs that open meanwhile are answered on that thread by a timer.
    /// </summary>
    public static class FormDriver
    {
        /// <summary>
        /// A hidden form created on the UI thread; every Invoke and BeginInvoke goes through it.
        /// </summary>
        static Form oInvoker;
        /// <summary>
        /// Set by the UI thread and polled by the test thread, hence volatile.
        /// </summary>
        static volatile bool pvIdle;
        /// <summary>
        /// Forms whose answer is under way, so a tick during a nested dialog does not answer them
        /// again.
        /// </summary>
        static readonly HashSet<Form> pvAnswered = new HashSet<Form>();

        /// <summary>The texts of the message boxes answered so far (clear it before the step to check).</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>The answer given to every message box (OK-only boxes close with it too).</summary>
        public static DialogResult Reply = DialogResult.Yes;

        /// <summary>Answers any other modal form (lookups, options...; it may open further dialogs); null closes it with Cancel.</summary>
        public static Func<Form, DialogResult> OnDialog;

        /// <summary>Starts the UI thread (not in a static constructor: the thread's use of this class would wait for it).</summary>
        static void Start()
        {
            // WinForms on X needs a display; :99 is used only when none is set.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                Environment.SetEnvironmentVariable("DISPLAY", ":99");
            ManualResetEvent lvReady = new ManualResetEvent(false);
            Thread lvUiThread = new Thread(() =>
            {
                oInvoker = new Form();
                // Reading Handle creates the window; Invoke and InvokeRequired need it before the
                // first call.
                IntPtr lvHandle = oInvoker.Handle;
                System.Windows.Forms.Timer lvTimer = new System.Windows.Forms.Timer { Interval = 100 };
                lvTimer.Tick += (s, e) => oInvoker.BeginInvoke((MethodInvoker)AnswerDialogs);
                lvTimer.Start();
                // Idle counts only when no modal form is visible. While a dialog is open the wait
                // in Run keeps going.
                Application.Idle += (s, e) => pvIdle |= !Application.OpenForms.Cast<Form>().Any(o => o.Modal && o.Visible);
                // Set after oInvoker and the timer exist, so the first Invoke never sees a null
                // invoker.
                lvReady.Set();
                Application.Run();
            }) { IsBackground = true };
            // WinForms and its dialogs need a single-threaded apartment.
            lvUiThread.SetApartmentState(ApartmentState.STA);
            lvUiThread.Start();
            lvReady.WaitOne();
        }

        /// <summary>
        /// Runs the code on the UI thread and returns its result (its exception is thrown here), then waits until the UI
        /// thread is idle with no dialog open: what the code queued (BeginInvoke) has run and the dialogs it opened are answered.
        /// On the UI thread itself (a Run inside a Run) the code just runs.
        /// </summary>
        public static T Run<T>(Func<T> code)
        {
            // On the UI thread, waiting for idle would block the very thread that raises Idle, so
            // the code just runs.
            if (oInvoker != null && !oInvoker.InvokeRequired)
                return code();
            // pvIdle is cleared after the code on the UI thread, so only an Idle raised after it
            // ends the wait.
            T lvResult = Invoke(() => { T lvValue = code(); pvIdle = false; return lvValue; });
            // The 30-second limit turns a dialog no answer closes into a failure that lists the
            // messages seen so far.
            DateTime lvUntil = DateTime.Now.AddSeconds(30);
            while (!pvIdle)
            {
                if (DateTime.Now > lvUntil)
                    throw new TimeoutException("A dialog stayed open: " + string.Join(", ", Messages));
                Thread.Sleep(10);
            }
            return lvResult;
        }

        static T Invoke<T>(Func<T> code)
        {
            // The lock keeps two threads from each starting a UI thread.
            lock (Messages)
                if (oInvoker == null)
                    Start();
            T lvResult = default(T);
            Exception lvError = null;
            oInvoker.Invoke((MethodInvoker)(() =>
            {
                // The exception is caught on the UI thread and rethrown on the caller's thread,
                // wrapped so the original is kept as the inner exception.
                try { lvResult = code(); }
                catch (Exception ex) { lvError = ex; }
            }));
            if (lvError != null)
                throw new TargetInvocationException(lvError);
            return lvResult;
        }

        public static void Run(Action code)
        {
            Run(() => { code(); return true; });
        }

        /// <summary>Creates the screen as the program does and shows it.</summary>
        public static Form Open(string screenName)
        {
            Messages.Clear();
            Reply = DialogResult.Yes;
            OnDialog = null;
            return Run(() =>
            {
                Form lvForm = Program.CreateForm(screenName);
                lvForm.Show();
                Application.DoEvents();
                return lvForm;
            });
        }

        /// <summary>Closes the screen as the user would.</summary>
        public static void Close(Form form)
        {
            Run(() => { form.Close(); form.Dispose(); });
        }

        /// <summary>Finds a control of the form by name (nested controls included).</summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return Run(() => (T)form.Controls.Find(name, true).First());
        }

        /// <summary>Clicks a button (or tool strip button) of the form by name; false when it is disabled.</summary>
        public static bool Click(Form form, string name)
        {
            return Run(() =>
            {
                // Tool strip items are not controls, so Controls.Find misses them.
                Control lvControl = form.Controls.Find(name, true).FirstOrDefault();
                if (lvControl is IButtonControl)
                {
                    if (!lvControl.Enabled)
                        return false;
                    ((IButtonControl)lvControl).PerformClick();
                    return true;
                }
                // First throws when the name is neither a button nor a tool strip item.
                ToolStripItem lvItem = AllControls(form).OfType<ToolStrip>().SelectMany(o => o.Items.Find(name, true)).First();
                if (!lvItem.Enabled)
                    return false;
                lvItem.PerformClick();
                return true;
            });
        }

        /// <summary>All controls below the given one.</summary>
        public static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first, each control before its children; evaluated lazily.
            foreach (Control lvChild in parent.Controls)
            {
                yield return lvChild;
                foreach (Control lvGrandChild in AllControls(lvChild))
                    yield return lvGrandChild;
            }
        }

        /// <summary>Selects a row of the grid and presses the Delete key on it.</summary>
        public static void DeleteRow(DataGridView grid, int row)
        {
            Run(() =>
            {
                // The current cell must be in the row, and the row the only one selected, because
                // Delete removes the selected rows.
                grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(o => o.Visible);
                grid.ClearSelection();
                grid.Rows[row].Selected = true;
                // The grid's own key handling runs, so its row-deleting events and any refusal
                // happen as for a real key press.
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            });
        }

        /// <summary>A dialog answer for an open-file dialog: types the path as the file name and opens it.</summary>
        public static Func<Form, DialogResult> ChooseFile(string path)
        {
            return lvDialog =>
            {
                // The editable combo box is the file name box of the open-file dialog.
                foreach (ComboBox lvBox in AllControls(lvDialog).OfType<ComboBox>().Where(o => o.DropDownStyle == ComboBoxStyle.DropDown))
                    lvBox.Text = path;
                AllControls(lvDialog).OfType<Button>().First(o => o.Text.Replace("&", "") == "Open").PerformClick();
                return DialogResult.OK;
            };
        }

        /// <summary>A dialog answer that picks the row showing the text in the dialog's grid and accepts it.</summary>
        public static Func<Form, DialogResult> PickRow(string text)
        {
            return lvDialog =>
            {
                DataGridView lvGrid = AllControls(lvDialog).OfType<DataGridView>().First();
                DataGridViewRow lvRow = lvGrid.Rows.Cast<DataGridViewRow>().First(o => o.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == text));
                lvGrid.CurrentCell = lvRow.Cells.Cast<DataGridViewCell>().First(o => o.Visible);
                // The accept button's handler sets the dialog's result, which is returned as it
                // stands.
                if (lvDialog.AcceptButton != null)
                {
                    lvDialog.AcceptButton.PerformClick();
                    return lvDialog.DialogResult;
                }
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// Answers the open modal forms: message boxes with <see cref="Reply"/>, others with <see cref="OnDialog"/>. It runs
        /// outside the timer's tick (Mono holds a timer's ticks while one runs), so that dialogs which an answer opens are answered too.
        /// </summary>
        static void AnswerDialogs()
        {
            // ToList takes a snapshot, because answering can open or close forms.
            foreach (Form lvForm in Application.OpenForms.Cast<Form>().Where(o => o.Modal && o.Visible && !pvAnswered.Contains(o)).ToList())
            {
                pvAnswered.Add(lvForm);
                // Only message boxes have this private field, so it tells them apart from other
                // modal forms.
                FieldInfo lvText = lvForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (lvText != null)
                {
                    Messages.Add(Convert.ToString(lvText.GetValue(lvForm)));
                    lvForm.DialogResult = Reply;
                    continue;
                }
                DialogResult lvAnswer = DialogResult.Cancel;
                try
                {
                    if (OnDialog != null)
                        lvAnswer = OnDialog(lvForm);
                }
                catch (Exception ex)
                {
                    Messages.Add(lvForm.Text + ": " + ex.Message);
                }
                // The answer may already have closed the form, for example through its accept
                // button; the result is then left as it is.
                if (lvForm.Visible)
                    lvForm.DialogResult = lvAnswer;
            }
            // Closed or hidden forms leave the set, so the set does not grow and a form shown
            // again is answered again.
            pvAnswered.RemoveWhere(o => o.IsDisposed || !o.Visible);
        }
    }
}
