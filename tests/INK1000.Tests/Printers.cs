using System;
using System.IO;
using System.Linq;

namespace INK1000.Tests
{
    /// <summary>
    /// Printers of the printer stand-in: one spool folder for the test run (INK1000_SPOOL), a
    /// folder per printer with its bidi reply and driver version. The run's application data
    /// lies there too.
    /// </summary>
    static class Printers
    {
        public static readonly string Spool = Path.Combine(Path.GetTempPath(), "ink1000-tests-" + Guid.NewGuid().ToString("N"));

        static Printers()
        {
            Directory.CreateDirectory(Spool);
            Environment.SetEnvironmentVariable("INK1000_SPOOL", Spool);
            // The settings the tests save go to the test run's folder, not the user's.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Spool, "config"));
        }

        /// <summary>A new printer that answers with the reply (none: it does not answer).</summary>
        public static string Add(string bidiReply, string driverVersion = null)
        {
            string name = "INK1000-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(Spool, name));
            if (bidiReply != null)
                File.WriteAllText(Path.Combine(Spool, name, "bidi"), bidiReply);
            if (driverVersion != null)
                File.WriteAllText(Path.Combine(Spool, name, "driver"), driverVersion);
            return name;
        }

        public static void Reply(string printer, string bidiReply)
        {
            File.WriteAllText(Path.Combine(Spool, printer, "bidi"), bidiReply);
        }

        /// <summary>The printer's queued jobs, oldest first, as text.</summary>
        public static string[] Jobs(string printer)
        {
            string jobs = Path.Combine(Spool, printer, "jobs");
            if (!Directory.Exists(jobs))
                return new string[0];
            return Directory.GetFiles(jobs).Where(f => !f.EndsWith(".user")).OrderBy(f => int.Parse(Path.GetFileName(f)))
                .Select(File.ReadAllText).ToArray();
        }

        public static string Commands(string printer)
        {
            string log = Path.Combine(Spool, printer, "commands.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }
    }
}
