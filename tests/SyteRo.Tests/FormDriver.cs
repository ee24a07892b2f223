using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SyteRo.Tests
{
    /// <summary>
    /// Starts MainAppForm as Program does, on a WinForms UI thread shared by all tests, and drives it
    /// through its named controls. Message boxes the form shows are closed and their text kept.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        private static readonly Control ui = StartUIThread();

        public readonly Form Form;
        public readonly List<string> Messages = new List<string>();

        public FormDriver()
        {
            Form = On(() =>
            {
                var form = new MainAppForm();
                form.Show();
                return form;
            });
        }

        private static Control StartUIThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return control;
        }

        public T On<T>(Func<T> f)
        {
            return (T)ui.Invoke(f);
        }

        public void On(Action a)
        {
            ui.Invoke(a);
        }

        public T Get<T>(string name) where T : Control
        {
            return On(() => (T)Form.Controls.Find(name, true).Single());
        }

        public void Set(string textBox, string text)
        {
            On(() => Get<TextBox>(textBox).Text = text);
        }

        public void Check(string checkBox, bool value)
        {
            On(() => Get<CheckBox>(checkBox).Checked = value);
        }

        /// <summary>
        /// Clicks without waiting, as a click may open a message box.
        /// </summary>
        public void Click(string button)
        {
            ui.BeginInvoke((Action)(() => Get<Button>(button).PerformClick()));
        }

        /// <summary>
        /// Selects a row of the containers grid and, when tick is true, ticks its Selected box, as a click does.
        /// </summary>
        public void SelectRow(int row, bool tick = true)
        {
            On(() =>
            {
                var grid = Get<DataGridView>("dataGridViewSFTContainers");
                grid.CurrentCell = grid.Rows[row].Cells[0];
                grid.Rows[row].Cells[0].Value = tick;
            });
        }

        public string Output
        {
            get { return On(() => Form.IsDisposed ? "" : Get<TextBox>("txtBoxOutput").Text); }
        }

        /// <summary>
        /// Waits until the condition holds and the form has settled: no dialog open and the log
        /// unchanged for a while. Message boxes are closed meanwhile.
        /// </summary>
        public void WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.Now.AddSeconds(30);
            string last = null;
            for (int steady = 0; steady < 5; Thread.Sleep(50))
            {
                On(CloseMessageBoxes);
                var state = On(() => condition() && Application.OpenForms.Count == (Form.IsDisposed ? 0 : 1) ? Output : null);
                steady = state != null && state == last ? steady + 1 : 0;
                last = state;
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException("Form did not get there; output:\n" + Output);
                }
            }
        }

        private void CloseMessageBoxes()
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        }

        public void LoginSFT(string password = "secret")
        {
            Set("txtSFTEmail", "alice@example.com");
            Set("txtSFTPassword", password);
            Set("txtSFTServer", "ctx");
            Click("btnLoadSFTContainers");
            WaitFor(() => Output.Contains("Log into IronBox SFT"));
        }

        public void LoginDX()
        {
            Click("btnIronBoxDXLogin");
            WaitFor(() => Get<Button>("btnIronBoxDXLogin").Text == "Logout" && Get<TextBox>("textBoxCustomDataTTL").Text != "");
        }

        public void Dispose()
        {
            WaitFor(() => true);
            On(() => Form.Dispose());
        }
    }
}
