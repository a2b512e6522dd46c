namespace LicenseManagementConsoleGUI.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Starts the program as the suite's console does, and works its windows as a user would,
    /// from a second thread.
    /// </summary>
    public class Ui
    {
        private const int TIMEOUT = 20000;

        /// <summary>
        /// The program's runs, one after another on one thread, as Mono's windows want.
        /// </summary>
        private static readonly BlockingCollection<Action> runs = new BlockingCollection<Action>();

        private static Exception windowFailure;

        static Ui()
        {
            Application.ThreadException += (sender, e) => windowFailure = e.Exception;
            Thread windowsThread = new Thread(() =>
            {
                foreach (Action run in runs.GetConsumingEnumerable())
                {
                    run();
                }
            });
            windowsThread.IsBackground = true;
            windowsThread.SetApartmentState(ApartmentState.STA);
            windowsThread.Start();
        }

        /// <summary>
        /// Runs Program.Main with the switch (none when null) while the script works the windows,
        /// then closes what the script left open.
        /// </summary>
        public static void Run(string commandLine, Action<Ui> script)
        {
            windowFailure = null;
            ManualResetEvent ended = new ManualResetEvent(false);
            string[] args = commandLine == null ? new string[0] : new[] { commandLine };
            runs.Add(() =>
            {
                try
                {
                    typeof(FormServerID).Assembly.EntryPoint.Invoke(null, new object[] { args });
                }
                catch (Exception e)
                {
                    windowFailure = e;
                }
                ended.Set();
            });

            Ui ui = new Ui();
            try
            {
                script(ui);
            }
            finally
            {
                ui.CloseAll();
                Assert.True(ended.WaitOne(TIMEOUT), "The program did not end.");
            }
            if (windowFailure != null)
            {
                ExceptionDispatchInfo.Capture(windowFailure).Throw();
            }
        }

        /// <summary>
        /// Reads a private field of a window or a dialog.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Waits for the open window with the title.
        /// </summary>
        public Form Window(string title)
        {
            return this.Wait(() => Forms().LastOrDefault(f => f.Text == title), "a window titled \"" + title + "\"");
        }

        /// <summary>
        /// Waits for the open window of the type.
        /// </summary>
        public T Window<T>() where T : Form
        {
            return this.Wait(() => Forms().OfType<T>().LastOrDefault(), "a " + typeof(T).Name);
        }

        /// <summary>
        /// Waits for the window of the type to open and finish talking to the license server.
        /// </summary>
        public T Ready<T>() where T : Form
        {
            T window = this.Window<T>();
            this.WaitUntil(() => window.Visible && !Field<bool>(window, "updateInProgress"), "the " + typeof(T).Name + " to be ready");
            return window;
        }

        /// <summary>
        /// Runs the function on the windows' thread and returns what it returns.
        /// </summary>
        public T On<T>(Func<T> function)
        {
            return (T)this.Window<Form>().Invoke(function);
        }

        /// <summary>
        /// Starts the action on the windows' thread without waiting for it, so that a dialog it opens stays open.
        /// </summary>
        public void Start(Action action)
        {
            this.Window<Form>().BeginInvoke(action);
        }

        /// <summary>
        /// Reads the rows of a grid of the window, by its field name, each as its cells' values joined by "|".
        /// </summary>
        public string[] Rows(Form window, string grid)
        {
            return this.On(() => Field<DataGridView>(window, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray());
        }

        /// <summary>
        /// Selects just the rows of a grid of the window, by its field name, whose first cell is one of the keys.
        /// </summary>
        public void Select(Form window, string grid, params string[] keys)
        {
            this.On(() =>
            {
                foreach (DataGridViewRow row in Field<DataGridView>(window, grid).Rows)
                {
                    row.Selected = keys.Contains((string)row.Cells[0].Value);
                }
                return true;
            });
        }

        /// <summary>
        /// Clicks a menu item of the window, by its field name.
        /// </summary>
        public void Click(Form window, string menuItem)
        {
            this.Start(() => Field<ToolStripItem>(window, menuItem).PerformClick());
        }

        /// <summary>
        /// Waits for the message box with the caption, answers it and returns what it said.
        /// </summary>
        public string Answer(string caption, DialogResult answer)
        {
            Form box = this.Window(caption);
            string text = this.On(() => Field<string>(box, "msgbox_text"));
            this.Start(() => box.DialogResult = answer);
            this.Wait(() => box.IsDisposed || !box.Visible ? box : null, "the message box to close");
            return text;
        }

        /// <summary>
        /// Waits for the file dialog to open, types the file name in it and presses its Open or Save button.
        /// </summary>
        public void Choose(FileDialog dialog, string fileName)
        {
            Form form = Field<Form>(dialog, "form");
            this.WaitUntil(() => form.Visible, "the dialog " + dialog.Title);
            this.Start(() =>
            {
                Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            });
            this.WaitUntil(() => !form.Visible, "the dialog " + dialog.Title + " to close");
        }

        /// <summary>
        /// Waits until the condition, checked on the windows' thread, holds.
        /// </summary>
        public void WaitUntil(Func<bool> condition, string what)
        {
            this.Wait(() => this.On(condition) ? string.Empty : null, what);
        }

        private T Wait<T>(Func<T> find, string what) where T : class
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < TIMEOUT)
            {
                T found = find();
                if (found != null)
                {
                    return found;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("Waited in vain for " + what + ".");
        }

        private static Form[] Forms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed).ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        private void CloseAll()
        {
            Stopwatch clock = Stopwatch.StartNew();
            for (Form[] open = Forms(); open.Length > 0 && clock.ElapsedMilliseconds < TIMEOUT; open = Forms())
            {
                Form last = open.Last();
                last.BeginInvoke(new Action(() => last.Close()));
                Thread.Sleep(100);
            }
        }
    }
}
