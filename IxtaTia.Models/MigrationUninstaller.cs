using IxtaTia.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace IxtaTia.Models
{
    public class MigrationUninstaller
    {
        // Bootstrapper Variables
        private const string VAR_BOOTSTRAPPER_IA_GUIDS = "BOOTSTRAPPER_UNINSTALL_GUIDS";

        // Local Variables
        IBootstrapperVariable _varBootstrapperIaGuids;
        BackgroundWorker _monitoringWorker;

        readonly int UNINSTALL_TIMEOUT = 300000; // 5 Minutes
        readonly int UNINSTALL_DELAY = 1000; // 1 Second

        List<UninstallApplication> _uninstallApplications = new List<UninstallApplication>();

        public event EventHandler<MessageEventArgs> OnExecutionProgress;

        public event EventHandler<MessageEventArgs> OnExecutionError;

        public event EventHandler<EventArgs> OnExecutionSuccess;

        public MigrationUninstaller(BootstrapperModel bootstrapperModel)
        {
            IsRunning = false;
            // The variable object is kept, so its value is read again on every parse.
            _varBootstrapperIaGuids = bootstrapperModel.VariablesStore.Get(VAR_BOOTSTRAPPER_IA_GUIDS);
        }

        public void Detect()
        {
            // Rebuilt from the registry each time, so entries that are no longer installed drop
            // out.
            _uninstallApplications.Clear();

            var guids = ParseGuids();
            foreach (string guid in guids)
            {
                string displayName = GetDisplayName(guid);
                // A GUID with no DisplayName in either registry view is treated as not installed.
                if (!string.IsNullOrEmpty(displayName))
                {
                    _uninstallApplications.Add(new UninstallApplication(guid, displayName));
                }
            }
        }

        public bool AnythingToUninstall
        {
            get { return UninstallApplications.Count > 0; }
        }

        public List<UninstallApplication> UninstallApplications
        {
            get { return _uninstallApplications; }
        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Returns at once; the result arrives through the execution events, raised on the worker
        /// thread, so UI handlers must marshal back themselves.
        /// </summary>
        public void Uninstall()
        {
            IsRunning = true;
            _monitoringWorker = new BackgroundWorker();
            _monitoringWorker.WorkerReportsProgress = false;
            _monitoringWorker.WorkerSupportsCancellation = true;
            _monitoringWorker.DoWork += MonitorWorkerDoWork;
            _monitoringWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Confirms that all IA applications are removed by checking the registry
        /// </summary>
        /// <returns></returns>
        private bool CheckIfRemoved()
        {
            var guids = ParseGuids();
            foreach (string guid in guids)
            {
                string displayName = GetDisplayName(guid);
                if (!string.IsNullOrEmpty(displayName))
                {
                    // Can still uninstall
                    return false;
                }
            }
            // Removed all
            return true;
        }

        /// <summary>
        /// Returns a list of uninstall guids obtained from the _varBootstrapperIaGuids variable
        /// </summary>
        private List<string> ParseGuids()
        {
            // An empty variable means nothing to look for, and Split is never called on it.
            if (string.IsNullOrEmpty(_varBootstrapperIaGuids.Value))
            {
                return new List<string>();
            }
            else
            {
                // GUIDs are separated by '|' and given without braces; braces are added when
                // building the key path.
                return new List<string>(_varBootstrapperIaGuids.Value.Split('|'));
            };
        }

        /// <summary>
        /// Searches the basekey registry for the given valueName
        /// </summary>
        /// <param name="baseKey"></param>
        /// <param name="valueKeyPath"></param>
        /// <param name="valueName"></param>
        /// <returns></returns>
        private string GetValueFromRegKey(RegistryKey baseKey, string valueKeyPath, string valueName)
        {
            string appData = string.Empty;
            using (RegistryKey valueKey = baseKey.OpenSubKey(valueKeyPath))
            {
                if (valueKey != null)
                {
                    // The cast throws if the value is not a string; a missing value gives null.
                    appData = (string)valueKey.GetValue(valueName);
                }
            }
            return appData;
        }

        /// <summary>
        /// Returns the applicatio name given the GUID
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        private string GetDisplayName(string guid)
        {
            string appData = string.Empty;
            string valueName = "DisplayName";
            // Doubled braces produce literal braces, giving a key such as Uninstall\{guid}.
            string keyPath = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{{{guid}}}";
            bool is64Bit = Environment.Is64BitOperatingSystem;

            // The native view is searched first on 64-bit Windows, then the 32-bit view below.
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine,
                is64Bit ? RegistryView.Registry64 : RegistryView.Registry32))
            {
                appData = GetValueFromRegKey(baseKey, keyPath, valueName);
            }
            // A 32-bit installer writes under the 32-bit view, so a miss in the native view is
            // retried there.
            if (string.IsNullOrEmpty(appData))
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(
                    RegistryHive.LocalMachine,
                    RegistryView.Registry32))
                {
                    appData = GetValueFromRegKey(baseKey, keyPath, valueName);
                }
            }
            return appData;
        }

        private void MonitorWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Continiously go through the list of uninstalls in foreground
            try
            {
                // Loop until the application no longer exists in the registry
                int countBefore = UninstallApplications.Count;
                // Skips the pause before the first uninstall only.
                bool first = true;
                while (AnythingToUninstall)
                {
                    if (!first)
                        Thread.Sleep(UNINSTALL_DELAY);

                    // Always takes the head of the list; Detect rebuilds the list, so the head
                    // moves on once an entry disappears.
                    UninstallApplication currentApp = _uninstallApplications[0];
                    string messageText = $"{Resources.Waiting}: {currentApp.Name}";
                    OnExecutionProgress?.Invoke(this, new MessageEventArgs(messageText));
                    // Read from the 32-bit view, else from the 64-bit view, where the display name
                    // lookup may have found the application.
                    string uninstallString = GetUninstallString(currentApp.Guid);
                    if (!string.IsNullOrEmpty(uninstallString))
                    {
                        var psi = new ProcessStartInfo();
                        psi.FileName = uninstallString;
                        psi.Arguments = "/MODIFY=FALSE /REMOVE=TRUE /UNINSTALL=YES";
                        // Asks for elevation, because the uninstaller writes to machine-wide
                        // locations.
                        psi.Verb = "runas";

                        // Waits at most 300000 ms, five minutes, for the uninstaller process to
                        // exit.
                        bool exited;
                        using (Process process = Process.Start(psi))
                        {
                            exited = process.WaitForExit(UNINSTALL_TIMEOUT);
                        }
                        if (!exited)
                        {
                            string error = $"{messageText} - TIMEOUT!";
                            OnExecutionError?.Invoke(this, new MessageEventArgs(error));
                            // Stops the whole run; the remaining entries are left untouched.
                            return;
                        }

                        // Wait until the registry value is removed for UNINSTALL_TIMEOUT
                        var timer = Stopwatch.StartNew();
                        // The registry entry can disappear after the process exits, so the list is
                        // polled every 500 ms for up to five minutes.
                        while (timer.ElapsedMilliseconds < UNINSTALL_TIMEOUT)
                        {
                            // Refresh the list of installed applications
                            Detect();
                            int countAfter = UninstallApplications.Count;
                            // A lower count means one entry has gone; the new count becomes the
                            // baseline for the next one.
                            if (countBefore > countAfter) 
                            {
                                // The registry value has been removed, the previous application
                                // has been uninstalled
                                countBefore = countAfter;
                                break;
                            }
                            Thread.Sleep(500);
                        }
                        // If the count never drops within the timeout, the outer loop starts the
                        // same application again.
                        first = false;
                    }
                    else
                    {
                        // This is an unexpected and extremely unlikely error
                        // The uninstall ba cannot proceed, the string that launches
                        // Install Aware uninstaller is not found in the registry.
                        // Call this off and return error message
                        // This most likely means that Install Aware was tampered with.
                        string error = "InstallAware uninstall string entry not found!";
                        OnExecutionError?.Invoke(this, new MessageEventArgs(error));
                        return;
                    }
                }
                // Checks the registry afresh instead of trusting the list, before reporting
                // success.
                if (CheckIfRemoved())
                {
                    OnExecutionSuccess?.Invoke(this, new EventArgs());
                }
                else
                {
                    string error = Resources.WindowMigrationCannotUninstall;
                    OnExecutionError?.Invoke(this, new MessageEventArgs(error));
                }
            } 
            catch(Exception exception)
            {
                // Any exception ends the run and is reported through the error event only, never
                // rethrown.
                OnExecutionError?.Invoke(this, new MessageEventArgs(exception.Message));
            }
            finally
            {
                // However the run ends, the model no longer reports it as running.
                IsRunning = false;
            }
        }

        private string GetUninstallString(string guid)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey baseKey64 = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                var keyPath = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{{{guid}}}";
                using (var valueKey = baseKey.OpenSubKey(keyPath) ?? baseKey64.OpenSubKey(keyPath))
                {
                    if (valueKey != null)
                    {
                        return (string)valueKey.GetValue("UninstallString");
                    }
                    else
                    {
                        // An empty result tells the caller that no uninstaller can be launched.
                        return string.Empty;
                    }
                }
            }
        }
    }
}
