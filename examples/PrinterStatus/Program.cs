// The host's part for the printer-status plug-in: composes IPrinterModel from the plug-in's DLL
// with MEF, then prints a printer's status and errors with their texts and lets the plug-in
// prompt the user, polling at the plug-in's interval as its host does; asked to, it sets that
// interval or cancels a queued job through the plug-in.
// Usage: PrinterStatus.exe <printer name> [--polls N] [--interval seconds] [--cancel job ID] [plug-in DLL]
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading;
using ModelExtenderPlugin;

class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        var options = new Dictionary<string, int>();
        var rest = new List<string>();
        for (int i = 0; i < args.Length; i++)
            if (args[i].StartsWith("--") && i + 1 < args.Length)
                options[args[i].Substring(2)] = int.Parse(args[++i]);
            else
                rest.Add(args[i]);
        if (rest.Count < 1)
        {
            Console.WriteLine("usage: PrinterStatus.exe <printer name> [--polls N] [--interval seconds] [--cancel job ID] [plug-in DLL]");
            return 2;
        }
        string printer = rest[0];
        string plugin = rest.Count > 1 ? rest[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model_INK1000.dll");
        var container = new CompositionContainer(new AssemblyCatalog(Path.GetFullPath(plugin)));
        var export = container.GetExports<IPrinterModel, IDictionary<string, object>>().Single();
        IPrinterModel model = export.Value;
        Console.WriteLine("plug-in: " + export.Metadata["DriverName"]);
        Console.WriteLine("polling interval: " + model.Config.PollingInterval + " s");
        if (options.ContainsKey("interval"))
        {
            model.Config = new ModelConfig { PollingInterval = options["interval"] };
            Console.WriteLine("polling interval set: " + model.Config.PollingInterval + " s");
        }
        if (options.ContainsKey("cancel"))
            Console.WriteLine("cancel job " + options["cancel"] + ": " + model.CancelPrintJob(printer, options["cancel"], Environment.UserName));

        int polls = options.ContainsKey("polls") ? options["polls"] : 1;
        for (int poll = 1; poll <= polls; poll++)
        {
            if (poll > 1)
                Thread.Sleep(model.Config.PollingInterval * 1000);
            Console.WriteLine("poll " + poll + ":");
            Poll(model, printer);
        }
        return 0;
    }

    static void Poll(IPrinterModel model, string printer)
    {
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
    }
}
