// The host's part for the printer-status plug-in: composes IPrinterModel from the plug-in's DLL
// with MEF, then prints a printer's status and errors with their texts and lets the plug-in
// prompt the user. Usage: PrinterStatus.exe <printer name> [plug-in DLL]
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using ModelExtenderPlugin;

class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: PrinterStatus.exe <printer name> [plug-in DLL]");
            return 2;
        }
        string printer = args[0];
        string plugin = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model_INK1000.dll");
        var container = new CompositionContainer(new AssemblyCatalog(Path.GetFullPath(plugin)));
        var export = container.GetExports<IPrinterModel, IDictionary<string, object>>().Single();
        IPrinterModel model = export.Value;
        Console.WriteLine("plug-in: " + export.Metadata["DriverName"]);

        DeviceStatus status;
        List<QueryResponse> jobs;
        int rc = model.QueryPrinterStatus(printer, out status, out jobs);
        Console.WriteLine("status: " + status + " (" + rc + ")");
        foreach (var job in jobs)
        {
            string text;
            model.GetStatusString(job.Code, out text);
            Console.WriteLine("  job " + job.JobID + " " + job.Name + ": " + job.Code + " " + text + " [" + job.Response + "]");
        }

        List<QueryResponse> errors;
        rc = model.QueryPrinterError(printer, out errors);
        Console.WriteLine("errors: " + errors.Count + " (" + rc + ")");
        foreach (var error in errors)
        {
            string desc, cause, resolve;
            model.GetErrorString(error.Code, out desc, out cause, out resolve);
            Console.WriteLine("  " + error.Code + " [" + error.Response + "] " + desc + ": " + cause + " " + resolve);
        }
        foreach (var error in errors)
            if (model.PromptUserDlg(null, printer, error.Code) != -1)
                Console.WriteLine("prompted for " + error.Code);
        return 0;
    }
}
