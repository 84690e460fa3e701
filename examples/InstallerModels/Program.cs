// The host's part for the installer models: Burn's engine (a stand-in) with the bundle's variables,
// the models over it, and what they find. Usage: InstallerModels.exe <data folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using BurnEngineStandIn;
using IxtaTia.Models;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

class Program
{
    static int Main(string[] args)
    {
        string data = args.Length > 0 ? args[0] : "data";
        var engine = new BurnEngine().CreateEngine();
        foreach (var line in File.ReadAllLines(Path.Combine(data, "variables.txt")).Where(l => l.Contains('=')))
            engine.StringVariables[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        var model = new BootstrapperModel(engine);

        var monitor = new StateMonitor();
        monitor.InstallerStateChanged += (s, e) => Console.WriteLine("installer state: " + e.State);
        monitor.InstallerState = Defs.InstallState.Detecting;

        foreach (var message in new MessageBoxManager(model).PreMessages)
            Console.WriteLine("pre-install message: [" + message.Header + "] " + message.Text);
        Console.WriteLine("BOOTSTRAPPER_SILENT is true: " + BootstrapperVariableEvaluator.IsTrue(model.VariablesStore.Get("BOOTSTRAPPER_SILENT")));

        var element = XDocument.Load(Path.Combine(data, "BootstrapperApplicationData.xml"))
            .Descendants(XName.Get(Defs.BOOTSTRAPPER_XML_BUNDLE, Defs.BOOTSTRAPPER_XML_NAMESPACE)).First();
        var bundle = new Bundle((XmlBundle)new XmlSerializer(typeof(XmlBundle)).Deserialize(element.CreateReader()));
        Console.WriteLine("bundle: " + bundle.Name + " " + bundle.Id + " upgrade code " + bundle.UpgradeCode);

        // The applications to migrate, as their installer left them in the registry (no uninstaller
        // named: a key without an uninstall string).
        var uninstallers = new Dictionary<string, string>();
        foreach (var line in File.ReadAllLines(Path.Combine(data, "installed.txt")).Where(l => l.Contains('|')))
        {
            var parts = line.Split('|');
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{" + parts[0] + "}"))
            {
                key.SetValue("DisplayName", parts[1]);
                uninstallers[parts[0]] = Path.GetFullPath(Path.Combine(data, parts[2]));
                if (parts[2].Length > 0)
                    key.SetValue("UninstallString", uninstallers[parts[0]]);
            }
        }
        var uninstaller = new MigrationUninstaller(model);
        uninstaller.Detect();
        foreach (var app in uninstaller.UninstallApplications)
            Console.WriteLine("found: " + app.Guid + " " + app.Name);
        var done = new ManualResetEvent(false);
        string log = Path.Combine(Path.GetTempPath(), "installer-models-uninstall.log");
        File.Delete(log);
        uninstaller.OnExecutionProgress += (s, e) =>
        {
            Console.WriteLine("progress: " + e.Message);
            // Once its own uninstaller has run (its line in the log), remove the application's key as
            // it does on Windows: Mono's registry is cached per process, so a key removed by another
            // process would still be seen here.
            string guid = uninstaller.UninstallApplications[0].Guid;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                while (!File.Exists(log) || !File.ReadLines(log).Any(l => l.StartsWith(uninstallers[guid] + " "))) Thread.Sleep(100);
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{" + guid + "}", false);
            });
        };
        bool failed = false;
        EventHandler<MessageEventArgs> onError = (s, e) => { failed = true; Console.WriteLine("error: " + e.Message); done.Set(); };
        uninstaller.OnExecutionError += onError;
        uninstaller.OnExecutionSuccess += (s, e) =>
        {
            Console.WriteLine(File.Exists(log) ? "all removed; uninstallers ran as: " + File.ReadAllText(log).Trim() : "all removed; nothing to uninstall");
            done.Set();
        };
        uninstaller.Uninstall();
        done.WaitOne();
        // The model's worker may still be inside its try: the runtime's abort at exit is no error of the run.
        uninstaller.OnExecutionError -= onError;
        monitor.InstallerState = Defs.InstallState.Detected;
        return failed ? 1 : 0;
    }
}
