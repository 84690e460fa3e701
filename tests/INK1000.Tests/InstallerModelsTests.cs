/*
 * Tests the installer models against a BurnEngine whose string variables each test fills in: the
 * StateMonitor's change events, the pre-install messages and the variable truth test read from
 * those variables, and MigrationUninstaller, which finds old products by GUID under the machine's
 * Uninstall registry keys and runs their uninstall command. The uninstaller tests write real keys
 * under HKLM and a shell script to the temp folder, and wait on ManualResetEvents because the
 * uninstall reports its outcome through events rather than by returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BurnEngineStandIn;
using IxtaTia.Models;
using Microsoft.Win32;
using Xunit;

namespace INK1000.Tests
{
    public class InstallerModelsTests
    {
        /// <summary>
        /// Variables come as name/value pairs, so Model("A", "YES") sets A to YES; an odd count
        /// makes variables[i + 1] throw IndexOutOfRangeException.
        /// </summary>
        static BootstrapperModel Model(params string[] variables)
        {
            var engine = new BurnEngine().CreateEngine();
            for (int i = 0; i < variables.Length; i += 2)
                engine.StringVariables[variables[i]] = variables[i + 1];
            return new BootstrapperModel(engine);
        }

        [Fact]
        public void StateMonitorRaisesEachStateChangeWithTheNewValue()
        {
            var monitor = new StateMonitor();
            var seen = new List<object>();
            // All three handlers add to one list, so the assert checks the order the events were
            // raised in as well as the values they carried.
            monitor.ProductStateChanged += (s, e) => seen.Add(e.State);
            monitor.BootstrapperStateChanged += (s, e) => seen.Add(e.State);
            monitor.InstallerStateChanged += (s, e) => seen.Add(e.State);
            monitor.ProductState = Defs.ProductState.Installed_Older;
            monitor.BootstrapperState = Defs.BootstrapperState.Finished;
            monitor.InstallerState = Defs.InstallState.Applied;
            Assert.Equal(new object[] { Defs.ProductState.Installed_Older, Defs.BootstrapperState.Finished, Defs.InstallState.Applied }, seen);
            Assert.Equal(Defs.InstallState.Applied, monitor.InstallerState);
        }

        [Fact]
        public void PreInstallMessagesAreSplitAtTheBarAndEmptyOnesSkipped()
        {
            // "Header|Text|Rest" must give header Header and text Text with the third part
            // dropped; the empty MSG_1 and the unset MSG_2 must not stop the reading before MSG_3,
            // while MSG_8 must never be reached.
            var model = Model("BOOTSTRAPPER_PRE_INSTALL_MSG_0", "Header|Text|Rest",
                              "BOOTSTRAPPER_PRE_INSTALL_MSG_1", "",
                              "BOOTSTRAPPER_PRE_INSTALL_MSG_3", "Plain text",
                              "BOOTSTRAPPER_PRE_INSTALL_MSG_8", "never read");
            var messages = new MessageBoxManager(model).PreMessages.Select(m => m.Header + "/" + m.Text);
            // A message without a bar gives an empty header, hence "/Plain text".
            Assert.Equal(new[] { "Header/Text", "/Plain text" }, messages);
        }

        [Fact]
        public void VariableIsTrueWhenItHoldsAYesValue()
        {
            // YES is true, "0" is false, "10" is true, and a name that was never set counts as
            // false.
            var model = Model("A", "YES", "B", "0", "C", "10");
            Assert.True(BootstrapperVariableEvaluator.IsTrue(model.VariablesStore.Get("A")));
            Assert.False(BootstrapperVariableEvaluator.IsTrue(model.VariablesStore.Get("B")));
            Assert.True(BootstrapperVariableEvaluator.IsTrue(model.VariablesStore.Get("C")));
            Assert.False(BootstrapperVariableEvaluator.IsTrue(model.VariablesStore.Get("unset")));
        }

        /// <summary>
        /// The prefix ends with an opening brace; a GUID plus "}" completes the product's Uninstall
        /// key in its braced form.
        /// </summary>
        const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{";

        [Fact]
        public void MigrationDetectsInstalledGuidsAndRunsTheirUninstaller()
        {
            // Only the first GUID gets a key, so Detect must list it and skip the absent one.
            string installed = Guid.NewGuid().ToString().ToUpper(), absent = Guid.NewGuid().ToString().ToUpper();
            string dir = Path.Combine(Path.GetTempPath(), installed);
            Directory.CreateDirectory(dir);
            string script = Path.Combine(dir, "uninstall.sh"), log = Path.Combine(dir, "log");
            // The script writes the arguments it was started with to the log, so the test can
            // check the uninstaller's command line.
            File.WriteAllText(script, "#!/bin/sh\necho \"$*\" > " + log + "\n");
            // The mark as executable is needed for the uninstaller to start the script directly,
            // which ties this test to a Unix system.
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey + installed + "}"))
            {
                key.SetValue("DisplayName", "Old tools");
                key.SetValue("UninstallString", script);
            }

            // The GUIDs to migrate are separated by a bar in BOOTSTRAPPER_UNINSTALL_GUIDS.
            var uninstaller = new MigrationUninstaller(Model("BOOTSTRAPPER_UNINSTALL_GUIDS", installed + "|" + absent));
            uninstaller.Detect();
            Assert.Equal(new[] { installed + " Old tools" }, uninstaller.UninstallApplications.Select(a => a.Guid + " " + a.Name));

            var events = new List<string>();
            var done = new ManualResetEvent(false);
            uninstaller.OnExecutionProgress += (s, e) =>
            {
                events.Add(e.Message);
                // Mono's registry is cached per process: remove the key here once the uninstaller ran.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    while (!File.Exists(log)) Thread.Sleep(50);
                    Registry.LocalMachine.DeleteSubKeyTree(UninstallKey + installed + "}", false);
                });
            };
            uninstaller.OnExecutionError += (s, e) => { events.Add("error " + e.Message); done.Set(); };
            uninstaller.OnExecutionSuccess += (s, e) => { events.Add("success"); done.Set(); };
            uninstaller.Uninstall();
            // WaitOne returns false after 30 s, so a run that never reports success or error fails
            // here instead of hanging.
            Assert.True(done.WaitOne(30000));
            // Exactly one progress message and success, with no error event in between.
            Assert.Equal(new[] { "Waiting for the uninstaller: Old tools", "success" }, events);
            // Trim drops the newline that echo writes after the arguments.
            Assert.Equal("/MODIFY=FALSE /REMOVE=TRUE /UNINSTALL=YES", File.ReadAllText(log).Trim());
            // With the key removed, the uninstaller must find nothing left to uninstall.
            Assert.False(uninstaller.AnythingToUninstall);
        }

        [Fact]
        public void MissingUninstallStringIsReportedAsAnError()
        {
            string installed = Guid.NewGuid().ToString().ToUpper();
            // The key has a DisplayName but no UninstallString, which is the case under test.
            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey + installed + "}"))
                key.SetValue("DisplayName", "Broken tools");
            try
            {
                var uninstaller = new MigrationUninstaller(Model("BOOTSTRAPPER_UNINSTALL_GUIDS", installed));
                uninstaller.Detect();
                string error = null;
                var done = new ManualResetEvent(false);
                uninstaller.OnExecutionError += (s, e) => { error = e.Message; done.Set(); };
                uninstaller.OnExecutionSuccess += (s, e) => done.Set();
                uninstaller.Uninstall();
                Assert.True(done.WaitOne(30000));
                // The missing command is reported through OnExecutionError with this exact
                // message.
                Assert.Equal("InstallAware uninstall string entry not found!", error);
            }
            finally
            {
                // Removed in finally so a failed assert leaves no key behind; false keeps a
                // missing key from throwing.
                Registry.LocalMachine.DeleteSubKeyTree(UninstallKey + installed + "}", false);
            }
        }
    }
}
