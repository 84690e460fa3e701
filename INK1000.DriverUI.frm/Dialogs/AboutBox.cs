/*
 * Builds a small fixed-size dialog in code that shows the product name and assembly version above
 * an OK button, taking the name from AssemblyProductAttribute or, without it, from the assembly's
 * simple name.
 */
using System.Reflection;
using System.Windows.Forms;

namespace INK1000.DriverUI.frm.Dialogs
{
    /// <summary>The product's name and version, as its assembly gives them.</summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly assembly = typeof(AboutBox).Assembly;
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
            Text = Properties.Resources.About + " " + product;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 110);
            var label = new Label { Text = product + "\n" + Properties.Resources.Version + " " + assembly.GetName().Version, Left = 16, Top = 16, Width = 290, Height = 40 };
            // With DialogResult set, clicking OK closes a dialog opened by ShowDialog;
            // AcceptButton gives Enter the same effect.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 220, Top = 70 };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
