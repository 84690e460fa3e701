// The printer driver's part of the driver UI: for a printer, load its settings (the saved ones,
// else the defaults), show the main window modally and keep the settings when it closes with OK.
// Usage: DriverUI.exe <printer name>
using System;
using System.Windows.Forms;
using INK1000.DriverUI.dvm;
using INK1000.DriverUI.frm;
using INK1000.DriverUI.res;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: DriverUI.exe <printer name>");
            return 2;
        }
        AppDomain.CurrentDomain.AssemblyResolve += LocalizedResource.FindResource;
        Application.EnableVisualStyles();
        var printerProps = new PrinterProperties(args[0]);
        using (var mainForm = new MainForm(printerProps))
        {
            if (mainForm.ShowDialog() != DialogResult.OK)
                return 1;
        }
        printerProps.SaveToCache();
        return 0;
    }
}
