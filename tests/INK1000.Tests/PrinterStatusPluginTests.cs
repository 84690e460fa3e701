/*
 * Drives the card printer status plug-in the way its host does, through the IPrinterModel export
 * composed by MEF. Each test registers a printer whose reply sets what the plug-in parses: STATUS
 * gives the device state, ERR the error codes, and PH0 the values that the ink warnings and the
 * ink level follow. Rewriting the printer's bidi file changes that reply between calls. One
 * plug-in instance remembers which warnings it has already reported, its config lives in a
 * per-user file, and help paths come from the registry. The LowInk dialog is driven from inside a
 * Ui.WhenShown callback while PromptUserDlg waits on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Model_INK1000;
using ModelExtenderPlugin;
using Mycos.Controls.WinControls;
using Xunit;

namespace INK1000.Tests
{
    /// <summary>
    /// Test classes in the UI collection run one after another and never in parallel, so no two
    /// tests touch the shared windows, files and registry keys at once.
    /// </summary>
    [Collection("UI")]
    public class PrinterStatusPluginTests
    {
        /// <summary>The plug-in as its host loads it: composed with MEF from its assembly.</summary>
        static IPrinterModel Plugin()
        {
            // Each call builds a new container and so gets a newly composed instance with no state
            // from earlier calls; GetExportedValue throws unless exactly one IPrinterModel is
            // exported.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(CardPrinter).Assembly));
            return container.GetExportedValue<IPrinterModel>();
        }

        static string Status(IPrinterModel model, string printer, out DeviceStatus status, out List<QueryResponse> jobs)
        {
            // Joins the return code, the status and each job as Code/Response separated by commas,
            // so one string comparison checks all three; with no jobs the string ends in a space.
            return model.QueryPrinterStatus(printer, out status, out jobs) + " " + status + " " + string.Join(",", jobs.Select(j => j.Code + "/" + j.Response));
        }

        [Fact]
        public void StatusFollowsThePrintersReply()
        {
            var model = Plugin();
            DeviceStatus status;
            List<QueryResponse> jobs;
            // STATUS:0 gives Ready and STATUS:2 gives Busy, each with a job entry carrying that
            // number; ERR:21 alone turns the status into Error with code 100, but listed together
            // with 8 it does not.
            Assert.Equal("0 Ready 0/Ignore", Status(model, Printers.Add("STATUS:0;ERR:;"), out status, out jobs));
            Assert.Equal("0 Busy 2/Ignore", Status(model, Printers.Add("STATUS:2;ERR:;"), out status, out jobs));
            Assert.Equal("0 Error 100/Ignore", Status(model, Printers.Add("STATUS:0;ERR:21;"), out status, out jobs));
            Assert.Equal("0 Ready 0/Ignore", Status(model, Printers.Add("STATUS:0;ERR:8,21;"), out status, out jobs));

            // A printer with no reply returns -2 and no entries; once a job is queued, the call
            // returns 0 with code 101 for job 1.
            string silent = Printers.Add(null);
            Assert.Equal("-2 None ", Status(model, silent, out status, out jobs));
            INK1000.DriverUI.dvm.BidiPrinter.SendBytesToPrinter(silent, new byte[] { 1 }, 1);
            Assert.Equal("0 None 101/Ignore", Status(model, silent, out status, out jobs));
            Assert.Equal(1, jobs[0].JobID);
        }

        [Fact]
        public void ErrorsAreListedAndRepeatedInkWarningsSuppressed()
        {
            var model = Plugin();
            // The first query lists 2 as a warning and 31 as info; a repeated query on the same
            // instance drops 2 but lists 31 again.
            string printer = Printers.Add("STATUS:0;ERR:2,31;PH0:1,30,12,40,0,202301,202306;");
            List<QueryResponse> errors;
            Assert.Equal(0, model.QueryPrinterError(printer, out errors));
            Assert.Equal(new[] { "2/Warning", "31/Info" }, errors.Select(e => e.Code + "/" + e.Response));
            model.QueryPrinterError(printer, out errors);
            Assert.Equal(new[] { 31 }, errors.Select(e => e.Code));

            // Only the last PH0 value changes here, and that is enough for warning 2 to be
            // reported again.
            File.WriteAllText(Path.Combine(Printers.Spool, printer, "bidi"), "STATUS:0;ERR:2;PH0:1,30,12,40,0,202301,202311;");
            model.QueryPrinterError(printer, out errors);
            Assert.Equal(new[] { 2 }, errors.Select(e => e.Code));

            // A code that is not a number makes the call return -4.
            Assert.Equal(-4, model.QueryPrinterError(Printers.Add("STATUS:0;ERR:2,x;"), out errors));
            // The pair 8 and 21 gives an empty list, and STATUS:1 with no errors gives the single
            // code 100.
            Assert.Equal(0, model.QueryPrinterError(Printers.Add("STATUS:0;ERR:8,21;"), out errors));
            Assert.Empty(errors);
            Assert.Equal(new[] { 100 }, (model.QueryPrinterError(Printers.Add("STATUS:1;ERR:;"), out errors) == 0 ? errors : null).Select(e => e.Code));
        }

        [Fact]
        public void CancelRemovesOnlyThatJob()
        {
            var model = Plugin();
            string printer = Printers.Add("STATUS:2;");
            // The two one-byte jobs become jobs 1 and 2. Cancelling job 1 leaves only file 2, and
            // a job or printer that no longer exists gives -5.
            INK1000.DriverUI.dvm.BidiPrinter.SendBytesToPrinter(printer, new byte[] { 49 }, 1);
            INK1000.DriverUI.dvm.BidiPrinter.SendBytesToPrinter(printer, new byte[] { 50 }, 1);
            Assert.Equal(0, model.CancelPrintJob(printer, 1, "user"));
            Assert.Equal(new[] { "2" }, Printers.Jobs(printer));
            Assert.Equal(-5, model.CancelPrintJob(printer, 1, "user"));
            Assert.Equal(-5, model.CancelPrintJob("no such printer", 1, "user"));
        }

        [Fact]
        public void ConfigIsTheUsersFileElseTheShippedDefault()
        {
            var model = Plugin();
            // The user's copy lives in the application's per-user data folder; deleting it first
            // makes the shipped default apply.
            string userFile = Application.UserAppDataPath + "\\Model_INK1000.config";
            File.Delete(userFile);
            try
            {
                Assert.Equal(5, model.Config.PollingInterval);
                // Assigning a config equal to the default writes no file. Only a different value
                // creates it, and a newly composed plug-in then reads 30 from it.
                model.Config = new ModelConfig { PollingInterval = 5 };
                Assert.False(File.Exists(userFile));
                model.Config = new ModelConfig { PollingInterval = 30 };
                Assert.True(File.Exists(userFile));
                Assert.Equal(30, Plugin().Config.PollingInterval);
                // A null config is rejected with an exception.
                Assert.ThrowsAny<Exception>(() => model.Config = null);
            }
            finally
            {
                // The file is removed again so that later tests see the default.
                File.Delete(userFile);
            }
        }

        [Fact]
        public void TextsOfKnownAndUnknownCodesAndTheHelpTopic()
        {
            var model = Plugin();
            string desc, cause, resolve;
            // Known code 41 returns true with its texts; unknown code 99 returns false but still
            // fills in generic texts that carry the number.
            Assert.True(model.GetErrorString(41, out desc, out cause, out resolve));
            Assert.Equal(("Card jam", "A card is stuck in the printer."), (desc, cause));
            Assert.False(model.GetErrorString(99, out desc, out cause, out resolve));
            Assert.Equal(("Printer error (99)", "Check the printer, then try again."), (desc, resolve));
            Assert.True(model.GetStatusString(7, out desc));
            Assert.Equal("Updating firmware", desc);
            Assert.False(model.GetStatusString(99, out desc));

            // The help file path is read from this HKLM key, so the test needs write access there;
            // without the key ShowHelpTopic returns -1.
            const string key = @"SOFTWARE\QuaroFen\Drivers\INK1000 Card Printer";
            Registry.LocalMachine.DeleteSubKeyTree(key, false);
            Assert.Equal(-1, model.ShowHelpTopic(null, 41));
            using (var help = Registry.LocalMachine.CreateSubKey(key))
                help.SetValue("HelpFile_EN", Path.Combine(Printers.Spool, "help.chm"));
            try
            {
                // With HelpFile_EN set, code 41 returns 0 and code 99 still returns -1.
                Assert.Equal(0, model.ShowHelpTopic(null, 41));
                Assert.Equal(-1, model.ShowHelpTopic(null, 99));
            }
            finally
            {
                // The key is deleted so that other tests start without it.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void LibraryThatIsNotEmbeddedResolvesToNullOnce()
        {
            // A name that matches no embedded resource resolves to null, and that result is cached
            // in the private static _libs under the full assembly name, so the next request is
            // answered from the cache.
            var args = new ResolveEventArgs("NotEmbedded, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
            Assert.Null(Model_INK1000.EmbeddedAssemblyLoader.FindAssembly(null, args));
            var cache = (Dictionary<string, System.Reflection.Assembly>)typeof(Model_INK1000.EmbeddedAssemblyLoader)
                .GetField("_libs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.True(cache.ContainsKey(args.Name));
        }

        [Fact]
        public void LowInkPromptShowsTheLevelAndInstallsACartridge()
        {
            var model = Plugin();
            // STATUS:2 makes the first Install click find the printer busy.
            string printer = Printers.Add("STATUS:2;ERR:3;PH0:1,30,8,40,0,202301,202306;");
            List<QueryResponse> errors;
            model.QueryPrinterError(printer, out errors);
            Assert.Equal(new[] { 3 }, errors.Select(e => e.Code));
            // For code 31 the call returns -1.
            Assert.Equal(-1, model.PromptUserDlg(null, printer, 31));

            string shown = null;
            // WhenShown runs this callback once the LowInk dialog appears, while PromptUserDlg
            // below is still waiting, so every check inside happens with the dialog open.
            Ui.WhenShown<LowInk>(dlg =>
            {
                // The track bar shows 8, the third PH0 value in the reply.
                shown = dlg.label_desc.Text + "|" + Ui.Field<CylinderTrackBar>(dlg, "cylinderTrackBar_inkLevel").Value
                      + "|" + Ui.Field<Label>(dlg, "label_inkWarning").Text;
                // The first Install click meets STATUS:2 and only reports that the printer is
                // busy.
                Ui.Click(dlg, "button_installCartridge");
                shown += "|" + Ui.Field<Label>(dlg, "label_status").Text;
                // Once the reply reads STATUS:0 with 6 as the third PH0 value, Refresh reloads it
                // and Install sends ChangeCartridge.
                File.WriteAllText(Path.Combine(Printers.Spool, printer, "bidi"), "STATUS:0;ERR:3;PH0:1,30,6,40,0,202301,202306;");
                Ui.Click(dlg, "button_refresh");
                Ui.Click(dlg, "button_installCartridge");
                shown += "|" + Ui.Field<CylinderTrackBar>(dlg, "cylinderTrackBar_inkLevel").Value;
                Assert.True(dlg.checkEdit_noPrompt.Visible);
                // Ticking the no-prompt box makes later queries on this plug-in leave out code 3,
                // which the final query checks.
                dlg.checkEdit_noPrompt.Checked = true;
            });
            Assert.Equal((int)DialogResult.Cancel, model.PromptUserDlg(null, printer, 3));
            Assert.Equal("Ink cartridge almost empty (less than 5% ink)|8|Warning: Ink cartridge almost empty (less than 5% ink)|Status: The printer is busy. Try again later.|6", shown);
            // ChangeCartridge goes out as its own job, closed by the PJL end-of-job line.
            Assert.EndsWith("ChangeCartridge\n\x1b%-12345X@PJL EOJ\n", Printers.Commands(printer));

            model.QueryPrinterError(printer, out errors);
            Assert.Empty(errors);
        }
    }
}
