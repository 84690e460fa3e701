using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace INK1000.Tests
{
    /// <summary>Tests that open windows run one at a time.</summary>
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UiCollection { }

    static class Ui
    {
        /// <summary>Runs the action on the first open form of type T once it is shown (for modal dialogs).</summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                try { action(form); }
                finally { form.Close(); timer.Dispose(); }
            };
            timer.Start();
        }

        /// <summary>Shows the page in a window, as the main window shows it (a control acts on clicks only when shown).</summary>
        public static Form Show(Control page)
        {
            var form = new Form { Width = 900, Height = 700 };
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Calls a private method of a page: a timer's tick, without waiting for the timer.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>A private field of a page or dialog: its controls.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The control and all the controls inside it.</summary>
        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        /// <summary>Answers a file dialog with the file.</summary>
        public static void ChooseFile(string file)
        {
            WhenShown<Form>(dialog =>
            {
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }
    }
}
